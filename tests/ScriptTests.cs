// A test for each thing the scripts do, driven through the example's host as the program drives them,
// then the rules those rest on. The engine's state is static: tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	readonly StringWriter printed = new StringWriter();

	public ScriptTests()
	{
		GameObject.scene.Clear();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Input.touches = new Touch[0];
		Input.buttonDown = null;
		Application.loadedLevelName = "level";
		// The lives count is static, so it outlives any scene; it is set back to 3 because the
		// lives tests expect that count at the start.
		vidas.Vidas = 3;
		// Debug.Say writes through Console.WriteLine, so from here on every engine line of this
		// test, and each "unknown script or argument" line, goes into printed.
		Console.SetOut(printed);
	}

	/// <summary>The program's start, on an empty scene.</summary>
	static void Run(string args)
	{
		// Program.Run adds a new Main Camera every time. Without this Clear, a second Run in one
		// test would keep the first scene's objects, and lookups by name or tag, which return the
		// earliest match, would find the old ones.
		GameObject.scene.Clear();
		// The arguments are split on single spaces, so no argument may contain a space.
		Program.Run(args.Split(' '));
	}

	/// <summary>
	/// Then continues the current scene: no Clear and no new camera.
	/// </summary>
	static void Then(string args)
	{
		foreach (string arg in args.Split(' '))
			Program.Do(arg);
	}

	/// <summary>
	/// Objeto matches by name alone, so it also finds inactive objects, which GameObject.Find
	/// skips. It returns null once an object has left the scene, and tests use that to check a
	/// Destroy or a LoadLevel.
	/// </summary>
	static GameObject Objeto(string name) => GameObject.scene.Find(objeto => objeto.name == name);

	/// <summary>
	/// Printed compares whole lines. Debug.Say trims trailing spaces, so a call printed with no
	/// argument matches as "name Call".
	/// </summary>
	bool Printed(string line) => printed.ToString().Split(Environment.NewLine).Contains(line);

	[Fact]
	public void Touch_walks_left_and_right_and_no_touch_stops()
	{
		Run("PlayerControls touch=50,50 frame=5");
		Assert.Equal(-4.8f, Objeto("PlayerControls").rigidbody.velocity.x, 3);
		// "touch=" empties Input.touches first. Each "touch" argument appends to the array, so
		// without this the earlier touch at 50,50 would still be held.
		Then("touch= touch=200,50 frame");
		Assert.Equal(0.96f, Objeto("PlayerControls").rigidbody.velocity.x, 3);
		Then("touch= frame");
		Assert.Equal(0, Objeto("PlayerControls").rigidbody.velocity.x);
	}

	[Theory]
	[InlineData("PlayerControls", "terrain", -1, 8)]
	[InlineData("PlayerControls", "terrain", -2, 4)]
	[InlineData("PlayerControls", "caja", -1, 0)]
	[InlineData("PlayerControls", null, 0, 0)]
	[InlineData("PlayerControlsAgua", "caja", -1, 8)]
	public void Jump_needs_ground_near_below_and_far_ground_gives_propulsion(string script, string ground, float y, float velocity)
	{
		// "at=" creates the ground object when none has that name, named and tagged after it.
		// Every active object is a unit box, so ground at y -1 spans -1.5 to -0.5 and ground at -2
		// spans -2.5 to -1.5. A ray starting inside a box does not enter that box.
		Run(script + " propulsion=100 frame=20" + (ground == null ? "" : $" at={ground}=0,{y},0") + " touch=600,50 frame frame");
		Assert.Equal(velocity, Objeto(script).rigidbody.velocity.y, 3);
		// Add names each audio clip after its field, so "played" holds field names. The sound is
		// expected exactly in the rows where the velocity is 8.
		Assert.Equal(velocity == 8 ? 1 : 0, Objeto(script).audio.played.Count(clip => clip == "jumpSound"));
	}

	[Fact]
	public void Falling_below_the_limit_loads_the_level_again()
	{
		Run("PlayerControls frame at=PlayerControls=0,-11,0 frame");
		Assert.True(Printed("Application LoadLevel level"));
		// LoadLevel removes every object not kept by DontDestroyOnLoad, the script's own object
		// included.
		Assert.Null(Objeto("PlayerControls"));
	}

	[Fact]
	public void Sprite_frames_follow_the_velocity()
	{
		Run("SpriteAnimator speed=SpriteAnimator=3,0,0 frame");
		// Add fills each texture field with an asset named after the field, so the shown texture's
		// name tells which field was put on the material.
		Texture Shown() => Objeto("SpriteAnimator").renderer.material.mainTexture;
		Assert.Equal("right1", Shown().name);
		Then("frame=8");
		Assert.Equal("right2", Shown().name);
		Then("speed=SpriteAnimator=0,0,0 frame");
		Assert.Equal("idleRight", Shown().name);
		// This second Run starts a fresh object. Start reaches it again because the set of started
		// objects holds object identities, not names.
		Run("SpriteAnimator speed=SpriteAnimator=-3,0,0 frame");
		Assert.Equal("left1", Shown().name);
		Then("speed=SpriteAnimator=0,0,0 frame");
		Assert.Equal("idleLeft", Shown().name);
		Then("speed=SpriteAnimator=0,3,0 frame");
		Assert.Equal("jumpUpLeft", Shown().name);
		Then("speed=SpriteAnimator=1,-3,0 frame");
		Assert.Equal("jumpDownRight", Shown().name);
	}

	[Fact]
	public void Camera_follows_beyond_the_dead_zone_and_vertically_only_when_asked()
	{
		Run("CameraFollow deadZone=2 at=CameraFollow=5,5,0 frame");
		// The target is at x 5 and the dead zone is 2, so the camera is expected at 3. Its y stays
		// 0 until "followVertical" is set, and then reaches 3 the same way.
		Assert.Equal(3, Objeto("Main Camera").transform.position.x);
		Assert.Equal(0, Objeto("Main Camera").transform.position.y);
		// Set finds the field on every script that has it, and Convert.ChangeType turns "true"
		// into a bool under the invariant culture.
		Then("followVertical=true frame");
		Assert.Equal(3, Objeto("Main Camera").transform.position.y);
	}

	[Fact]
	public void Camera_turn_zone_turns_once_for_the_player()
	{
		// Objects such as "camara" come from Add, which fills each empty GameObject or Transform
		// field with an object named and tagged after the field. "enter=caja" makes caja the same
		// way.
		Run("CameraRotator grados=90 enter=caja");
		Assert.Equal(0, Objeto("camara").transform.eulerAngles.z);
		Then("enter=Player");
		// The angle is compared to two places because Degrees rounds to three and the rotation
		// passes through float maths.
		Assert.Equal(90, Objeto("camara").transform.eulerAngles.z, 2);
		Assert.Null(Objeto("CameraRotator"));
	}

	[Fact]
	public void Lava_costs_a_life_and_the_last_one_goes_back_to_the_menu()
	{
		Run("vidas hit=lava");
		Assert.Equal(2, vidas.Vidas);
		Assert.True(Printed("Application LoadLevel nivel"));
		// Run clears the scene but not the static count. "Vidas=1" still reaches it because
		// Type.GetField with no flags also finds public static fields, and SetValue ignores the
		// instance for them.
		Run("vidas Vidas=1 hit=lava");
		Assert.Equal((0, "nivel"), (vidas.Vidas, Application.loadedLevelName));
		Run("vidas enter=lava");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(3, vidas.Vidas);
	}

	[Fact]
	public void Lives_triggers_load_their_levels_and_save_the_key()
	{
		Run("vidas nivel=uno bonus=dos enter=caja");
		Assert.Equal("level", Application.loadedLevelName);
		Then("enter=dato");
		Assert.True(PlayerPrefs.HasKey("dato"));
		Then("enter=bonus");
		Assert.Equal("dos", Application.loadedLevelName);
		Run("vidas nivel=uno enter=nivel");
		Assert.Equal("uno", Application.loadedLevelName);
		Assert.Equal(3, vidas.Vidas);
	}

	[Fact]
	public void Lives_display_reads_the_count()
	{
		Run("vidamostrar frame");
		Assert.Equal("Vidas:3", Objeto("vidamostrar").guiText.text);
		// A script added by Then gets Awake at once, but its Start waits for the next frame.
		Then("vidas Vidas=1 frame");
		Assert.Equal("Vidas:1", Objeto("vidamostrar").guiText.text);
	}

	[Theory]
	[InlineData("coloresazul coloresverde coloresrojo coloresamarillo", "azul verde rojo amarillo")]
	[InlineData("coloresamarillo coloresrojo coloresverde coloresazul", "azul")]
	[InlineData("coloresazul coloresrojo coloresverde coloresamarillo", "azul verde")]
	public void Colours_count_only_after_the_one_before(string pickups, string recorded)
	{
		// The pickups are added in the row's order, each on its own object. An entry by caja must
		// record no colour.
		Run(pickups + " enter=caja");
		Assert.DoesNotContain(new[] { "azul", "verde", "rojo", "amarillo" }, PlayerPrefs.HasKey);
		Then("enter=Player");
		Assert.Equal(recorded, string.Join(" ", new[] { "azul", "verde", "rojo", "amarillo" }.Where(PlayerPrefs.HasKey)));
		// Only the camera and the two trigger objects are expected to remain, so each pickup
		// object must have left.
		Assert.Equal(new[] { "Main Camera", "caja", "Player" }, GameObject.scene.Select(objeto => objeto.name));
	}

	[Fact]
	public void Colour_puzzle_solved_unlocks_and_is_reset()
	{
		Run("coloreslava pref=azul frame");
		Assert.Null(Objeto("objeto").animation.playing);
		Assert.False(PlayerPrefs.HasKey("dato24"));
		Then("pref=amarillo frame");
		Assert.False(PlayerPrefs.HasKey("azul") || PlayerPrefs.HasKey("amarillo"));
		Assert.Equal("default", Objeto("objeto").animation.playing);
		Assert.True(Printed("coloreslava Stop"));
		Assert.True(PlayerPrefs.HasKey("dato24"));
	}

	[Fact]
	public void Clearing_zone_deletes_the_colours_for_the_player_only()
	{
		Run("ClearColorPrefs pref=azul pref=rojo enter=caja");
		Assert.True(PlayerPrefs.HasKey("azul"));
		Then("enter=Player");
		Assert.False(PlayerPrefs.HasKey("azul") || PlayerPrefs.HasKey("rojo"));
	}

	[Fact]
	public void Locked_level_button_goes_without_its_key()
	{
		Run("ProgressGate frame");
		Assert.Null(Objeto("ProgressGate"));
		// A click at 400,240 is the screen's centre. It gives offsets (400-400)/100 and
		// (240-240)/100, both 0, so the ray runs from the camera at (0,0,-10) along +z into the
		// box at the origin.
		Run("ProgressGate pref=dato frame click=400,240 frame");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_buttons_act_on_a_click_on_them_only()
	{
		// The click at 100,100 offsets the ray by (-3,-1.4) and misses every box. The click at
		// 900,240 offsets it by x 5, meeting QuitButton at 5,0,0. Input.buttonDown is cleared
		// after each frame, so each click counts for one frame.
		Run("MainMenuButton QuitButton at=QuitButton=5,0,0 click=100,100 frame click=900,240 frame");
		Assert.Equal("level", Application.loadedLevelName);
		Assert.True(Printed("Application Quit"));
		Then("click=400,240 frame");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Confirmation_prompt_is_hidden_until_clicked_and_hidden_again_on_choosing()
	{
		Run("ConfirmPromptTrigger");
		Assert.False(Objeto("estas").activeSelf || Objeto("YesButton").activeSelf || Objeto("NoButton").activeSelf);
		Then("click=400,240 frame");
		Assert.True(Objeto("estas").activeSelf && Objeto("YesButton").activeSelf && Objeto("NoButton").activeSelf);
		Assert.True(Printed("Debug Log bien"));
		Assert.Equal("default", Objeto("objanim").animation.playing);
		// A click at 700,240 gives the ray an x of (700-400)/100 = 3, where LevelSelectMenu
		// stands.
		Then("LevelSelectMenu at=LevelSelectMenu=3,0,0 click=700,240 frame");
		Assert.True(Printed("estas SetActive False"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Sound_and_animation_buttons_play_on_a_click_once_shown()
	{
		Run("SoundButton click=400,240 frame");
		Assert.Equal(new[] { "sonido" }, Objeto("SoundButton").audio.played);
		Run("AnimButton AnimSoundButton at=AnimSoundButton=3,0,0 click=400,240 frame click=700,240 frame");
		Assert.False(Objeto("AnimButton").activeSelf || Objeto("AnimSoundButton").activeSelf);
		Assert.Null(Objeto("objeto").animation.playing);
		// The "Script.FIELD" form sets the field on ActivateWhileInside only. The name finds the
		// existing AnimButton even though it is inactive.
		Then("ActivateWhileInside ActivateWhileInside.objeto=AnimButton stay=Player click=400,240 frame");
		Assert.Equal("clip", Objeto("objeto").animation.playing);
		Then("ActivateWhileInside.objeto=AnimSoundButton stay=Player click=700,240 frame");
		Assert.Equal(new[] { "sonido" }, Objeto("AnimSoundButton").audio.played);
	}

	[Fact]
	public void Donate_button_opens_its_page_on_a_click_on_it()
	{
		Run("donar click=100,100 frame");
		Assert.DoesNotContain("OpenURL", printed.ToString());
		Then("click=400,240 frame");
		Assert.Contains("Application OpenURL https://", printed.ToString());
	}

	[Fact]
	public void Start_up_loads_the_menu_keeping_the_persistent_object()
	{
		// Main Camera is not kept, so after the load PersistOnLoad is the only object left.
		Run("PersistOnLoad MenuLoader frame");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(new[] { "PersistOnLoad" }, GameObject.scene.Select(objeto => objeto.name));
	}

	[Fact]
	public void Detonator_plays_the_animations_of_its_triggers()
	{
		Run("AnimationSoundTrigger TagTriggeredAnimation TagTriggeredAnimation.objeto=otro detonador=detonador frame enter=caja");
		Assert.Null(Objeto("objeto").animation.playing);
		Assert.Empty(Objeto("AnimationSoundTrigger").audio.played);
		Then("enter=detonador");
		Assert.Equal(new[] { "sonido" }, Objeto("AnimationSoundTrigger").audio.played);
		Assert.All(new[] { "objeto", "otro" }, name =>
		{
			Assert.Equal("clip", Objeto(name).animation.playing);
			Assert.Contains("clip", Objeto(name).animation.clips.Keys);
		});
	}

	[Fact]
	public void Animation_group_plays_for_the_detonator_and_goes_on_any_entry()
	{
		Run("TriggerAnimationGroup enter=caja");
		Assert.Null(Objeto("TriggerAnimationGroup"));
		Assert.Null(Objeto("objeto").animation.playing);
		Run("TriggerAnimationGroup enter=detonador");
		Assert.All(new[] { "objeto", "objeto1", "objeto2", "objeto3", "objeto4" }, name => Assert.Equal("default", Objeto(name).animation.playing));
	}

	[Fact]
	public void Delayed_destroy_comes_seconds_after_the_detonator()
	{
		// With deltaTime at 0.02, segundos=1 is 50 frames. The 45 frames after the detonator reach
		// 0.9 seconds and the object stays; 10 more reach 1.1 seconds. DestroyDue runs after time
		// advances in each frame.
		Run("DelayedDestroyTrigger segundos=1 frame=10 enter=caja frame=60");
		Assert.NotNull(Objeto("DelayedDestroyTrigger"));
		Then("enter=detonador frame=45");
		Assert.Equal("clip", Objeto("objeto").animation.playing);
		Assert.Contains("clip", Objeto("objeto").animation.clips.Keys);
		Assert.NotNull(Objeto("DelayedDestroyTrigger"));
		Then("frame=10");
		Assert.Null(Objeto("DelayedDestroyTrigger"));
	}

	[Theory]
	[InlineData("AnimationStopTrigger", null)]
	[InlineData("ForceAnimationTrigger", "clip2")]
	public void Lift_zones_push_the_object_up_while_the_detonator_stays(string script, string afterExit)
	{
		Run(script + " frame enter=caja stay=caja");
		Assert.Null(Objeto("objeto").animation.playing);
		Assert.Equal(0, Objeto("objeto").rigidbody.velocity.y);
		Then("enter=detonador");
		Assert.Equal("clip", Objeto("objeto").animation.playing);
		Then("stay=detonador stay=detonador exit=caja");
		Assert.Equal(0.4f, Objeto("objeto").rigidbody.velocity.y, 3);
		Assert.Equal("clip", Objeto("objeto").animation.playing);
		Then("exit=detonador");
		Assert.Equal(afterExit, Objeto("objeto").animation.playing);
		Assert.All(new[] { "clip", afterExit ?? "clip" }, clip => Assert.Contains(clip, Objeto("objeto").animation.clips.Keys));
	}

	[Fact]
	public void Crusher_arms_after_its_seconds()
	{
		// 240 frames are 4.8 seconds of game time, and the 20 frames more make 5.2 seconds.
		Run("aplastadora frame=240 enter=Player");
		Assert.Null(Objeto("objeto").animation.playing);
		Then("frame=20 enter=Player");
		Assert.Equal("aplastadora", Objeto("objeto").animation.playing);
	}

	[Fact]
	public void Boss_falls_on_the_seventh_hit()
	{
		Run("DetonatorHitTracker frame enter=caja");
		// Six entries by the detonator play the clip but keep the level. The seventh is expected
		// to load EndGame.
		for (int i = 0; i < 6; i++)
			Then("enter=detonador");
		Assert.Equal("clip", Objeto("objeto").animation.playing);
		Assert.Contains("clip", Objeto("objeto").animation.clips.Keys);
		Assert.Equal("level", Application.loadedLevelName);
		Then("enter=detonador");
		Assert.Equal("EndGame", Application.loadedLevelName);
	}

	[Fact]
	public void Zones_show_hide_and_destroy()
	{
		Run("ActivateWhileInside stay=Player");
		Assert.True(Objeto("objeto").activeSelf);
		Then("exit=Player");
		Assert.False(Objeto("objeto").activeSelf);
		Run("DeactivateOnTrigger enter=caja");
		Assert.False(Objeto("objeto").activeSelf);
		// "at=malo" creates malo tagged malo, so the second entry by caja finds a tagged object to
		// destroy.
		Run("TagDestroyer enter=caja Tagdestruir=malo at=malo=1,0,0 enter=caja");
		Assert.Null(Objeto("malo"));
		Assert.NotNull(Objeto("TagDestroyer"));
	}

	[Fact]
	public void Jetpack_zones_swap_the_models()
	{
		Run("prueba");
		Assert.False(Objeto("jetpack").activeSelf);
		Assert.True(Objeto("Normal").activeSelf);
		Then("exit=Player");
		Assert.True(Objeto("jetpack").activeSelf);
		Assert.False(Objeto("Normal").activeSelf);
		Then("exit=jetpack");
		Assert.False(Objeto("jetpack").activeSelf);
		Assert.True(Objeto("Normal").activeSelf);
		Run("prueba1 enter=caja");
		Assert.False(Objeto("Normal").activeSelf);
		Then("enter=jetpack");
		Assert.False(Objeto("jetpack").activeSelf);
		Assert.True(Objeto("Normal").activeSelf);
	}

	[Fact]
	public void Teleport_moves_the_named_object_only()
	{
		Run("transformar Transformado=Player at=Teleport=10,5,0 enter=caja enter=Player");
		// Vector3.ToString rounds to two places and drops trailing zeros, hence "(10, 5, 0)".
		Assert.Equal("(10, 5, 0)", Objeto("Player").transform.position.ToString());
		Assert.Equal("(0, 0, 0)", Objeto("caja").transform.position.ToString());
	}

	[Fact]
	public void Force_pads_push_by_the_box_tag()
	{
		Run("ForceZone potencia=50 potencia2=100 hit=caja2 enter=Player");
		Assert.Equal("(0, 0, 0)", Objeto("ForceZone").rigidbody.velocity.ToString());
		Then("hit=caja");
		// AddForce adds force times 0.02, so 50 gives 1 and 100 gives 2. The expected y of 3
		// matches one push of each.
		Assert.Equal("(0, 0, 1)", Objeto("ForceZone").rigidbody.velocity.ToString());
		Then("enter=caja enter=caja2");
		Assert.Equal("(0, 3, 1)", Objeto("ForceZone").rigidbody.velocity.ToString());
	}

	[Fact]
	public void Car_moves_three_a_second()
	{
		// 50 frames of 0.02 seconds make one second of game time.
		Run("locicoche frame=50");
		Assert.Equal(3, Objeto("locicoche").transform.position.x, 3);
	}

	[Fact]
	public void Burn_and_level_sounds_by_tag()
	{
		Run("LavaSoundTrigger hit=caja enter=caja hit=lava enter=lava enter=nivel");
		Assert.Equal(new[] { "quemado", "quemado", "nextlevel" }, Objeto("LavaSoundTrigger").audio.played);
	}

	[Theory]
	[InlineData("at=Player=5,0,0", true)]
	[InlineData("at=Player=9,0,0", false)]
	[InlineData("at=Player=5,0,0 at=muro=2,0,0", false)]
	public void Enemy_walks_toward_the_player_in_sight_and_range(string places, bool walks)
	{
		// A wall at x 2 lies between the enemy at the origin and Player at x 5, so a linecast
		// between them meets the wall's box first.
		Run("enemigo Jugador=Player " + places + " frame=10");
		Transform enemigo = Objeto("enemigo").transform;
		// Facing +x, the forward axis gives Atan2(1, 0), which is 90 degrees of y, so more than 45
		// means turned toward the player.
		Assert.Equal(walks, enemigo.position.x > 0.5f && enemigo.eulerAngles.y > 45);
		Assert.Equal(walks, enemigo.position.ToString() != "(0, 0, 0)");
		Then("hit=caja");
		Assert.NotNull(Objeto("enemigo"));
		Then("hit=Player");
		Assert.Null(Objeto("enemigo"));
	}

	[Fact]
	public void Text_fades_in_then_out_and_goes()
	{
		Run("FadingText frame");
		// Add made this Font, and its material's colour starts white with alpha 1. After one frame
		// the alpha is expected to be 0.
		Font font = Objeto("FadingText").scripts.OfType<FadingText>().Single().fontFace;
		Assert.Equal(0, font.material.color.a);
		Then("frame=60");
		Assert.InRange(font.material.color.a, 0.3f, 0.4f);
		// After 200 frames, 4 seconds in, the text still shows. After 40 frames more, 4.8 seconds,
		// it is expected gone.
		Then("frame=139");
		Assert.True(font.material.color.a > 0);
		Assert.NotNull(Objeto("FadingText"));
		Then("frame=40");
		Assert.Null(Objeto("FadingText"));
	}
}

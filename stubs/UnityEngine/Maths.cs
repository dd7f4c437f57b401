// Stand-in for Unity's engine, written from what the scripts in src/ call: Unity is not rebuilt here.
// Vectors, rotations and colours; the maths is System.Numerics'.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);

		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
		public static Vector3 operator -(Vector3 a, Vector3 b) => (N.Vector3)a - (N.Vector3)b;
		public static Vector3 operator *(Vector3 a, float d) => (N.Vector3)a * d;
		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);

		public override string ToString() => $"({Text(x)}, {Text(y)}, {Text(z)})";

		static string Text(float f) => (MathF.Round(f, 2) + 0f).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>Euler angles turn about z, then x, then y, as System.Numerics' yaw, pitch and roll do.</summary>
	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		public static Quaternion Euler(Vector3 euler) => FromRadians(euler.x * MathF.PI / 180, euler.y * MathF.PI / 180, euler.z * MathF.PI / 180);

		static Quaternion FromRadians(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y, x, z));

		/// <summary>Degrees from 0 to 360, read off where the rotation takes the axes.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, r = this * new Vector3(1, 0, 0), u = this * Vector3.up;
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(MathF.Atan2(f.x, f.z)), Degrees(MathF.Atan2(r.y, u.y)));
			}
		}

		static float Degrees(float radians)
		{
			float d = MathF.Round(radians * 180 / MathF.PI, 3);
			return d < 0 ? d + 360 : d + 0f;
		}

		/// <summary>Turned about the world's up, as the scripts ask.</summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			N.Vector3 f = N.Vector3.Normalize(forward);
			return FromRadians(MathF.Asin(-f.Y), MathF.Atan2(f.X, f.Z), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));

		public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation.q);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
		public static Color blue => new Color(0, 0, 1);
	}
}

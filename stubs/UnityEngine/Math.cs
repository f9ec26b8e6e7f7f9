// Stand-in for the Unity engine (UnityEngine, Unity 4 API): vectors, rotations, colours, Mathf and
// Random. System.Numerics does the vector and quaternion work.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>
		/// Unity prints each component with one decimal, as "(1.0, 2.0)"; this stub prints the
		/// floats as they are.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal Num.Vector3 N { get { return new Num.Vector3(x, y, z); } }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return N.Length(); } }
		public static float Distance(Vector3 a, Vector3 b) { return Num.Vector3.Distance(a.N, b.N); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.N + b.N); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.N - b.N); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.N); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.N * d); }
		/// <summary>
		/// Unity prints one decimal per component, as "(1.0, 2.5, 3.0)"; this stub keeps up to two
		/// and drops trailing zeros, as "(1, 2.5, 3)".
		/// </summary>
		public override string ToString() { return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")"; }
	}

	/// <summary>A rotation, with Unity's Euler order (z, then x, then y) and angles in degrees.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		internal Quaternion(Num.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
		internal Num.Quaternion N { get { return new Num.Quaternion(x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		const float Rad = MathF.PI / 180f;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));
		}
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		/// <summary>The Euler angles of the rotation, each in [0, 360).</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float sinX = Math.Clamp(2 * (w * x - y * z), -1f, 1f);
				float ex = MathF.Asin(sinX);
				float ey = MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float ez = MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(float radians)
		{
			float d = radians / Rad % 360f + 0f;
			if (d < 0) d += 360f;
			return d >= 360f ? 0 : d;
		}

		/// <summary>The rotation whose forward is the given direction, with world up kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			Num.Vector3 f = Num.Vector3.Normalize(forward.N);
			if (float.IsNaN(f.X)) return identity;
			Num.Vector3 right = Num.Vector3.Cross(Num.Vector3.UnitY, f);
			right = right.LengthSquared() < 1e-12f ? Num.Vector3.UnitX : Num.Vector3.Normalize(right);
			Num.Vector3 up = Num.Vector3.Cross(f, right);
			var m = new Num.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion(Num.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(Num.Quaternion.Slerp(a.N, b.N, Math.Clamp(t, 0f, 1f)));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(Num.Quaternion.Inverse(q.N)); }

		/// <summary>The angle in degrees between two rotations.</summary>
		public static float Angle(Quaternion a, Quaternion b)
		{
			float dot = Math.Min(Math.Abs(Num.Quaternion.Dot(a.N, b.N)), 1f);
			return dot > 1f - 1e-6f ? 0 : 2f * MathF.Acos(dot) / Rad;
		}

		/// <summary>b first, then a.</summary>
		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.N * b.N); }
		public static Vector3 operator *(Quaternion q, Vector3 v) { return new Vector3(Num.Vector3.Transform(v.N, q.N)); }
		/// <summary>
		/// Unity prints each component with one decimal; this stub prints the floats as they are.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ", " + w + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		/// <summary>
		/// Unity prints three decimals, as "RGBA(1.000, 0.000, 0.000, 1.000)"; this stub prints the
		/// floats as they are.
		/// </summary>
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return MathF.Floor(f); }
		public static int FloorToInt(float f) { return (int)MathF.Floor(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public static class Random
	{
		/// <summary>
		/// Unity 4's Random.seed can also be read; here seed can only be set, and setting it
		/// replaces this generator.
		/// </summary>
		static System.Random generator = new System.Random();

		/// <summary>Seeds the generator, so a run can be repeated.</summary>
		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>An int from min up to, but not including, max.</summary>
		public static int Range(int min, int max) { return min >= max ? min : generator.Next(min, max); }

		/// <summary>A float from min to max, both included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)(generator.Next(0, (1 << 24) + 1) / (double)(1 << 24)) * (max - min);
		}
	}
}

// Stand-in for the Unity engine's math types. Real math: rotations go through System.Numerics, Euler
// angles are degrees applied Z, then X, then Y, and LookRotation looks along +Z with +Y up.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01 (float value)
		{
			return Clamp (value, 0f, 1f);
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}

		internal static string Text (params float[] values)
		{
			return "(" + string.Join (", ", Array.ConvertAll (values, v => v.ToString ("0.##", CultureInfo.InvariantCulture))) + ")";
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t)
		{
			return new Vector2 (Mathf.Lerp (a.x, b.x, t), Mathf.Lerp (a.y, b.y, t));
		}

		public override string ToString () { return Mathf.Text (x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		internal N.Vector3 num { get { return new N.Vector3 (x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }

		public override string ToString () { return Mathf.Text (x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		/// <summary>
		/// Unlike Unity, whose Quaternion constructor is public and takes x, y, z and w, this one
		/// is private and takes a System.Numerics quaternion, so outside code gets values only from
		/// the static members.
		/// </summary>
		Quaternion (N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		N.Quaternion num { get { return new N.Quaternion (x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			const float rad = (float)(Math.PI / 180);
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (y * rad, x * rad, z * rad));
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			N.Vector3 z = N.Vector3.Normalize (forward.num);
			N.Vector3 x = N.Vector3.Normalize (N.Vector3.Cross (N.Vector3.UnitY, z));
			N.Vector3 y = N.Vector3.Cross (z, x);
			N.Matrix4x4 m = new N.Matrix4x4 (x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion (N.Quaternion.CreateFromRotationMatrix (m));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion (N.Quaternion.Slerp (a.num, b.num, Mathf.Clamp01 (t)));
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (N.Quaternion.Inverse (q.num));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			// Unity's a * b applies b first, then a; System.Numerics' Concatenate(b, a) does the same.
			return new Quaternion (N.Quaternion.Concatenate (b.num, a.num));
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			return Vector3.From (N.Vector3.Transform (v.num, q.num));
		}

		/// <summary>Degrees in 0..360, the inverse of Euler.</summary>
		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			// Rounds to four decimal places before wrapping, which Unity's eulerAngles does not
			// do; 359.99999 becomes 360.0 and then 0 here.
			double d = Math.Round (radians * 180 / Math.PI, 4) % 360;
			return (float)(d < 0 ? d + 360 : d);
		}

		/// <summary>
		/// Prints the Euler angles in degrees, where Unity's Quaternion.ToString prints the four
		/// components x, y, z and w.
		/// </summary>
		public override string ToString () { return eulerAngles.ToString (); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0); } }
		public static Color grey { get { return new Color (0.5f, 0.5f, 0.5f); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color blue { get { return new Color (0, 0, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f); } }
		public static Color cyan { get { return new Color (0, 1, 1); } }
		public static Color magenta { get { return new Color (1, 0, 1); } }

		public static Color Lerp (Color from, Color to, float t)
		{
			return new Color (Mathf.Lerp (from.r, to.r, t), Mathf.Lerp (from.g, to.g, t), Mathf.Lerp (from.b, to.b, t), Mathf.Lerp (from.a, to.a, t));
		}

		public override string ToString () { return "RGBA" + Mathf.Text (r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () { return Mathf.Text (x, y, width, height); }
	}
}

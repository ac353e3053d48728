// Stand-in for the Unity engine (Unity does not run here): vectors, rotations and rectangles.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2 (0, 0); }
		}

		public Vector2 normalized {
			get {
				float length = (float)Math.Sqrt (x * x + y * y);
				return length > 1e-5f ? new Vector2 (x / length, y / length) : zero;
			}
		}

		public static Vector2 operator - (Vector2 a, Vector2 b) {
			return new Vector2 (a.x - b.x, a.y - b.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		/// <summary>
		/// Up to two decimals with trailing zeros dropped, as "(360, -10.96, 486)"; Unity prints a
		/// fixed number of decimals.
		/// </summary>
		public override string ToString () {
			return "(" + Show (x) + ", " + Show (y) + ", " + Show (z) + ")";
		}

		static string Show (float value) {
			return value.ToString ("0.##", CultureInfo.InvariantCulture);
		}
	}

	public struct Quaternion {
		internal const double Degrees = 180 / Math.PI;
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		// Unity's order: z first, then x, then y, all about the world's axes.
		public static Quaternion Euler (Vector3 euler) {
			return AngleAxis (euler.y, new Vector3 (0, 1, 0)) * AngleAxis (euler.x, new Vector3 (1, 0, 0)) * AngleAxis (euler.z, new Vector3 (0, 0, 1));
		}

		internal static Quaternion AngleAxis (float angle, Vector3 axis) {
			double length = Math.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			double half = angle / Degrees / 2, s = Math.Sin (half) / length;
			return new Quaternion ((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos (half));
		}

		// Degrees, y the turn about world up, each in [0, 360).
		public Vector3 eulerAngles {
			get {
				double m02 = 2.0 * (x * z + w * y), m12 = 2.0 * (y * z - w * x), m22 = 1 - 2.0 * (x * x + y * y);
				double m10 = 2.0 * (x * y + w * z), m11 = 1 - 2.0 * (x * x + z * z);
				return new Vector3 (Turn (Math.Asin (Math.Clamp (-m12, -1, 1))), Turn (Math.Atan2 (m02, m22)), Turn (Math.Atan2 (m10, m11)));
			}
		}

		static float Turn (double radians) {
			double degrees = radians * Degrees;
			degrees -= Math.Floor (degrees / 360) * 360;
			// Rounded to four decimals, unlike Unity; the % 360 turns a value rounded up to 360
			// into 0.
			return (float)Math.Round (degrees, 4) % 360;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v);
			t = new Vector3 (2 * t.x, 2 * t.y, 2 * t.z);
			Vector3 c = Cross (u, t);
			return new Vector3 (v.x + q.w * t.x + c.x, v.y + q.w * t.y + c.y, v.z + q.w * t.z + c.z);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}

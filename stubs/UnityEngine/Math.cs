// Plain stand-in for the Unity engine's Vector3, Quaternion and Random. The math is handed on to
// System.Numerics.
using System.Globalization;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal Num.Vector3 N { get { return new Num.Vector3(x, y, z); } }
		internal static Vector3 From (Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return From(a.N + b.N); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return From(a.N - b.N); }
		public static Vector3 operator * (Vector3 a, float d) { return From(a.N * d); }

		public static float Distance (Vector3 a, Vector3 b) { return Num.Vector3.Distance(a.N, b.N); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString ()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		internal Num.Quaternion q;

		Quaternion (Num.Quaternion q) { this.q = q; }

		public static Quaternion identity { get { return new Quaternion(Num.Quaternion.Identity); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			return new Quaternion(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * (float)System.Math.PI / 180));
		}

		/// <summary>+Z goes to forward, +X to Cross(up, forward); identity for a zero forward.</summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			// A zero forward gives identity silently here; Unity also returns identity but logs
			// that the viewing vector is zero.
			if (forward.N == Num.Vector3.Zero) return identity;
			Num.Vector3 f = Num.Vector3.Normalize(forward.N);
			Num.Vector3 r = Num.Vector3.Normalize(Num.Vector3.Cross(up.N, f));
			Num.Vector3 u = Num.Vector3.Cross(f, r);
			var m = new Num.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion(Num.Quaternion.Normalize(Num.Quaternion.CreateFromRotationMatrix(m)));
		}

		public static Quaternion RotateTowards (Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float dot = System.Math.Min(System.Math.Abs(Num.Quaternion.Dot(from.q, to.q)), 1f);
			float angle = 2 * (float)System.Math.Acos(dot) * 180 / (float)System.Math.PI;
			if (angle <= maxDegreesDelta) return to;
			return new Quaternion(Num.Quaternion.Slerp(from.q, to.q, maxDegreesDelta / angle));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }
		public static Vector3 operator * (Quaternion a, Vector3 v) { return Vector3.From(Num.Vector3.Transform(v.N, a.q)); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max) { return random.Next(min, max); }
	}
}

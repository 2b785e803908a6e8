// Stand-in for the game engine's math types (Vector2, Vector3, Quaternion): the members the scripts
// call, worked out with System.Numerics. Axes as in the engine: y up, z forward, x right.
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

		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var to = target - current;
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + to * (maxDistanceDelta / distance);
		}

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };

		/// <summary>Vector3 rotated by the quaternion.</summary>
		public static Vector3 operator *(Quaternion q, Vector3 v) => N.Vector3.Transform(v, new N.Quaternion(q.x, q.y, q.z, q.w));

		/// <summary>The rotation that turns forward toward direction with y up; unchanged when there is no such turn.</summary>
		internal static Quaternion Facing(Vector3 direction, Quaternion unchanged)
		{
			var right = N.Vector3.Cross(N.Vector3.UnitY, direction);
			if (right.LengthSquared() < 1e-12f) return unchanged;
			right = N.Vector3.Normalize(right);
			var forward = N.Vector3.Normalize(direction);
			var up = N.Vector3.Cross(forward, right);
			var m = new N.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1);
			var q = N.Quaternion.CreateFromRotationMatrix(m);
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}
	}
}

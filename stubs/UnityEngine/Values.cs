// A stand-in for the Unity engine (not Unity's code): the value types the scripts use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return "(" + Engine.Number(x) + ", " + Engine.Number(y) + ")";
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return "(" + Engine.Number(x) + ", " + Engine.Number(y) + ", " + Engine.Number(z) + ")";
		}
	}

	// Kept as Euler angles in degrees: exact for the turns about one axis that the scripts make.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// The axis is scaled by the angle and stored as Euler degrees, unlike Unity, which builds
		/// a true rotation. The two agree only for a unit axis along x, y or z.
		/// </summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return Euler(axis.x * angle, axis.y * angle, axis.z * angle);
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(Degrees(x), Degrees(y), Degrees(z)) };
		}

		private static float Degrees(float angle)
		{
			return (angle % 360 + 360) % 360;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return "(" + Engine.Number(x) + ", " + Engine.Number(y) + ", " + Engine.Number(width) + " x " + Engine.Number(height) + ")";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}

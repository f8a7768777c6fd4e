// Stand-in for the Unity engine (UnityEngine): vectors, rotations, rects, colours, time and the screen.
// It lets the scripts run headless; it is not Unity.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 to = target - current;
			return to.magnitude <= maxDistanceDelta ? target : current + to.normalized * maxDistanceDelta;
		}

		public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	// Only the facing direction is kept: nothing here turns a vector by a rotation.
	public struct Quaternion
	{
		public Vector3 forward;

		public static Quaternion identity => new Quaternion { forward = new Vector3(0, 0, 1) };
		public static Quaternion LookRotation(Vector3 forward) => new Quaternion { forward = forward.normalized };
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => LookRotation(a.forward + (b.forward - a.forward) * System.Math.Clamp(t, 0, 1));
	}

	// Only translation and scale are kept, which is all GUI.matrix needs here.
	public struct Matrix4x4
	{
		public Vector3 position, scale;
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4 { position = position, scale = scale };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// deltaTime is the engine's fixed frame step times timeScale, read at the start of each frame.
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}
}

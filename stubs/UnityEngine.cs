// A stand-in for the Unity engine: only the members HelpController calls, plus what the host reads back.
using System;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public Transform transform = new Transform();
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public GameObject(string name)
		{
			this.name = name;
		}
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		public void Normalize()
		{
			float length = (float)Math.Sqrt(x * x + y * y);
			if (length > 1e-5f)
			{
				x /= length;
				y /= length;
			}
			else
			{
				x = y = 0;
			}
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
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz < 1e-10f;
		}
		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}
		public override bool Equals(object other)
		{
			return other is Vector3 && this == (Vector3)other;
		}
		public override int GetHashCode()
		{
			return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta)
			{
				return target;
			}
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}
	}

	public static class Input
	{
		// Set by the host for each frame: button 0 pressed in this frame, released in it, and where the mouse is.
		public static bool buttonDown, buttonUp;
		public static Vector3 mousePosition;
		/// <summary>
		/// This stub answers from flags the host sets and gives false for any button but 0, where
		/// Unity reads the actual mouse.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && buttonDown;
		}
		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && buttonUp;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// This stub only records the name, while Unity's LoadLevel loads the named scene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}
}

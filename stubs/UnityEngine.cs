// Stand-in for the Unity engine: only what src/ calls and what the example's host needs to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the original and all its components, this stub makes an empty
		/// GameObject that only has a Transform.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.localRotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A name with no matching method is skipped in silence here, whereas Unity by default logs
		/// an error when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
	}

	public class MonoBehaviour : Component
	{
		List<IEnumerator> routines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add(routine);
			}
		}

		public void StepCoroutines()
		{
			foreach (IEnumerator routine in routines.ToArray())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || wait.until <= Time.time) && !routine.MoveNext())
				{
					routines.Remove(routine);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		public float until;

		public WaitForSeconds(float seconds)
		{
			until = Time.time + seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		public List<Transform> children = new List<Transform>();
		/// <summary>
		/// Unlike Unity's parent, this has no getter and does not take the transform out of its old
		/// parent's children.
		/// </summary>
		public Transform parent { set { value.children.Add(this); } }

		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string name in path.Split('/'))
			{
				found = found?.children.Find(child => child.gameObject.name == name);
			}
			return found;
		}

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			float radians = (float)Math.PI / 180;
			System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(eulers.y * radians, eulers.x * radians, eulers.z * radians);
			localRotation.value = relativeTo == Space.Self ? localRotation.value * turn : turn * localRotation.value;
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 right = new Vector3(1, 0, 0);
		public static readonly Vector3 up = new Vector3(0, 1, 0);
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return a * -1;
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion { value = System.Numerics.Quaternion.Identity };
		public System.Numerics.Quaternion value;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Input
	{
		public static HashSet<string> keys = new HashSet<string>();

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}
	}

	public static class GUI
	{
		public static Vector3? click;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return click.HasValue && position.Contains(click.Value);
		}
	}

	public class GUIStyle
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Application
	{
		public static int levelToLoad = -1;

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public int layer;
		public List<Transform> mixingTransforms = new List<Transform>();

		public void AddMixingTransform(Transform mix)
		{
			mixingTransforms.Add(mix);
		}
	}

	public class Animation : Component
	{
		public AnimationClip clip;
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying { get { return playing != null; } }
		public AnimationState this[string name] { get { return states[name]; } }

		/// <summary>
		/// The clip argument is ignored, so only a blank state is stored under the name, whereas
		/// Unity keeps the clip for later playback.
		/// </summary>
		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState();
		}

		public void Play()
		{
			playing = clip.name;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public void Stop()
		{
			playing = null;
		}
	}

	public class Animator : Component
	{
		public string transition = "";
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			// Always returns an empty state, whereas Unity reports the layer's real state.
			return new AnimatorStateInfo();
		}

		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex)
		{
			return new AnimatorTransitionInfo { nameHash = StringToHash(transition) };
		}

		public static int StringToHash(string name)
		{
			// Uses .NET string hashing, whose values differ from Unity's StringToHash.
			return name.GetHashCode();
		}
	}

	public struct AnimatorStateInfo
	{
	}

	public struct AnimatorTransitionInfo
	{
		public int nameHash;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
	}

	public class Material : Object
	{
	}

	public class Mesh : Object
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}
}

// Stand-in for the Unity engine (UnityEngine): game objects and the components the scripts use.
// It lets the scripts run headless; it is not Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Clones a prefab with its children and components, field values included.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; a component passed in throws
			// InvalidCastException. Unity instead clones the component's object and returns the
			// copied component.
			GameObject clone = Copy((GameObject)original, null);
			clone.name += "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject clone = new GameObject(original.name);
			clone.tag = original.tag;
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
				clone.components.Add(c.CopyTo(clone));
			foreach (Transform child in original.transform.children.ToArray())
				Copy(child.gameObject, clone.transform);
			return clone;
		}

		// The object goes, with its children, t seconds of game time from now.
		public static void Destroy(Object obj, float t)
		{
			// A component passed here throws InvalidCastException, unlike Unity, which destroys
			// just that component.
			GameObject go = (GameObject)obj;
			Engine.destroys[go] = Engine.destroys.TryGetValue(go, out float left) ? System.Math.Min(left, t) : t;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Component AddComponent(System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Animation animation => GetComponent<Animation>();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs to the first yield now; the engine resumes it each frame once its wait is over.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.routines.Add((this, routine));
		}
	}

	// A child keeps its offset (localPosition) from its parent.
	public class Transform : Component
	{
		Transform parentTransform;
		public List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 at = position;
				parentTransform = value;
				value?.children.Add(this);
				position = at;
			}
		}

		public Vector3 position
		{
			// The parent's rotation and scale are ignored here, unlike Unity, which rotates and
			// scales the local position by them.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Moves along world axes here, unlike Unity, whose Translate defaults to the object's own
		/// axes.
		/// </summary>
		public void Translate(Vector3 by) { position = position + by; }
		public void LookAt(Vector3 target) { rotation = Quaternion.LookRotation(target - position); }
	}

	// Two colliders touch when their centres are closer than the sum of their radii.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioClip : Object { }
	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool mute, loop;
		public bool isPlaying { get; private set; }
		public List<AudioClip> played = new List<AudioClip>();
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Animation : Behaviour
	{
		public string playing;
		public void CrossFade(string clip, float fadeLength = 0.3f) { playing = clip; }
		public bool IsPlaying(string clip) => playing == clip;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string parameter, bool value) { bools[parameter] = value; }
		public bool GetBool(string parameter) => bools.TryGetValue(parameter, out bool value) && value;
	}
}

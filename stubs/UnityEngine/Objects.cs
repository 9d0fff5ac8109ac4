// Stand-in for the Unity engine: objects, components and the scene they live in.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear ();
			foreach (Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add (clone);
			}
			copy.transform.position = position;
			foreach (Component clone in copy.components)
				Host.Call (clone, "Awake");
			return copy;
		}

		/// <summary>
		/// Unity's Destroy also takes a component and removes just that component; this stub casts
		/// to GameObject, so a component argument throws.
		/// </summary>
		public static void Destroy (Object obj) {
			Host.destroyed.Add ((GameObject)obj);
		}

		/// <summary>
		/// Given a component, it keeps that component's object.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			((Component)target).gameObject.keptOnLoad = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public Light light { get { return gameObject.GetComponent<Light> (); } }
		public Animation animation { get { return gameObject.GetComponent<Animation> (); } }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool keptOnLoad;
		internal readonly List<Component> components = new List<Component> ();

		/// <summary>
		/// The new object joins the live scene at once; the host removes a template from Host.scene.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Host.scene.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			Host.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A tag with no object gives null here; Unity throws when the tag is not defined at all.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.scene.FirstOrDefault (o => o.tag == tag);
		}
	}
}

// Stand-in for the Unity engine: space, physics, navigation, light, animation and sound.
using System;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	/// <summary>
	/// An axis-aligned box centred on its object's position.
	/// </summary>
	public class BoxCollider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		/// <summary>
		/// The nearest hit on the scene's boxes within distance, the direction taken as a unit vector.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit ();
			bool found = false;
			foreach (BoxCollider box in Host.scene.SelectMany (o => o.components).OfType<BoxCollider> ()) {
				float near = 0, far = distance;
				for (int axis = 0; axis < 3; axis++) {
					float low = box.transform.position[axis] - box.size[axis] / 2, high = low + box.size[axis];
					if (direction[axis] == 0) {
						if (origin[axis] < low || origin[axis] > high)
							far = -1;
						continue;
					}
					float t1 = (low - origin[axis]) / direction[axis], t2 = (high - origin[axis]) / direction[axis];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near <= far) {
					hitInfo.point = origin + direction * near;
					distance = near;
					found = true;
				}
			}
			return found;
		}
	}

	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		public bool hasPath;
		private Vector3 destination;

		public bool SetDestination (Vector3 target) {
			destination = target;
			hasPath = true;
			return true;
		}

		void Update () {
			if (!hasPath)
				return;
			float left = Vector3.Distance (destination, transform.position), step = speed * Time.deltaTime;
			if (left <= step) {
				transform.position = destination;
				hasPath = false;
			} else
				transform.position = transform.position + (destination - transform.position) * (step / left);
		}
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class AnimationClip : Object {
		public float length;

		public AnimationClip (float length) {
			this.length = length;
		}
	}

	/// <summary>
	/// Plays its clip from the time its object starts, as "play automatically" does.
	/// </summary>
	public class Animation : Behaviour {
		public AnimationClip clip;
		private float time;

		public bool isPlaying { get { return clip != null && time < clip.length; } }

		void Update () {
			time += Time.deltaTime;
		}
	}

	/// <summary>
	/// Clips are art, so the host makes blank placeholders with a name and a length.
	/// </summary>
	public class AudioClip : Object {
		public float length;

		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public static class AudioSettings {
		/// <summary>
		/// The sound clock: the seconds of the frames run so far.
		/// </summary>
		public static double dspTime { get; internal set; }
	}

	/// <summary>
	/// Plays one clip at a time, so a new one cuts off the clip still playing; one-shots play beside it.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public AudioClip lastPlayed;
		private double playingUntil;

		public void Play () {
			PlayScheduled (AudioSettings.dspTime);
		}

		/// <summary>
		/// Starts the clip at a time on AudioSettings.dspTime, at once if that time has passed.
		/// </summary>
		public void PlayScheduled (double time) {
			if (playingUntil > AudioSettings.dspTime)
				Console.WriteLine ("[sound] " + gameObject.name + ": " + lastPlayed.name + " cut off");
			lastPlayed = clip;
			double wait = Math.Max (0, time - AudioSettings.dspTime);
			playingUntil = AudioSettings.dspTime + wait + clip.length;
			Console.WriteLine ("[sound] " + gameObject.name + ": " + clip.name + (wait > 0 ? " (in " + Math.Round (wait, 2) + " s)" : ""));
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("[sound] " + gameObject.name + ": " + clip.name);
		}
	}
}

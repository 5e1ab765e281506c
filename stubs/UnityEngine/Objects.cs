// Stand-in for the Unity engine: the scene's objects and their components, as src/ calls them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public AudioSource audio {
			get { return gameObject.GetComponent<AudioSource>(); }
		}
	}

	public class GameObject {
		private List<Component> components = new List<Component>();

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Calls the method of that name on each component, private ones too, as the engine calls Start, FixedUpdate, Update and OnGUI.
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToList()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
				if (m != null)
					m.Invoke(c, null);
			}
		}
	}

	// Stands in for the sound device: records the name of each clip played.
	public class AudioSource : Component {
		public AudioClip clip;
		public List<string> played = new List<string>();

		public void Play() {
			played.Add(clip.name);
		}
	}

	public class AudioClip {
		public string name;
	}

	public class GUISkin {
	}

	public class Texture {
	}
}

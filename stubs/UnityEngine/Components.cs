// Stand-in for Unity's Component, Behaviour and MonoBehaviour (Invoke by method name after game
// time), and the plain components the game uses: colliders, renderers, particles.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the method after time seconds of game time, even if the object was deactivated
		/// meanwhile; destroying the behaviour cancels it.
		/// </summary>
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Time.time + time });
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;

		public Material material {
			get { return sharedMaterial; }
			set { sharedMaterial = value; }
		}
	}

	public class ParticleSystem : Component
	{
	}

	/// <summary>
	/// No screen here: it keeps whether it was asked to emit.
	/// </summary>
	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public int renderQueue;

		public Material() {
		}

		public Material(Material source) {
			name = source.name;
			renderQueue = source.renderQueue;
		}
	}
}

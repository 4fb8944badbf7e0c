// Stand-in for Unity 4's engine components: renderers, sprites, text, audio, particles, animator, camera and
// UnityEngine.UI.Text. Plain state: nothing is drawn or played; the host reads what the scripts set.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material
	{
		public Color color { get; set; } = Color.white;
	}

	/// <summary>Host side: new Sprite(name, width, height); 1 x 1 world units by default.</summary>
	public class Sprite : Object
	{
		internal readonly Vector2 size;

		public Sprite(string name, float width = 1, float height = 1)
		{
			this.name = name;
			size = new Vector2(width, height);
		}
	}

	public class Renderer : Component
	{
		Material ownMaterial = new Material();

		public bool enabled { get; set; } = true;
		public Material material { get { return ownMaterial; } }
		public int sortingLayerID { get; set; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";

		/// <summary>From the sprite's size times the world scale; a renderer without a sprite has none.</summary>
		public Bounds bounds
		{
			get
			{
				Sprite sprite = (this as SpriteRenderer)?.sprite;
				Vector3 scale = transform.lossyScale;
				return sprite == null ? new Bounds(transform.position, Vector3.zero)
					: new Bounds(transform.position, new Vector3(System.Math.Abs(sprite.size.x * scale.x), System.Math.Abs(sprite.size.y * scale.y), 0));
			}
		}

		internal override Component Clone()
		{
			var copy = (Renderer)base.Clone();
			copy.ownMaterial = new Material { color = ownMaterial.color };
			return copy;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Records what it is asked to play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public List<AudioClip> played { get; private set; } = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }

		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }

		internal override Component Clone()
		{
			var copy = (AudioSource)base.Clone();
			copy.played = played.ToList();
			return copy;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Simulate(float t, bool withChildren, bool restart) { }
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>Orthographic, with the screen's aspect; points are taken about its position.</summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public Color backgroundColor { get; set; }
		internal float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The camera on the active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - 0.5f) * 2f * orthographicSize * aspect,
				c.y + (position.y - 0.5f) * 2f * orthographicSize, c.z + position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		/// <summary>Host side: the screen point over a world point.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(((position.x - c.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width,
				((position.y - c.y) / (2f * orthographicSize) + 0.5f) * Screen.height, position.z - c.z);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

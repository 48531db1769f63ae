// Stands in for the Unity engine: Transform, Camera, the legacy GUI elements, audio, animator, renderers, colliders and assets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>World position and angles add the parent's to the local ones (no rotation or scale propagation).</summary>
	public class Transform : Component
	{
		internal Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 _euler;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get => Mathf.Repeat360(_euler); set => _euler = value; }
		internal Vector3 worldEuler => _parent is null ? _euler : _parent.worldEuler + _euler;

		public Vector3 position
		{
			get => _parent is null ? localPosition : _parent.position + localPosition;
			set => localPosition = _parent is null ? value : value - _parent.position;
		}
		public Vector3 eulerAngles
		{
			get => Mathf.Repeat360(worldEuler);
			set => _euler = _parent is null ? value : value - _parent.worldEuler;
		}
		public Quaternion rotation { get => Quaternion.Euler(worldEuler); set => eulerAngles = value.eulerAngles; }
		/// <summary>(sin y cos x, -sin x, cos y cos x) for pitch x and yaw y.</summary>
		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Setting the parent keeps the world position and angles, as in Unity.</summary>
		public Transform parent
		{
			get => _parent;
			set
			{
				if (ReferenceEquals(value, _parent)) return;
				Vector3 p = position, e = worldEuler;
				bool was = go.activeInHierarchy;
				if (!(_parent is null)) _parent.children.Remove(this);
				_parent = value;
				if (!(value is null)) value.children.Add(this);
				position = p;
				_euler = value is null ? e : e - value.worldEuler;
				Engine.HierarchyChanged(go, was);
			}
		}
		public Transform GetChild(int index) => children[index];
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		/// <summary>The first active, enabled camera tagged MainCamera, else the first active camera.</summary>
		public static Camera main => Engine.MainCamera();

		/// <summary>A perspective camera at its transform: z is the distance along its forward direction.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Quaternion q = transform.rotation;
			float h = position.z * (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float w = h * pixelWidth / pixelHeight;
			return transform.position + q * Vector3.forward * position.z
				+ q * Vector3.right * ((position.x * 2f - 1f) * w) + q * Vector3.up * ((position.y * 2f - 1f) * h);
		}
		public Vector3 ViewportToScreenPoint(Vector3 position) => new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z);
	}

	/// <summary>A legacy screen element: position x,y in viewport units, localScale x,y as fractions of the screen.</summary>
	public abstract class GUIElement : Behaviour
	{
		internal virtual Rect Inset => new Rect();
		public Rect GetScreenRect(Camera camera = null)
		{
			float W = camera is null ? Screen.width : camera.pixelWidth, H = camera is null ? Screen.height : camera.pixelHeight;
			Vector3 p = transform.position, s = transform.localScale;
			Rect i = Inset;
			return new Rect(p.x * W - s.x * W / 2f + i.x, p.y * H - s.y * H / 2f + i.y, s.x * W + i.width, s.y * H + i.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture { get; set; }
		public Rect pixelInset { get; set; }
		internal override Rect Inset => pixelInset;
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public Color color { get; set; } = Color.white;
	}

	/// <summary>Playing from Play until Stop.</summary>
	public class AudioSource : Behaviour
	{
		[NonSerialized] bool playing;
		public bool loop { get; set; }
		public bool isPlaying => playing;
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, int> ints = new Dictionary<string, int>();
		public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
		public void SetInteger(string name, int value) { ints[name] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { }

	/// <summary>An axis-aligned box: world centre transform.position + center, size as set (scale ignored).</summary>
	public class Collider : Component
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
	}

	/// <summary>Named assets: plain objects.</summary>
	public class Texture : Object { }
	public class Material : Object { }
	public class AudioClip : Object { }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { }
}

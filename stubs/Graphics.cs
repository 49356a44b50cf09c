// Stands in for Unity's pictures and what shows or plays them: Texture2D with real pixels, Sprite,
// the renderers, the orthographic Camera over Screen, ParticleSystem, Animator and AudioSource.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum TextureFormat { ARGB32 }

	public class Texture2D {
		readonly Color[] pixels;
		public int width { get; }
		public int height { get; }

		public Texture2D (int width, int height) : this (width, height, TextureFormat.ARGB32, false) { }
		public Texture2D (int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Unity clamps or wraps out-of-range coordinates by wrap mode, but here an x past the
		/// width reads into the next row and an index off the array throws.
		/// </summary>
		public Color GetPixel (int x, int y) => pixels [y * width + x];
		public void SetPixel (int x, int y, Color color) => pixels [y * width + x] = color;
		public void SetPixels (Color[] colors) => SetPixels (0, 0, width, height, colors);

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight) {
			Color[] block = new Color[blockWidth * blockHeight];
			ForBlock (x, y, blockWidth, blockHeight, (i, j) => block [j * blockWidth + i] = GetPixel (x + i, y + j));
			return block;
		}

		public void SetPixels (int x, int y, int blockWidth, int blockHeight, Color[] colors) {
			ForBlock (x, y, blockWidth, blockHeight, (i, j) => SetPixel (x + i, y + j, colors [j * blockWidth + i]));
		}

		void ForBlock (int x, int y, int blockWidth, int blockHeight, Action<int, int> each) {
			if (x < 0 || y < 0 || x + blockWidth > width || y + blockHeight > height)
				throw new ArgumentException ("Texture rectangle is out of bounds");
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					each (i, j);
		}

		/// <summary>Nothing to upload: the pixels held here are the ones drawn.</summary>
		public void Apply () { }
	}

	public class Sprite {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>
		/// Pivot and pixelsPerUnit are dropped, unlike Unity, where they set the sprite's origin
		/// and world size.
		/// </summary>
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
			new Sprite { texture = texture, rect = rect };
	}

	public class Renderer : Component {
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class TrailRenderer : Renderer { }

	public enum ScreenOrientation { Portrait, Landscape }

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
		public static ScreenOrientation orientation;
	}

	/// <summary>An orthographic camera: orthographicSize is half the height it sees, in world units.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		float? fixedAspect;

		/// <summary>The screen's own shape until a script sets it; then the picture is stretched to it.</summary>
		public float aspect {
			get => fixedAspect ?? (float) Screen.width / Screen.height;
			set => fixedAspect = value;
		}

		/// <summary>
		/// This takes the first enabled Camera on an active object, whereas Unity's also needs the
		/// MainCamera tag.
		/// </summary>
		public static Camera main => Host.objects.Where (o => o.activeInHierarchy)
			.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width,
				((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();
		public void SetInteger (string name, int value) => integers [name] = value;
		public int GetInteger (string name) => integers.TryGetValue (name, out int value) ? value : 0;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true here, while in Unity it turns false when the clip ends.
		/// </summary>
		public void Play () => isPlaying = true;
	}
}

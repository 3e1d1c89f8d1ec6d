// Stand-in for UnityEngine's built-in components and assets that src/ uses (GUIElement, GUITexture,
// Renderer, Material, Texture2D, Rigidbody, Collider, Collision, AudioClip). There is no renderer or
// camera: the host sets isVisible and bounds, and a Texture2D is a blank named placeholder.
namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		// True when the object is active and the point lies in its screen rectangle.
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = GetScreenRect();
			return gameObject.activeInHierarchy && screenPosition.x >= r.x && screenPosition.x < r.x + r.width
				&& screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}

		public virtual Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width, transform.position.y * Screen.height, 0, 0);
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;

		// pixelInset moved by the position's share of the screen.
		public override Rect GetScreenRect()
		{
			Rect origin = base.GetScreenRect();
			return new Rect(origin.x + pixelInset.x, origin.y + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool isVisible;
		public Bounds bounds;

		internal override Component Clone()
		{
			Renderer copy = (Renderer)base.Clone();
			copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public sealed class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	// Blank placeholder art: only its name tells what it shows.
	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Rigidbody : Component
	{
	}

	public class Collider : Component
	{
	}

	public sealed class Collision
	{
		public readonly Collider collider;

		public Collision(Collider collider)
		{
			this.collider = collider;
		}
	}

	public sealed class AudioClip : Object
	{
	}
}

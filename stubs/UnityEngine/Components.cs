// Stand-in for the Unity engine's built-in components and assets. Nothing is simulated or drawn:
// sounds and particles count what was asked of them, a Rigidbody keeps its state and takes impulses,
// and rendering notes which material drew each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>What the camera showed in its last frame, after its image effects.</summary>
		public RenderTexture lastFrame;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying;
		public int playCount;

		public void Play ()
		{
			isPlaying = true;
			playCount++;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public int particleCount;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void Emit (int count)
		{
			particleCount += count;
		}
	}

	public enum ForceMode
	{
		Impulse
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public bool isKinematic;

		public Quaternion rotation {
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void MoveRotation (Quaternion rot)
		{
			rotation = rot;
		}

		/// <summary>An impulse in the body's own frame changes its velocity by force / mass; a kinematic
		/// body takes no force.</summary>
		public void AddRelativeForce (Vector3 force, ForceMode mode)
		{
			if (!isKinematic)
				velocity += rotation * force / mass;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material (null) };
	}

	public class TextAsset : Object
	{
	}

	public class Shader : Object
	{
		public static int globalMaximumLOD;
	}

	public class Material : Object
	{
		public readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Material (Shader shader)
		{
			name = shader != null ? shader.name : "";
		}

		public void SetTextureOffset (string propertyName, Vector2 offset)
		{
			values [propertyName + " offset"] = offset;
		}

		public void SetFloat (string propertyName, float value)
		{
			values [propertyName] = value;
		}

		public void SetVector (string propertyName, Vector2 value)
		{
			values [propertyName] = value;
		}

		public override string ToString ()
		{
			return name + " {" + string.Join (", ", values.Select (v => v.Key + "=" + v.Value)) + "}";
		}
	}

	public class RenderTexture : Object
	{
		public readonly int width, height;
		public RenderTexture source;
		public Material material;

		public RenderTexture (int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return material != null ? "frame drawn with " + material : "frame";
		}
	}

	public static class Graphics
	{
		public static void Blit (RenderTexture source, RenderTexture dest, Material mat)
		{
			dest.source = source;
			dest.material = mat;
		}
	}
}

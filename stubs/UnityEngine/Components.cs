// Stand-in for the Unity engine (UnityEngine, Unity 4 API): the built-in components the scripts use.
// Nothing is drawn, heard or simulated: each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public float drag;
		/// <summary>The sum of the forces added so far.</summary>
		public Vector3 addedForce;

		public void AddForce(Vector3 force) { addedForce += force; }
	}

	public sealed class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public sealed class Material
	{
		public Color color = Color.white;
	}

	public sealed class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		/// <summary>Whether a camera sees it; the host sets it.</summary>
		public bool isVisible;

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			material = new Material { color = material.color };
		}
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first enabled camera tagged MainCamera in an active object.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera c = go.camera;
					if (c != null && c.enabled && go.tag == "MainCamera" && go.activeInHierarchy) return c;
				}
				return null;
			}
		}

		/// <summary>Screen pixels to fractions of the screen; z stays.</summary>
		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public sealed class AnimationClip : Object
	{
		/// <summary>Seconds at speed 1.</summary>
		public float length;
		public WrapMode wrapMode;
	}

	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1;
		public float length { get { return clip.length; } }
		internal double startedAt;
	}

	/// <summary>
	/// Plays one clip at a time. A non-looping clip plays until its length has run at its speed, in
	/// game time; a looping one until another is played or Stop is called.
	/// </summary>
	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState current;
		public AnimationClip clip;

		/// <summary>Adds a clip under a name; the scene's part.</summary>
		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { name = newName, clip = clip };
			if (this.clip == null) this.clip = clip;
		}

		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }
		public AnimationClip GetClip(string name) { return this[name]?.clip; }

		/// <summary>Plays a known clip from its start; an inactive object plays nothing.</summary>
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null || !gameObject.activeInHierarchy)
			{
				if (state == null) Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			state.startedAt = Engine.scaledTime;
			current = state;
			return true;
		}

		public void Stop() { current = null; }

		public bool isPlaying { get { return current != null && Running(current); } }
		public bool IsPlaying(string name) { return current != null && current.name == name && Running(current); }

		static bool Running(AnimationState s)
		{
			if (s.clip.wrapMode == WrapMode.Loop || s.speed == 0) return true;
			return (Engine.scaledTime - s.startedAt) * Math.Abs(s.speed) < s.clip.length - 1e-6;
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			states = new Dictionary<string, AnimationState>();
			foreach (var pair in ((Animation)source).states)
				states[pair.Key] = new AnimationState { name = pair.Value.name, clip = pair.Value.clip, speed = pair.Value.speed };
			current = null;
		}
	}

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		float level = 1;
		public float pitch = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>The clips given to PlayOneShot, in order.</summary>
		public List<AudioClip> oneShots = new List<AudioClip>();

		/// <summary>Kept in 0..1.</summary>
		public float volume { get { return level; } set { level = Mathf.Clamp(value, 0, 1); } }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			oneShots = new List<AudioClip>();
			isPlaying = false;
		}
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public sealed class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>
		/// Whether a screen point falls on the texture: its transform's x and y place its centre and
		/// its scale's x and y size it, both in fractions of the screen.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 centre = transform.position, size = transform.localScale;
			return Math.Abs(screenPosition.x / Screen.width - centre.x) <= size.x / 2
				&& Math.Abs(screenPosition.y / Screen.height - centre.y) <= size.y / 2;
		}
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}
}

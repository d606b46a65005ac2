// Stands in for the Unity engine: animation, sound, screen overlays and immediate-mode GUI, with blank named art.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Blank placeholder art: only a name.</summary>
	public class Texture2D : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Font : Object { }

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState
	{
		public string name;
		/// <summary>Seconds; the host may set it.</summary>
		public float length = 1;
		public float speed = 1;
		public float time;
		public WrapMode wrapMode;
		internal bool playing;
		public float normalizedTime => time / length;
	}

	/// <summary>One state a clip name, made on first use; a clip that does not loop stops at its end.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] =>
			states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };

		/// <summary>Starts the clip and stops the others; a clip already playing goes on.</summary>
		public void Play(string name)
		{
			foreach (var s in states.Values) if (s.name != name) s.playing = false;
			Begin(name);
		}

		public void CrossFade(string name) => Play(name);

		/// <summary>Starts the clip beside the others; a weight of 0 stops it.</summary>
		public void Blend(string name, float weight = 1)
		{
			if (weight > 0) Begin(name);
			else this[name].playing = false;
		}

		public void Stop(string name) => this[name].playing = false;
		public bool IsPlaying(string name) => this[name].playing;

		void Begin(string name)
		{
			var s = this[name];
			if (s.playing) return;
			s.playing = true;
			s.time = 0;
			Engine.Say("animation: " + gameObject.name + " " + name);
		}

		internal void Tick(float dt)
		{
			foreach (var s in states.Values.Where(s => s.playing))
			{
				s.time += dt * s.speed;
				if (s.wrapMode != WrapMode.Loop && s.time >= s.length) s.playing = false;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			if (!isPlaying) Engine.Say("sound: " + clip?.name + " plays");
			isPlaying = true;
		}

		public void Stop()
		{
			if (isPlaying) Engine.Say("sound: " + clip?.name + " stops");
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip sound) => Engine.Say("sound: " + sound?.name);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>An overlay image; pixelInset is its rectangle in screen pixels, from the bottom left.</summary>
	public class GUITexture : Behaviour
	{
		Texture2D image;
		public Rect pixelInset;

		public Texture2D texture
		{
			get => image;
			set { if (image != value) Engine.Say("texture: " + gameObject.name + " = " + value?.name); image = value; }
		}

		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		string shown;

		public string text
		{
			get => shown;
			set { if (shown != value) Engine.Say("text: " + gameObject.name + " = " + value); shown = value; }
		}
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>Immediate-mode GUI in screen pixels from the top left; groups and scroll views shift what is inside them.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color contentColor;
		static readonly Stack<Vector2> shifts = new Stack<Vector2>();
		static Vector2 shift;

		internal static void Begin()
		{
			shifts.Clear();
			shift = Vector2.zero;
		}

		static Rect Draw(string what, Rect r)
		{
			r = new Rect(r.x + shift.x, r.y + shift.y, r.width, r.height);
			Engine.drawn.Add(what + " " + r);
			return r;
		}

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode mode = ScaleMode.StretchToFill) => Draw("texture " + image?.name, position);
		public static void Label(Rect position, string text) => Draw("label " + text, position);

		/// <summary>True when the host's click of this frame lands on it.</summary>
		public static bool Button(Rect position, string text)
		{
			var r = Draw("button " + text, position);
			Engine.buttons.Add((text, r));
			return Input.fire1Up && r.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}

		public static void BeginGroup(Rect position) => Push(position.x, position.y);
		public static void EndGroup() => shift = shifts.Pop();
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view)
		{
			Push(position.x - scroll.x, position.y - scroll.y);
			return scroll;
		}
		public static void EndScrollView() => shift = shifts.Pop();

		static void Push(float x, float y)
		{
			shifts.Push(shift);
			shift = new Vector2(shift.x + x, shift.y + y);
		}
	}
}

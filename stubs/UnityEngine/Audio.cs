// Stand-in for the Unity engine: sound. Nothing is heard; playing prints the clip's name.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1f;
		bool playing, paused;
		float played;

		public bool isPlaying { get { return playing && !paused; } }

		/// <summary>
		/// Resumes a paused source, else starts the clip from its beginning.
		/// </summary>
		public void Play ()
		{
			Console.WriteLine("sound " + clip.name);
			if (!paused)
				played = 0f;
			playing = true;
			paused = false;
		}

		public void Pause ()
		{
			paused = playing;
		}

		public void Stop ()
		{
			playing = false;
			paused = false;
		}

		/// <summary>
		/// The audio clock is unscaled. A clip that has run its length stops, unless it loops.
		/// </summary>
		internal void Advance (float seconds)
		{
			if (!isPlaying || loop)
				return;
			played += seconds;
			if (played >= clip.length)
				playing = false;
		}
	}
}

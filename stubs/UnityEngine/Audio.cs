// Stand-in for the Unity engine's audio: clips, sources that render into OnAudioFilterRead, settings.
using System;

namespace UnityEngine
{
	public enum AudioSpeakerMode
	{
		Stereo = 2,
		Mode5point1 = 5,
	}

	public enum FFTWindow
	{
		BlackmanHarris,
	}

	public static class AudioSettings
	{
		public static int outputSampleRate = 44100;
		public static AudioSpeakerMode speakerMode = AudioSpeakerMode.Stereo;

		public static void GetDSPBufferSize (out int bufferLength, out int numBuffers)
		{
			bufferLength = 1024;
			numBuffers = 4;
		}
	}

	public class AudioClip : Object
	{
		public int samples, channels;
		internal float[] data;

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.samples = lengthSamples;
			clip.channels = channels;
			clip.data = new float[lengthSamples * channels];
			return clip;
		}

		public void SetData (float[] data, int offsetSamples)
		{
			Array.Copy(data, 0, this.data, offsetSamples * channels, data.Length);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pan, pitch = 1f;
		public bool loop, playOnAwake = true;
		bool playing;
		float position;
		float[] rendered;

		public bool isPlaying { get { return playing; } }

		public void Play ()
		{
			position = 0;
			playing = true;
		}

		public void Stop ()
		{
			playing = false;
		}

		void Awake ()
		{
			if (playOnAwake && clip != null)
				Play();
		}

		// one DSP buffer, stereo, of the clip at the play position, then the object's audio filters
		internal void Render (int frames)
		{
			rendered = null;
			if (!enabled || !playing || clip == null)
				return;
			float[] data = new float[frames * 2];
			for (int f = 0; f < frames; f++)
			{
				if (position >= clip.samples)
				{
					if (!loop)
					{
						playing = false;
						break;
					}
					position -= clip.samples;
				}
				int i = (int)position * clip.channels;
				data[f * 2] = clip.data[i] * volume * Math.Min(1f, 1f - pan);
				data[f * 2 + 1] = clip.data[i + clip.channels - 1] * volume * Math.Min(1f, 1f + pan);
				position += pitch;
			}
			foreach (Component c in gameObject.components.ToArray())
				if (c is MonoBehaviour)
					Player.Call(c, "OnAudioFilterRead", data, 2);
			rendered = data;
		}

		// magnitudes of a DFT of the last 2 * numSamples frames the source rendered (the window is not applied)
		public float[] GetSpectrumData (int numSamples, int channel, FFTWindow window)
		{
			float[] spectrum = new float[numSamples];
			if (rendered == null)
				return spectrum;
			int n = Math.Min(2 * numSamples, rendered.Length / 2);
			for (int k = 0; k < numSamples; k++)
			{
				double re = 0, im = 0;
				for (int i = 0; i < n; i++)
				{
					double angle = 2 * Math.PI * k * i / n;
					re += rendered[i * 2 + channel] * Math.Cos(angle);
					im -= rendered[i * 2 + channel] * Math.Sin(angle);
				}
				spectrum[k] = (float)(Math.Sqrt(re * re + im * im) / n);
			}
			return spectrum;
		}
	}
}

/*
 * Mixes several audio sources into one output in software. At start the Mixer collects source
 * objects, attaches a Channel to each and allocates one sample buffer per channel. It then plays a
 * looping silent clip so its own OnAudioFilterRead runs. Every Channel copies its audio block into
 * the Mixer's buffer at its index and silences itself. The Mixer then sums the buffers with
 * per-channel levels and computes left/right meter levels.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Attached at runtime by Mixer.Start, which calls Init before the audio thread uses the fields.
/// </summary>
public class Channel : MonoBehaviour
{
	[HideInInspector] 
	public int channel_index;
	
	[HideInInspector] 
	public Mixer mixer;
	
	public void Init (Mixer mixer, int index )
	{
		this.mixer = mixer;
		this.channel_index = index;
	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	/// <summary>
	/// Each sample is moved, not copied: the source's own output is zeroed, so it is heard only
	/// through the Mixer's sum. The write assumes data.Length fits channels * buffer_length.
	/// </summary>
	void OnAudioFilterRead(float[] data, int channels)
	{
		for (int i = 0; i < data.Length; i++)
		{
			mixer.channels_data[channel_index][i] = data[i];
			data[i] = 0;
		}
	}
}

public class Mixer : MonoBehaviour 
{
	public GameObject[] channel_sources;
	public bool mute= false;
	
	[HideInInspector] 
	public int num_channels;
	
	[HideInInspector] 
	public float[] channel_levels;
	
	[HideInInspector] 
	public float[][] channels_data;
	
	[HideInInspector] 
	public bool ready;

	public List<GameObject> aSource_go;
	private int massiveCounter;

	// Audio Settings
	public static int buffer_length, buffer_count;
	public static int channels;
	public static int sampleRate;
	
	
	public float vl;
	public float vr;
	public float out_volumeLeft;
	public float out_volumeRight;
	
	
	void Start () 
	{
		///////start of music seq generation ////////
		//connect channels to mixer, if this seq mixer
		//this system detect all channels and connect this to mixer, next generaition 
		//channels only increment, if added new  objects
		aSource_go=new List<GameObject>();
		massiveCounter=0;

		// Only the object named "MixerForSeq" rebuilds channel_sources from the Obj_clone arrays
		// of Line1 to Line8; channel_sources must be large enough for all the clones.
		if(this.gameObject==GameObject.Find("MixerForSeq")){
		for (int i=1; i <= 8; i++) {
				for(int o=0; o<GameObject.Find("Line"+i).GetComponent<Linescr>().Obj_clone.Length; o++) {
					{channel_sources[massiveCounter]=GameObject.Find("Line"+i).GetComponent<Linescr>().Obj_clone[o];
						massiveCounter++;}
				}
		}
		}

		//add gaame objects to list 
		foreach (GameObject item in channel_sources) {

			if(item==null)
				continue;

			aSource_go.Add(item);

		AudioSource[] childrenSources = item.GetComponentsInChildren<AudioSource>(true);
			// Objects with AudioSources below them in the hierarchy also get their own channel
			// slots.
			if(childrenSources!=null & childrenSources.Length>0)
				{
					foreach (var child in childrenSources)
						aSource_go.Add(child.gameObject);
				}
		}

		///////end of music seq generation ////////

		num_channels = aSource_go.Count;

		
		AudioSettings.GetDSPBufferSize(out buffer_length, out buffer_count);
		sampleRate = AudioSettings.outputSampleRate;
		//channel count of each speaker mode: Raw, Mono, Stereo, Quad, Surround, 5.1, 7.1, Prologic
		channels = new int[] {2, 1, 2, 4, 5, 6, 8, 2} [(int) AudioSettings.speakerMode];
		
		channel_levels = new float[num_channels];
		channels_data = new float[num_channels][];
		
		for (int i = 0; i < num_channels; i++)
		{
			channel_levels[i] = 1;
			channels_data[i] = new float[channels * buffer_length];
			
			Channel script = aSource_go[i].AddComponent<Channel>();
			script.Init(this, i);
		}
		
		// The dummy clip keeps this AudioSource playing, which is what makes Unity call this
		// object's OnAudioFilterRead.
		gameObject.AddComponent<AudioSource>();
		audio.playOnAwake = false;
		audio.clip = AudioClip.Create("dummy clip не трогать", sampleRate, channels, sampleRate, false, false);
		audio.loop = true;
		audio.Play();
		
		// Set last, so the filter callback never reads the buffers before they are allocated.
		ready = true;
	}
	
	void OnAudioFilterRead (float[] data, int channels) 
	{
		if (ready)
		{
			for (var i = 0; i < data.Length; i++)
			{
				data[i] = 0;
				for (var j = 0; j < num_channels; j++)
				{
					data[i] += (mute?0:1) * channel_levels[j] * channels_data[j][i];
				}
			}
			
			//калькуляция для volume meter
            vl=vr=0;
            // Reads interleaved frames; Mathf.Min picks sample 1 for stereo, while for mono
            // (channels = 1) it picks 0, so left and right read the same sample.
            for (var count = 0; count < data.Length; count += channels)
            {
                vl += data[count] * data[count];
                vr += data[count + Mathf.Min(1, channels - 1)] * data[count + Mathf.Min(1, channels - 1)];
            }
            // RMS scaled by 3; dividing by data.Length rather than the frame count halves each
            // sum's share for stereo.
            vl = 3 * Mathf.Sqrt(vl / data.Length);
            vr = 3 * Mathf.Sqrt(vr / data.Length);
			
		}
	}
}

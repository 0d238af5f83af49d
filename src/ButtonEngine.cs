/*
 * Drives one of five mixer channels, each playing one of 30 loops on its AudioSource. Every frame
 * it reads the master volume slider and its own pan and pitch faders, applies volume unless a solo
 * is active, runs the solo dispatcher while the shared click flag is set, and applies any pending
 * loop change. When ChangeSamplePack.NewPreset flips, it swaps the clip array for a SoundBase
 * preset along with the matching label arrays. Channels find each other by the names Line Anchor1
 * to 5 and Mute1 to 5, and coordinate through two static flags.
 */
using UnityEngine;



//buttonEngine
public class ButtonEngine : MonoBehaviour
{
    public int chanelNumber;
	public bool mute,
                solo,
                chanelActive;

    /// <summary>
    /// One-based loop index from 1 to 30; soundBase and both label arrays are read at loopNumber -
    /// 1.
    /// </summary>
    public int loopNumber = 1;
    /// <summary>
    /// Static, so shared by all channels; MuteButtons raises clickSoloOrMuteButton and
    /// soloDispatcher clears it.
    /// </summary>
    public static bool clickSoloOrMuteButton, blockSetVolume;

    public AudioClip l1, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12, l13, l14, l15, l16, l17, l18, l19, l20, l21, l22, l23, l24, l25, l26, l27, l28, l29, l30;
    public bool chanelHaveSound;

    private AudioClip soundNumber;
    private int soloPressed;
    private bool changeLoop;
    private AudioClip[] soundBase;

    void Start() 
    {

        // The inspector clips become the first sound array, in slot order; Init reads it, so this
        // array must be built first.
        soundBase = new AudioClip[]{l1, l2, l3,
            l4, l5, l6,
            l7, l8, l9,
            l10, l11, l12, 
            l13, l14, l15,
            l16, l17, l18,
            l19, l20, l21,
            l22, l23, l24,
            l25, l26, l27, l28,
            l29, l30};

        // Both label arrays hold 30 entries parallel to soundBase, so loop 11 shows entry 10 of
        // each.
        loopLabelSt = new string[]{
            "DNB", "DNB", "DNB",
            "DNB", "DNB", "DNB",
            "DNB", "DNB", "DNB", "DNB",
            "DUBS", "DUBS", 
            "DUBS", "DUBS", "DUBS",
            "DUBS", "DUBS", "DUBS",
            "DUBS", "DUBS",
            "TRAP", "TRAP",
            "TRAP", "TRAP", "TRAP",
            "TRAP", "TRAP", "TRAP",
            "TRAP", "TRAP"
        };

        loopLabelPr = new string[]{
            "BASS 1", "BASS 2", "BASS 3",
            "BASS 4", "DRUM 1", "DRUM 2",
            "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4",
            "BASS 1", "BASS 2", 
            "BASS 3", "BASS 4", "DRUM 1",
            "DRUM 2", "SYNTH 1", "SYNTH 2",
            "SYNTH 3", "SYNTH 4", "BASS 1", "BASS 2",
            "DRUM 1", "DRUM 2", "SUBB 1",
            "SYNTH 1", "SYNTH 2", "SYNTH 3",
            "SYNTH 4", "SYNTH 5"
        };
		Init();
        // Starting at false means a NewPreset that is already true on the first frame still
        // triggers the swap.
        savedPresetActivity = false;                              
    }

    private string[] loopLabelPr, loopLabelSt;

    private float masterVol;
    private bool savedPresetActivity;

    void Update()
    {
        // savedPresetActivity mirrors the shared flag and is toggled after handling, so each flip
        // is processed once per channel.
        if(ChangeSamplePack.NewPreset != savedPresetActivity)
        {


            if(ChangeSamplePack.NewPreset)
            {
                // A playing channel is stopped and restarted on the new clip so it keeps sounding;
                // an idle one only gets the clip ready.
                if(audio.isPlaying)
                {
                    audio.Stop();
                    // loopNumber is kept, so a channel on loop 5 moves to the fifth clip of the
                    // new preset; the preset array must hold an entry at loopNumber - 1.
                    soundBase = GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset2;
                    audio.clip = soundBase[loopNumber - 1];
                    audio.Play();
                }
                else
                {
                    soundBase = GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset2;
                    audio.clip = soundBase[loopNumber - 1];
                }

                loopLabelSt = new string[]{
                    "DNB", "DNB", "DNB",
                    "DNB", "DNB", "DNB",
                    "DNB", "DNB", "DNB", "DNB",
                    "HIP_HOP", "HIP_HOP", 
                    "HIP_HOP", "HIP_HOP", "HIP_HOP",
                    "HIP_HOP", "HIP_HOP", "HIP_HOP",
                    "HIP_HOP", "HIP_HOP",
                    "TRAP", "TRAP",
                    "TRAP", "TRAP", "TRAP",
                    "TRAP", "TRAP", "TRAP",
                    "TRAP", "TRAP"
                };

                loopLabelPr = new string[]{
                    "BASS 1", "SUBB 1", "FX 1",
                    "BREAK 1", "BREAK 2", "DRUM 1",
                    "DRUM 2", "SYNTH 1", "SYNTH 2", "SYNTH 3",
                    "CYM 1", "DRUM 1", 
                    "DRUM 2", "GUIT 1", "PAD 1",
                    "PAD 2", "PAD 3", "PREC 1",
                    "STRNG 1", "SUBB 1", "DRUM 1", "DRUM 2",
                    "FILL 1", "FILL 2",
                    "PERC 1", "SCRTCH 1", "SYNTH 1",
                    "SYNTH 2", "SYNTH 3", "SYNTH 4"
                };


            }
            else
            {
                if(audio.isPlaying)
                {
                    audio.Stop();
                    soundBase = GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset1;
                    audio.clip = soundBase[loopNumber - 1];
                    audio.Play();
                }
                else
                {
                    soundBase = GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset1;
                    audio.clip = soundBase[loopNumber - 1];
                }
                loopLabelSt = new string[]{
                    "DNB", "DNB", "DNB",
                    "DNB", "DNB", "DNB",
                    "DNB", "DNB", "DNB", "DNB",
                    "DUBS", "DUBS", 
                    "DUBS", "DUBS", "DUBS",
                    "DUBS", "DUBS", "DUBS",
                    "DUBS", "DUBS",
                    "TRAP", "TRAP",
                    "TRAP", "TRAP", "TRAP",
                    "TRAP", "TRAP", "TRAP",
                    "TRAP", "TRAP"
                };
                loopLabelPr = new string[]{
                    "BASS 1", "BASS 2", "BASS 3",
                    "BASS 4", "DRUM 1", "DRUM 2",
                    "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4",
                    "BASS 1", "BASS 2", 
                    "BASS 3", "BASS 4", "DRUM 1",
                    "DRUM 2", "SYNTH 1", "SYNTH 2",
                    "SYNTH 3", "SYNTH 4", "BASS 1", "BASS 2",
                    "DRUM 1", "DRUM 2", "SUBB 1",
                    "SYNTH 1", "SYNTH 2", "SYNTH 3",
                    "SYNTH 4", "SYNTH 5"
                };
            }

            ChangeTextLoop();
            savedPresetActivity = !savedPresetActivity;
        }

        // Read every frame, so setVolume always scales by the current master level.
        masterVol = GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
        setPan(transform.FindChild("Pan").GetComponent<UIFader>().value);
        setPitch(transform.FindChild("Pitch").GetComponent<UIFader>().value);
        // While any channel is soloed this stays blocked, and volume is set only through
        // soloDispatcher.
        if (!blockSetVolume)
            setVolume();
        // The channel that clears the flag first ends dispatching for channels updated after it in
        // that frame; those fall back to setVolume.
        if (clickSoloOrMuteButton)
            soloDispatcher();
        if (changeLoop == true)
        {
            changeLoop = false;

            // When this channel is active, every other channel that is playing is restarted, so
            // all loops begin together with the new clip.
            for (int i = 1; i <= 5; i++)
            {
                var script = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();

                var ch = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button");
                if ((script != this.GetComponent<ButtonEngine>()) && (chanelActive == true) && (ch.audio.isPlaying == true))
                {
                    ch.audio.Stop();
                    ch.audio.Play();
                }
            }

            // The new clip is always loaded, but only an active channel starts playing it.
            audio.clip = soundBase[loopNumber - 1];
            if (chanelActive == true)
                audio.Play();

            ChangeTextLoop();
        }
    }

    public void OnPress(bool pressed)
    {
        if (pressed)
        {
            // Each press toggles the channel; turning it on also restarts the other playing
            // channels to keep them aligned, and shows the loop labels.
            if (chanelActive == false)
            {
                chanelActive = true;
                audio.Play();

                for (int i = 1; i <= 5; i++)
                {
                    var script = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();

                    var ch = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button");
                    if ((script != this.GetComponent<ButtonEngine>()) && (chanelActive == true) && (ch.audio.isPlaying == true))
                    {
                        ch.audio.Stop();
                        ch.audio.Play();
                    }
                }

                transform.parent.transform.FindChild("VerticalSliderB_button").FindChild("InvisibleLabels").GetComponent<UIWidget>().alpha = 1.0f;
            }
            else
            {
                // Turning the channel off stops playback and hides the labels; the clip and loop
                // number stay as they are.
                chanelActive = false;
                audio.Stop();
                transform.parent.transform.FindChild("VerticalSliderB_button").FindChild("InvisibleLabels").GetComponent<UIWidget>().alpha = 0.0f;
            }
        }
    }

    /// <summary>
    /// Volume is the slider value times master, so 0.5 and 0.8 give 0.4; mute forces 0.
    /// chanelHaveSound records which case applied and is read by ConnectDMToMixer.
    /// </summary>
    public void setVolume()//устанавливает громкость дорожек
    {
        if (!mute)
        {
            
        	audio.volume = transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * masterVol;
            chanelHaveSound = true;
        }
        else
        {
            audio.volume = 0;
            chanelHaveSound = false;
        }
    }

    public void soloDispatcher()
    {
        // Counts soloed channels, each found through its Mute object's parent.
        soloPressed = 0;
        for (int i = 1; i <= 5; i++)
        {
            var channel = GameObject.Find("Mute" + i).transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();

            if (channel.solo == true)
                soloPressed++;
        }

        // With any solo, soloed channels keep their normal volume (mute still applies) and the
        // rest go silent; solos on channels 2 and 4 silence 1, 3 and 5.
        if (soloPressed != 0)
        {
            blockSetVolume = true;
            if (solo == true)
            {
                setVolume();
                
            }
            else
            {
                chanelHaveSound = false;
                audio.volume = 0;
            }
        }
        else
        {
            // With no solo left, normal volume returns and both static flags are cleared.
            setVolume();
            blockSetVolume = false;
            clickSoloOrMuteButton = false;
            
        }
    }

    public void NextLoop()
    {
        // Wraps forward, so loop 30 goes to 1; the change is applied in the next Update.
        if (loopNumber < 30) loopNumber++;
        else loopNumber = 1;
        changeLoop = true;
    }

    public void PreviousLoop()
    {
        // Wraps backward, so loop 1 goes to 30.
        if (loopNumber > 1) loopNumber--;
        else loopNumber = 30;
        changeLoop = true;
    }

    private void ChangeTextLoop()
    {
        transform.parent.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels").FindChild("LabelPr").GetComponent<UILabel>().text = loopLabelPr[loopNumber - 1];
        transform.parent.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels").FindChild("LabelSt").GetComponent<UILabel>().text = loopLabelSt[loopNumber - 1];
    }

    private void setPan(float pn)
    {
        // Maps a 0 to 1 fader onto a -1 to 1 pan: 0 gives -1, 0.5 centres at 0, and 1 gives 1.
        audio.pan = 2*(pn - 0.5f);
    }

    private void setPitch(float pch)
    {
        // A fader value of 0.5 gives normal pitch 1.0; 0 gives 0.5 and 1 gives 1.5.
        audio.pitch = pch + 0.5f;
    }

    /// <summary>
    /// Also resets the static flags, so each channel's Start clears them for all channels; the clip
    /// is assigned here but not played until the channel is pressed.
    /// </summary>
    private void Init()
    {
        
        chanelActive = false;
        mute = false;
        solo = false;
        blockSetVolume = false;
        changeLoop = false;
        soloPressed = 0;
        clickSoloOrMuteButton = false;
        chanelHaveSound = true;
        audio.clip = soundBase[loopNumber - 1];
    }


}

// The host's part at load time: the Start scene and Scene1, built from the project's scripts with their inspector values, as Unity loads them from its scene files.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Must run before Player.Load, which builds a scene through the method registered under its
	/// name.
	/// </summary>
	public static void Register ()
	{
		Player.Register("Start", BuildStart);
		Player.Register("Scene1", BuildScene1);
	}

	static void BuildStart ()
	{
		// StartButton gets a BoxCollider because Host refuses a press on an object without an
		// enabled collider.
		Make("Camera", null, typeof(Camera), typeof(UICamera));
		Make("StartButton", null, typeof(UITexture), typeof(BoxCollider), typeof(StartButton));
		Make("Input", null, typeof(InputHandlerLight));
	}

	static void BuildScene1 ()
	{
		Make("Camera", null, typeof(Camera), typeof(UICamera));
		Make("Input", null, typeof(InputHandlerLight));
		Make("GLOBAL_VARIABLES", null, typeof(GLOBAL_VARIABLES));
		SoundBase sounds = Make("SOUND_BASE", null, typeof(SoundBase)).GetComponent<SoundBase>();
		// Thirty loop tones per preset, with Preset2 continuing thirty semitones above Preset1: i
		// = 0 gives 110 Hz and about 622 Hz, and i = 29 gives about 587 Hz and 3322 Hz.
		for (int i = 0; i < 30; i++)
		{
			sounds.Preset1[i] = Tone("loop1_" + (i + 1), 110f * Semitones(i));
			sounds.Preset2[i] = Tone("loop2_" + (i + 1), 110f * Semitones(i + 30));
		}
		Make("MasterVolume", null, typeof(UISlider));
		Make("BG_texture", null, typeof(UITexture)).GetComponent<UITexture>().width = 1024;
		Make("MainBack", null, typeof(UITexture));
		Make("Header", null, typeof(UISprite), typeof(SetAnchorNULL));

		GameObject panel = Make("Panel", null, typeof(UIPanel), typeof(UITexture), typeof(TweenScale), typeof(TweenPosition));
		Tweens(panel);
		// All five strips take their loops from Preset1, and Strip reads exactly thirty of them.
		for (int i = 1; i <= 5; i++)
			Strip(panel, i, sounds.Preset1);

		GameObject piano = Make("PianoBackground", null, typeof(UISprite), typeof(TweenScale), typeof(TweenPosition));
		Tweens(piano);
		// The piano panel, like PanelDM below, starts invisible at alpha 0.
		piano.GetComponent<UISprite>().alpha = 0f;
		for (int k = 1; k <= 8; k++)
		{
			// Tagged k so that FindGameObjectsWithTag("k") returns the eight keys in creation
			// order.
			GameObject key = Make("PianoKey" + k, piano, typeof(AudioSource), typeof(PianoPresetBank));
			key.tag = "k";
			PianoPresetBank bank = key.GetComponent<PianoPresetBank>();
			// Each key gets three tones an octave apart and starts with the middle one: key 1
			// gives about 233, 466 and 932 Hz.
			bank.preset1 = Tone("piano1_" + k, 220f * Semitones(k));
			bank.preset2 = Tone("piano2_" + k, 220f * Semitones(k + 12));
			bank.preset3 = Tone("piano3_" + k, 220f * Semitones(k + 24));
			Source(key, bank.preset2, false);
		}
		// GameObject.Find locates PianoKey1 by name, so this line needs the key loop above to have
		// run.
		Meter(Make("VisualizerX", GameObject.Find("PianoKey1"), typeof(MiniVisualizer)));
		Make("PresetLabel", piano, typeof(UILabel)).GetComponent<UILabel>().text = "1";
		Make("PresetPrev", piano, typeof(UISprite), typeof(BoxCollider), typeof(ChangePresetForSynth)).GetComponent<ChangePresetForSynth>().code = 1;
		Make("PresetNext", piano, typeof(UISprite), typeof(BoxCollider), typeof(ChangePresetForSynth)).GetComponent<ChangePresetForSynth>().code = 2;

		GameObject dm = Make("PanelDM", null, typeof(UISprite), typeof(UITexture), typeof(TweenScale), typeof(TweenPosition), typeof(ConnectDMToMixer));
		Tweens(dm);
		dm.GetComponent<UISprite>().alpha = 0f;
		Make("DMPanelBackground", dm, typeof(UIWidget), typeof(EnterPositionForElementsDM)).GetComponent<UIWidget>().width = 900;
		// Sixteen bare keys with colliders, Key1 to Key16, so Host can press them.
		for (int k = 1; k <= 16; k++)
			Make("Key" + k, dm, typeof(UISprite), typeof(BoxCollider));
		Make("Table", dm, typeof(TableScr), typeof(StartSeq));
		// TableScr.ModLine finds Line1 to Line8 by these names and plays or stops their two
		// looping clones. Clone j of line l sounds 2l + j semitones above 440 Hz, so Line1 gives
		// about 494 and 523 Hz.
		for (int l = 1; l <= 8; l++)
		{
			GameObject line = Make("Line" + l, dm, typeof(Linescr));
			GameObject[] clones = new GameObject[2];
			for (int j = 0; j < clones.Length; j++)
			{
				clones[j] = Make("Line" + l + "_note" + (j + 1), line, typeof(AudioSource));
				Source(clones[j], Tone(clones[j].name, 440f * Semitones(l * 2 + j)), true);
			}
			line.GetComponent<Linescr>().Obj_clone = clones;
		}
		// Sixteen slots, each left null.
		Make("MixerForSeq", dm, typeof(Mixer)).GetComponent<Mixer>().channel_sources = new GameObject[16];
		Make("Timer", dm, typeof(TimerLenght));

		string[] colliders = { "MixerPanelCollider", "PianoPanelCollider", "DMCollider" };
		// elementCode follows array order: MixerPanelCollider gets 1, PianoPanelCollider 2 and
		// DMCollider 3.
		for (int i = 0; i < colliders.Length; i++)
			Make(colliders[i], null, typeof(UIWidget), typeof(BoxCollider), typeof(BackToElementWindow)).GetComponent<BackToElementWindow>().elementCode = i + 1;
		GameObject all = Make("ButtonToAllElements", null, typeof(UISprite), typeof(BoxCollider), typeof(CommonTweenScale));
		all.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_disabled";
		all.GetComponent<CommonTweenScale>().sceneCode = 1;
		// Each cable starts hidden, with a pressable Plug child carrying its code: 1 for
		// CableToSeq and 2 for CableToPiano.
		Cable("CableToSeq", "seq-off", 1);
		Cable("CableToPiano", "piano-off", 2);
		Make("SamplePack", null, typeof(UISprite), typeof(BoxCollider), typeof(ChangeSamplePack));
		foreach (string name in new[] { "PanelFX", "PanelFXButtonBack", "Shadow" })
			Make(name, null, typeof(UISprite)).GetComponent<UISprite>().alpha = 0f;
		Make("FXOpen", null, typeof(UISprite), typeof(BoxCollider), typeof(PanelFXCallScript)).GetComponent<PanelFXCallScript>().buttonCode = 1;
		Make("FXClose", null, typeof(UISprite), typeof(BoxCollider), typeof(PanelFXCallScript)).GetComponent<PanelFXCallScript>().buttonCode = 2;
		Make("ToPiano", null, typeof(UISprite), typeof(BoxCollider), typeof(GoToPianoScene));
		Make("ToMixer", null, typeof(UISprite), typeof(BoxCollider), typeof(GoToMixerScene));
		// Skins goes last because it resolves paths under Line Anchor1 to Line Anchor5, which the
		// Strip calls above create.
		Skins();
	}

	// a mixer channel strip, Line Anchor{i}
	static void Strip (GameObject panel, int i, AudioClip[] loops)
	{
		// Builds the children under Line Anchor{i} at the paths Skins expects, such as Line
		// Anchor2/VerticalSliderB/VerticalSliderB_slider/Thumb.
		GameObject anchor = Make("Line Anchor" + i, panel);
		Toggle(Make("Mute" + i, anchor, typeof(UISprite), typeof(BoxCollider), typeof(MuteButtons), typeof(ButtonPressScript)), "btn_mx-mute");
		Toggle(Make("Solo" + i, anchor, typeof(UISprite), typeof(BoxCollider), typeof(SoloButton), typeof(ButtonPressScript)), "btn_mx-solo");
		Toggle(Make("Power" + i, anchor, typeof(UISprite), typeof(BoxCollider), typeof(activate_channel)), "btn_mx-power");
		Make("Window" + i, anchor, typeof(UISprite));

		GameObject strip = Make("VerticalSliderB", anchor, typeof(SliderMainScript));
		strip.GetComponent<SliderMainScript>().isMute = true;
		strip.GetComponent<SliderMainScript>().Tex_mute_off = new Texture { name = "slider-button_off" };
		GameObject slider = Make("VerticalSliderB_slider", strip, typeof(UISlider));
		foreach (string part in new[] { "Background", "Foreground", "Thumb" })
			Make(part, slider, typeof(UISprite));

		GameObject button = Make("VerticalSliderB_button", strip, typeof(UITexture), typeof(AudioSource), typeof(BoxCollider), typeof(ButtonEngine), typeof(SliderButtonScript));
		button.GetComponent<UITexture>().mainTexture = new Texture { name = "slider-button_on" };
		// The button's source gets no clip yet, but is set to loop and not to play on its own.
		Source(button, null, true);
		ButtonEngine engine = button.GetComponent<ButtonEngine>();
		engine.chanelNumber = i;
		// Fills ButtonEngine's public fields l1 to l30 by name from loops[0] to loops[29]. A
		// missing field makes GetField return null, so SetValue then throws, and a shorter array
		// throws IndexOutOfRangeException.
		for (int l = 0; l < 30; l++)
			typeof(ButtonEngine).GetField("l" + (l + 1)).SetValue(engine, loops[l]);
		GameObject labels = Make("InvisibleLabels", button, typeof(UIWidget));
		labels.GetComponent<UIWidget>().alpha = 0f;
		// LabelPr and LabelSt are made twice, once under the hidden InvisibleLabels and once
		// directly under the button.
		foreach (GameObject parent in new[] { labels, button })
		{
			Make("LabelPr", parent, typeof(UILabel)).GetComponent<UILabel>().text = "BASS 1";
			Make("LabelSt", parent, typeof(UILabel)).GetComponent<UILabel>().text = "DNB";
		}
		foreach (string knob in new[] { "Pan", "Pitch" })
		{
			// Pan and Pitch start centred at 0.5, with their dial sweeping from 135 degrees at 0
			// to -135 degrees at 1.
			UIFader fader = Make(knob, button, typeof(BoxCollider), typeof(UIFader)).GetComponent<UIFader>();
			fader.value = 0.5f;
			fader.angleAt0 = 135f;
			fader.angleAt1 = -135f;
		}
		// Clicking an arrow sends NextLoop or PreviousLoop to the button's object through
		// UIButtonMessage.
		Arrow("arrow_right", button, "NextLoop");
		Arrow("arrow_left", button, "PreviousLoop");
		Meter(Make("Visualizer", button, typeof(MiniVisualizer)));
	}

	// the skin button, its targets and its sprites
	static void Skins ()
	{
		// Pairs of object name and sprite name, read two at a time; Dot2 and Dot3 share one
		// sprite.
		string[] backs = { "Back", "bg_classic", "BlackSkin", "bg_black", "DarkSkin", "bg_dark", "WhiteSkin", "bg_white", "Dot1", "point", "Dot2", "Whire_lamp_off@2x", "Dot3", "Whire_lamp_off@2x", "SkinPreset", "Skin_btn_classic@2x" };
		for (int i = 0; i < backs.Length; i += 2)
			Make(backs[i], null, typeof(UISprite)).GetComponent<UISprite>().spriteName = backs[i + 1];
		GameObject button = Make("SkinButton", null, typeof(UISprite), typeof(BoxCollider), typeof(change_skins));
		button.GetComponent<UISprite>().spriteName = "Skin_btn_classic@2x";
		change_skins skins = button.GetComponent<change_skins>();
		// Every public Sprite field of change_skins gets a Sprite named after that field.
		foreach (var field in typeof(change_skins).GetFields())
			if (field.FieldType == typeof(Sprite))
				field.SetValue(skins, new Sprite { name = field.Name });
		string[] numbers = { "ONE", "TWO", "THREE", "FOUR", "FIVE" };
		// Pairs of a field prefix and a path under Line Anchor{n}, where the field name adds the
		// number word: for i = 0, sliderBGONE gets Line
		// Anchor1/VerticalSliderB/VerticalSliderB_slider/Background and sONE gets Line
		// Anchor1/Solo1. A missing field throws, and a missing path stores null.
		string[] parts = { "sliderBG", "VerticalSliderB/VerticalSliderB_slider/Background", "sliderFG", "VerticalSliderB/VerticalSliderB_slider/Foreground",
			"sliderTB", "VerticalSliderB/VerticalSliderB_slider/Thumb", "s", "Solo{0}", "m", "Mute{0}", "power", "Power{0}", "window", "Window{0}" };
		for (int i = 0; i < numbers.Length; i++)
			for (int p = 0; p < parts.Length; p += 2)
				typeof(change_skins).GetField(parts[p] + numbers[i]).SetValue(skins, Host.Find(string.Format("Line Anchor{0}/" + parts[p + 1], i + 1)));
		// These objects were made at the top of this method, so finding them by name resolves
		// them.
		skins.back = GameObject.Find("Back");
		skins.blackSkin = GameObject.Find("BlackSkin");
		skins.darkSkin = GameObject.Find("DarkSkin");
		skins.whiteSkin = GameObject.Find("WhiteSkin");
		skins.dot1 = GameObject.Find("Dot1");
		skins.dot2 = GameObject.Find("Dot2");
		skins.dot3 = GameObject.Find("Dot3");
		skins.preset = GameObject.Find("SkinPreset");
	}

	static GameObject Make (string name, GameObject parent, params Type[] components)
	{
		// The constructor adds the listed components in order, and only afterwards is the parent
		// set, so the components are added while the object has no parent.
		GameObject go = new GameObject(name, components);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static void Source (GameObject go, AudioClip clip, bool loop)
	{
		// Needs an AudioSource on go; otherwise go.audio is null and this throws.
		go.audio.clip = clip;
		go.audio.loop = loop;
		go.audio.playOnAwake = false;
	}

	// panels start full size, their tweens disabled until the overview plays them
	static void Tweens (GameObject go)
	{
		// Tweens target a third of full scale.
		go.GetComponent<TweenScale>().to = new Vector3(0.33f, 0.33f, 1f);
		go.GetComponent<TweenScale>().enabled = false;
		go.GetComponent<TweenPosition>().enabled = false;
	}

	/// <summary>
	/// go must carry a UISprite and a ButtonPressScript, or a type derived from it; the sprite
	/// starts as the disabled one.
	/// </summary>
	static void Toggle (GameObject go, string sprite)
	{
		go.GetComponent<UISprite>().spriteName = sprite + "_disabled";
		go.GetComponent<ButtonPressScript>().ActiveSprite = new Sprite { name = sprite + "_selected" };
		go.GetComponent<ButtonPressScript>().DiactiveSprite = new Sprite { name = sprite + "_disabled" };
	}

	static void Arrow (string name, GameObject button, string function)
	{
		UIButtonMessage message = Make(name, button, typeof(UISprite), typeof(BoxCollider), typeof(UIButtonMessage)).GetComponent<UIButtonMessage>();
		message.target = button;
		message.functionName = function;
	}

	static void Meter (GameObject visualizer)
	{
		Make("Up", visualizer, typeof(UISprite));
		Make("Down", visualizer, typeof(UISprite));
	}

	static void Cable (string name, string sprite, int code)
	{
		GameObject cable = Make(name, null, typeof(UISprite));
		cable.GetComponent<UISprite>().spriteName = sprite;
		cable.GetComponent<UISprite>().alpha = 0f;
		Make("Plug", cable, typeof(UISprite), typeof(BoxCollider), typeof(EnterCabel)).GetComponent<EnterCabel>().cabelCode = code;
	}

	static float Semitones (int n)
	{
		// Gives 2 to the power n / 12, so 0 gives 1, 12 gives 2 and 24 gives 4.
		return (float)Math.Pow(2.0, n / 12.0);
	}

	// a short tone, a quarter of a second, as every clip of the scenes is
	static AudioClip Tone (string name, float frequency)
	{
		// rate / 4 samples at rate samples a second make a quarter-second mono clip, for example
		// 12000 samples at 48000 Hz, filled with a sine at half amplitude.
		int rate = AudioSettings.outputSampleRate;
		AudioClip clip = AudioClip.Create(name, rate / 4, 1, rate, false, false);
		float[] data = new float[clip.samples];
		for (int i = 0; i < data.Length; i++)
			data[i] = 0.5f * (float)Math.Sin(2 * Math.PI * frequency * i / rate);
		clip.SetData(data, 0);
		return clip;
	}
}

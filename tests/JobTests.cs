// One short test a job of the music toy, through the scenes the example builds.
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class JobTests
{
	[Fact]
	public void StartButtonDimsAndLoadsScene1 ()
	{
		Load("Start");
		UITexture button = Get<UITexture>("StartButton");
		Run("press StartButton");
		Assert.Equal(0.3f, button.alpha);
		Assert.Equal("Scene1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Panel"));
	}

	[Fact]
	public void EscapeQuits ()
	{
		Load("Start");
		Player.quitRequested = false;
		Run("key Escape");
		Assert.True(Player.quitRequested);
		Player.quitRequested = false;
	}

	[Fact]
	public void PowerButtonPlaysAndStopsTheLoop ()
	{
		Load();
		Run("press " + B(1));
		Assert.True(Audio(B(1)).isPlaying);
		Assert.Equal("loop1_1", Audio(B(1)).clip.name);
		Assert.Equal(1f, Alpha(B(1, "/InvisibleLabels")));
		Run("press " + B(1));
		Assert.False(Audio(B(1)).isPlaying);
		Assert.Equal(0f, Alpha(B(1, "/InvisibleLabels")));
	}

	[Fact]
	public void ArrowsPickTheLoop ()
	{
		Load();
		Run("press " + B(2, "/arrow_right"));
		Assert.Equal("loop1_2", Audio(B(2)).clip.name);
		Assert.Equal("BASS 2", Get<UILabel>(B(2, "/InvisibleLabels/LabelPr")).text);
		Assert.Equal("DNB", Get<UILabel>(B(2, "/InvisibleLabels/LabelSt")).text);
		Run("press " + B(2, "/arrow_left"));
		Assert.Equal(1, Channel(2).loopNumber);
		Assert.Equal("loop1_1", Audio(B(2)).clip.name);
	}

	[Fact]
	public void ChannelVolumeIsSliderTimesMaster ()
	{
		Load();
		Run("slide 0.5 " + Slider(1), "slide 0.4 MasterVolume");
		Assert.Equal(0.2, Audio(B(1)).volume, 5);
	}

	[Fact]
	public void MuteSilencesTheChannel ()
	{
		Load();
		Run("press Line Anchor1/Mute1");
		Assert.Equal("btn_mx-mute_selected", Sprite("Line Anchor1/Mute1"));
		Assert.Equal(0f, Audio(B(1)).volume);
		Run("press Line Anchor1/Mute1");
		Assert.Equal("btn_mx-mute_disabled", Sprite("Line Anchor1/Mute1"));
		Assert.Equal(1f, Audio(B(1)).volume);
	}

	[Fact]
	public void SoloSilencesTheOthers ()
	{
		Load();
		Run("press Line Anchor2/Solo2", "wait 1");
		Assert.Equal(new[] { 0f, 1f, 0f, 0f, 0f }, Enumerable.Range(1, 5).Select(i => Audio(B(i)).volume));
		Run("press Line Anchor2/Solo2", "wait 1");
		Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(1f, Audio(B(i)).volume));
	}

	[Fact]
	public void KnobsSetPanAndPitch ()
	{
		Load();
		Run("drag 40 " + B(1, "/Pan"), "drag -40 " + B(1, "/Pitch"));
		Assert.Equal(0.7, Get<UIFader>(B(1, "/Pan")).value, 5);
		Assert.Equal(135 - 0.7 * 270, Host.Find(B(1, "/Pan")).transform.localRotation.eulerAngles.z, 3);
		Assert.Equal(0.4, Audio(B(1)).pan, 5);
		Assert.Equal(0.8, Audio(B(1)).pitch, 5);
	}

	[Fact]
	public void SamplePackSwapsEveryChannel ()
	{
		Load();
		Run("press " + B(1));
		for (int i = 0; i < 10; i++)
			Run("press " + B(2, "/arrow_right"));
		Run("press SamplePack");
		Assert.Equal("loop2_1", Audio(B(1)).clip.name);
		Assert.True(Audio(B(1)).isPlaying);
		Assert.Equal("CYM 1", Get<UILabel>(B(2, "/InvisibleLabels/LabelPr")).text);
		Assert.Equal("HIP_HOP", Get<UILabel>(B(2, "/InvisibleLabels/LabelSt")).text);
		Run("press " + B(2));
		Assert.Equal("loop2_11", Audio(B(2)).clip.name);
		Run("press " + B(2), "press SamplePack", "press " + B(2));
		Assert.Equal("loop1_1", Audio(B(1)).clip.name);
		Assert.Equal("loop1_11", Audio(B(2)).clip.name);
		Assert.True(Audio(B(2)).isPlaying);
		Assert.Equal("DUBS", Get<UILabel>(B(2, "/InvisibleLabels/LabelSt")).text);
	}

	[Fact]
	public void SliderHelperMapsAndMutes ()
	{
		Load();
		Run("slide 0.5 " + Slider(1));
		Assert.Equal(0.25f, Get<SliderMainScript>("Line Anchor1/VerticalSliderB").Value);
		Run("press " + B(1));
		Assert.Equal(0f, Get<SliderMainScript>("Line Anchor1/VerticalSliderB").Value);
		Assert.Equal("slider-button_off", Get<UITexture>(B(1)).mainTexture.name);
		Run("press " + B(1));
		Assert.Equal("slider-button_on", Get<UITexture>(B(1)).mainTexture.name);
	}

	[Fact]
	public void MetersRiseWithTheLouderLoop ()
	{
		Load();
		Run("slide 0.3 " + Slider(2), "press " + B(1), "press " + B(2), "wait 10");
		float loud = Get<UISprite>(B(1, "/Visualizer/Up")).topAnchor.relative;
		float soft = Get<UISprite>(B(2, "/Visualizer/Up")).topAnchor.relative;
		Assert.True(soft > 0 && loud > soft, loud + " " + soft);
		Assert.True(Get<UISprite>(B(3, "/Visualizer/Up")).topAnchor.relative <= 0);
	}

	[Fact]
	public void FXPanelOpensAndCloses ()
	{
		Load();
		Run("press FXOpen");
		Assert.Equal(new[] { 1f, 1f, 0.7f }, new[] { Alpha("PanelFX"), Alpha("PanelFXButtonBack"), Alpha("Shadow") });
		Run("press FXClose");
		Assert.Equal(new[] { 0f, 0f, 0f }, new[] { Alpha("PanelFX"), Alpha("PanelFXButtonBack"), Alpha("Shadow") });
	}

	[Fact]
	public void OverviewTweensThePanels ()
	{
		Load();
		GameObject button = GameObject.Find("ButtonToAllElements");
		Player.Frame(Host.FrameTime, () => button.SendMessage("OnPress", true));
		Assert.Equal("btn_mx-sw-all_pressed", Sprite("ButtonToAllElements"));
		Run("press ButtonToAllElements", "wait 60");
		Assert.Equal("(0, -100, 0)", GameObject.Find("Panel").transform.localPosition.ToString());
		Assert.Equal(new Vector3(1024 / 3f, -100, 0).ToString(), GameObject.Find("PianoBackground").transform.localPosition.ToString());
		Assert.Equal(new Vector3(-1024 / 3f, -80, 0).ToString(), GameObject.Find("PanelDM").transform.localPosition.ToString());
		Assert.Equal(0.33, GameObject.Find("PanelDM").transform.localScale.x, 4);
		Assert.All(new[] { "PianoBackground", "PanelDM", "CableToSeq", "CableToPiano", "MixerPanelCollider", "PianoPanelCollider", "DMCollider" },
			name => Assert.Equal(1f, Alpha(name)));
	}

	[Fact]
	public void PanelColliderGoesBackToOnePanel ()
	{
		Load();
		Run("press ButtonToAllElements", "wait 60", "press PianoPanelCollider");
		Assert.Equal(2, GLOBAL_VARIABLES.sceneCode);
		Assert.Equal(0f, Get<UIPanel>("Panel").alpha);
		Assert.All(new[] { "PanelDM", "CableToSeq", "MixerPanelCollider", "PianoPanelCollider", "DMCollider" }, name => Assert.Equal(0f, Alpha(name)));
		Run("wait 60");
		Assert.Equal("(0, 0, 0)", GameObject.Find("PianoBackground").transform.localPosition.ToString());
		Assert.Equal(1f, GameObject.Find("Panel").transform.localScale.x);
	}

	[Fact]
	public void ArrowsShowThePanelsInTurn ()
	{
		Load();
		Run("press ToPiano");
		Assert.Equal(1f, Get<UIPanel>("Panel").alpha);
		Assert.Equal(2, GoToPianoScene.sceneNumber);
		Run("press ToPiano");
		Assert.Equal(new[] { 0f, 1f }, new[] { Get<UIPanel>("Panel").alpha, Alpha("PianoBackground") });
		Run("press ToPiano");
		Assert.Equal(new[] { 0f, 1f }, new[] { Alpha("PianoBackground"), Get<UITexture>("PanelDM").alpha });
		Assert.Equal(1, GoToPianoScene.sceneNumber);
	}

	[Fact]
	public void CablePlugsChannel4 ()
	{
		Load();
		Run("press " + B(4), "press CableToSeq/Plug");
		Assert.Equal("seq-on", Sprite("CableToSeq"));
		Assert.Equal("SEQ INP", Get<UILabel>(B(4, "/LabelPr")).text + " " + Get<UILabel>(B(4, "/LabelSt")).text);
		Assert.Equal(0.921568f, Get<UILabel>(B(4, "/LabelSt")).color.r);
		Assert.False(Audio(B(4)).isPlaying);
		Assert.Equal(B(4) + " takes no press", Run("press " + B(4)));
		Run("press CableToSeq/Plug");
		Assert.Equal("seq-off", Sprite("CableToSeq"));
		Assert.Equal("BASS 1 DNB", Get<UILabel>(B(4, "/LabelPr")).text + " " + Get<UILabel>(B(4, "/LabelSt")).text);
		Assert.Equal(1f, Get<UILabel>(B(4, "/LabelPr")).color.g);
		Run("press " + B(4));
		Assert.True(Audio(B(4)).isPlaying);
	}

	[Fact]
	public void DMFollowsChannel4 ()
	{
		Load();
		Run("press CableToSeq/Plug", "slide 0.5 " + Slider(4), "drag 40 " + B(4, "/Pan"), "drag 20 " + B(4, "/Pitch"));
		AudioSource[] clones = Enumerable.Range(1, 8).SelectMany(l => GameObject.Find("Line" + l).GetComponent<Linescr>().Obj_clone).Select(g => g.audio).ToArray();
		Assert.All(clones, s => Assert.Equal("0.5 0.4 1.1", s.volume + " " + s.pan.ToString("0.##") + " " + s.pitch.ToString("0.##")));
		Run("press Line Anchor4/Mute4", "wait 1");
		Assert.All(clones, s => Assert.Equal(0f, s.volume));
	}

	[Fact]
	public void PianoFollowsChannel5 ()
	{
		Load();
		Run("press CableToPiano/Plug", "slide 0.5 " + Slider(5), "drag -40 " + B(5, "/Pan"), "drag 20 " + B(5, "/Pitch"));
		Assert.Equal("piano-on", Sprite("CableToPiano"));
		Assert.All(GameObject.FindGameObjectsWithTag("k"), k => Assert.Equal("0.5 -0.4 1.1", k.audio.volume + " " + k.audio.pan.ToString("0.##") + " " + k.audio.pitch.ToString("0.##")));
	}

	[Fact]
	public void PresetButtonsSwitchThePiano ()
	{
		Load();
		Run("press PresetNext");
		Assert.Equal("2", Get<UILabel>("PresetLabel").text);
		Assert.All(GameObject.FindGameObjectsWithTag("k"), k => Assert.Same(k.GetComponent<PianoPresetBank>().preset1, k.audio.clip));
		Run("press PresetPrev");
		Assert.Equal("1", Get<UILabel>("PresetLabel").text);
		Assert.All(GameObject.FindGameObjectsWithTag("k"), k => Assert.Same(k.GetComponent<PianoPresetBank>().preset2, k.audio.clip));
	}

	[Fact]
	public void DMMixerSumsThePlayingClones ()
	{
		Load();
		Run("wait 5");
		Mixer mixer = Get<Mixer>("MixerForSeq");
		Assert.True(mixer.vl > 0 && mixer.vr > 0);
		Run("press CableToSeq/Plug", "slide 0 " + Slider(4), "wait 2");
		Assert.Equal(0f, mixer.vl);
		Assert.Equal(0f, mixer.vr);
		// the channel buffers hold the speaker mode's channels: 6 for 5.1
		try
		{
			AudioSettings.speakerMode = AudioSpeakerMode.Mode5point1;
			Load();
			Assert.Equal(6 * Mixer.buffer_length, Get<Mixer>("MixerForSeq").channels_data[0].Length);
		}
		finally
		{
			AudioSettings.speakerMode = AudioSpeakerMode.Stereo;
		}
	}

	[Fact]
	public void DMKeysSpreadAcrossThePanel ()
	{
		Load();
		float[] x = Enumerable.Range(1, 16).Select(k => GameObject.Find("Key" + k).transform.localPosition.x).ToArray();
		Assert.Equal(-450 + 30, x[0], 3);
		Assert.All(Enumerable.Range(1, 15), k => Assert.Equal(900 / 17.0, x[k] - x[k - 1], 3));
	}

	[Fact]
	public void DMStartsLine1 ()
	{
		Load();
		Assert.All(GameObject.Find("Line1").GetComponent<Linescr>().Obj_clone, g => Assert.True(g.audio.isPlaying));
		Assert.All(Enumerable.Range(2, 7).SelectMany(l => GameObject.Find("Line" + l).GetComponent<Linescr>().Obj_clone), g => Assert.False(g.audio.isPlaying));
		Assert.Equal(1, PresetNumberSave.choosedPreset);
	}

	[Fact]
	public void NotesTakeThePointerAndTheTimeBetween ()
	{
		Load();
		Run("mouse 612 484", "note", "wait 30", "note");
		DinamicObjectStart first = Get<DinamicObjectStart>("Note1");
		Assert.Equal(100 / 384.0, first.transform.position.x, 5);
		Assert.Equal(100 / 384.0, first.transform.position.y, 5);
		Assert.Equal(new Color(1, 1, 1, 1), first.GetComponent<UISprite>().color);
		Assert.Equal(0f, first.lenghtNote);
		Assert.Equal(31 / 60.0, Get<DinamicObjectStart>("Note2").lenghtNote, 3);
	}

	[Fact]
	public void HeaderIsAsWideAsTheBackground ()
	{
		Load();
		Assert.Equal(1024, Get<UISprite>("Header").width);
	}

	[Fact]
	public void SkinsCycleAndKeepPressedButtons ()
	{
		Load();
		Run("press Line Anchor2/Solo2", "press SkinButton");
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal(new[] { "bg_dark", "Dark_sliderBG1", "Dark_s1pushed", "Dark_s1", "point" },
			new[] { Sprite("Back"), Sprite(Slider(3) + "/Background"), Sprite("Line Anchor2/Solo2"), Sprite("Line Anchor1/Solo1"), Sprite("Dot2") });
		Run("press Line Anchor3/Power3", "press SkinButton");
		Assert.Equal(new[] { "bg_white", "White_window1", "White_power1pushed", "White_m1", "Skin_btn_white@2x" },
			new[] { Sprite("Back"), Sprite("Line Anchor5/Window5"), Sprite("Line Anchor3/Power3"), Sprite("Line Anchor4/Mute4"), Sprite("SkinPreset") });
		Run("press SkinButton");
		Assert.Equal(new[] { "bg_black", "Black_sliderTB1", "Black_s1pushed", "point", "Skin_btn_classic@2x" },
			new[] { Sprite("Back"), Sprite(Slider(1) + "/Thumb"), Sprite("Line Anchor2/Solo2"), Sprite("Dot1"), Sprite("SkinButton") });
	}

	[Fact]
	public void SkinnedPowerButtonSwitchesItsChannel ()
	{
		Load();
		Run("press Line Anchor3/Power3");
		Assert.Equal("btn_mx-power_selected", Sprite("Line Anchor3/Power3"));
		Assert.True(Channel(3).chanelActive && Audio(B(3)).isPlaying);
		Run("press Line Anchor3/Power3");
		Assert.Equal("btn_mx-power_disabled", Sprite("Line Anchor3/Power3"));
		Assert.False(Channel(3).chanelActive || Audio(B(3)).isPlaying);
	}
}

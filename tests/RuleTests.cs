// The rules, branches and error paths that the jobs rest on, grouped by script.
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class ButtonEngineRules
{
	[Fact]
	public void LoopWrapsAtBothEnds ()
	{
		Load();
		Run("press " + B(1, "/arrow_left"));
		Assert.Equal("loop1_30", Audio(B(1)).clip.name);
		Assert.Equal("SYNTH 5 TRAP", Get<UILabel>(B(1, "/InvisibleLabels/LabelPr")).text + " " + Get<UILabel>(B(1, "/InvisibleLabels/LabelSt")).text);
		Run("press " + B(1, "/arrow_right"));
		Assert.Equal(1, Channel(1).loopNumber);
	}

	[Fact]
	public void TwoSolosThenOneReleased ()
	{
		Load();
		Run("press Line Anchor2/Solo2", "press Line Anchor3/Solo3", "wait 1");
		Assert.Equal(new[] { 0f, 1f, 1f, 0f, 0f }, Enumerable.Range(1, 5).Select(i => Audio(B(i)).volume));
		Run("press Line Anchor2/Solo2", "wait 1");
		Assert.Equal(new[] { 0f, 0f, 1f, 0f, 0f }, Enumerable.Range(1, 5).Select(i => Audio(B(i)).volume));
	}

	[Fact]
	public void MuteHoldsUnderSolo ()
	{
		Load();
		Run("press Line Anchor2/Mute2", "press Line Anchor2/Solo2", "wait 1");
		Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(0f, Audio(B(i)).volume));
		Run("press Line Anchor2/Mute2", "wait 1");
		Assert.Equal(1f, Audio(B(2)).volume);
		Assert.Equal(0f, Audio(B(1)).volume);
	}

	[Fact]
	public void SoloElsewhereSilencesTheDM ()
	{
		Load();
		Run("press CableToSeq/Plug", "press Line Anchor1/Solo1", "wait 1");
		Assert.Equal(0f, GameObject.Find("Line1_note1").audio.volume);
	}
}

public class KnobRules
{
	[Fact]
	public void KnobClampsAtZeroAndOne ()
	{
		Load();
		Run("drag 400 " + B(1, "/Pitch"));
		Assert.Equal(1f, Get<UIFader>(B(1, "/Pitch")).value);
		Assert.Equal(1.5f, Audio(B(1)).pitch);
		Run("drag -400 " + B(1, "/Pan"));
		Assert.Equal(0f, Get<UIFader>(B(1, "/Pan")).value);
		Assert.Equal(-1f, Audio(B(1)).pan);
	}
}

public class CableRules
{
	[Fact]
	public void PluggedChannelTakesNoPresses ()
	{
		Load();
		Run("press " + B(5), "press CableToPiano/Plug");
		Assert.False(Channel(5).chanelActive);
		Assert.Equal("PIANO", Get<UILabel>(B(5, "/LabelPr")).text);
		Assert.Equal(B(5, "/arrow_right") + " takes no press", Run("press " + B(5, "/arrow_right")));
		Assert.Equal(B(5, "/arrow_left") + " takes no press", Run("press " + B(5, "/arrow_left")));
		Assert.Equal(1, Channel(5).loopNumber);
		Run("press CableToPiano/Plug", "press " + B(5, "/arrow_right"));
		Assert.Equal("piano-off", Sprite("CableToPiano"));
		Assert.Equal(2, Channel(5).loopNumber);
	}
}

public class SliderRules
{
	[Fact]
	public void MuteIgnoredWhileSliderAtZero ()
	{
		Load();
		Run("slide 0 " + Slider(1), "press " + B(1));
		Assert.False(Get<SliderButtonScript>(B(1)).isMuteStat_sv);
		Assert.Equal("slider-button_off", Get<UITexture>(B(1)).mainTexture.name);
		Run("slide 0.5 " + Slider(1));
		Assert.Equal("slider-button_on", Get<UITexture>(B(1)).mainTexture.name);
		Assert.Equal(0.25f, Get<SliderMainScript>("Line Anchor1/VerticalSliderB").Value);
	}

	[Fact]
	public void OtherSliderMapsPiecewiseAndButtonResets ()
	{
		Scenes.Register();
		Player.Load("Scene1");
		SliderMainScript strip = Get<SliderMainScript>("Line Anchor1/VerticalSliderB");
		strip.isMute = false;
		strip.V_other_midle = 0.2f;
		Run("slide 0.25 " + Slider(1));
		Assert.Equal(-0.4, strip.Value, 5);
		Run("slide 0.75 " + Slider(1));
		Assert.Equal(0.6, strip.Value, 5);
		Run("press " + B(1));
		Assert.Equal(0.5f, Get<UISlider>(Slider(1)).value);
	}
}

public class PresetRules
{
	[Fact]
	public void PresetButtonsWrapBothWays ()
	{
		Load();
		Run("press PresetPrev");
		Assert.Equal("6", Get<UILabel>("PresetLabel").text);
		Run("press PresetNext", "press PresetNext", "press PresetNext");
		Assert.Equal("3", Get<UILabel>("PresetLabel").text);
		Assert.All(GameObject.FindGameObjectsWithTag("k"), k => Assert.Same(k.GetComponent<PianoPresetBank>().preset3, k.audio.clip));
	}
}

public class PanelRules
{
	[Fact]
	public void MixerArrowWrapsFromOneToThree ()
	{
		Load();
		Run("press ToMixer");
		Assert.Equal(3, GoToPianoScene.sceneNumber);
		Assert.Equal(new[] { 0f, 0f, 1f }, new[] { Get<UITexture>("Panel").alpha, Get<UITexture>("MainBack").alpha, Get<UITexture>("PanelDM").alpha });
		Run("press ToMixer", "press ToMixer", "press ToPiano");
		Assert.Equal(2, GoToPianoScene.sceneNumber);
	}

	[Fact]
	public void EachColliderKeepsItsOwnPanel ()
	{
		Load();
		Run("press ButtonToAllElements", "wait 60", "press MixerPanelCollider");
		Assert.Equal(new[] { 1f, 0f, 0f }, new[] { Get<UIPanel>("Panel").alpha, Alpha("PianoBackground"), Alpha("PanelDM") });
		Run("press ButtonToAllElements", "wait 60", "press DMCollider");
		Assert.Equal(new[] { 0f, 0f, 1f }, new[] { Get<UIPanel>("Panel").alpha, Alpha("PianoBackground"), Alpha("PanelDM") });
		Assert.Equal(3, GLOBAL_VARIABLES.sceneCode);
	}
}

public class MixerRules
{
	[Fact]
	public void MuteSilencesTheDMMixer ()
	{
		Load();
		Mixer mixer = Get<Mixer>("MixerForSeq");
		mixer.mute = true;
		Run("wait 1");
		Assert.Equal(0f, mixer.vl);
		mixer.mute = false;
		Run("wait 1");
		Assert.True(mixer.vl > 0);
	}
}

public class MeterRules
{
	[Fact]
	public void MeterFallsAfterItsChannelStops ()
	{
		Load();
		Run("press " + B(1), "wait 10", "press " + B(1));
		UISprite up = Get<UISprite>(B(1, "/Visualizer/Up"));
		float top = up.topAnchor.relative;
		Run("wait 5");
		Assert.Equal(top - 0.1, up.topAnchor.relative, 4);
		Run("wait 60");
		Assert.True(up.topAnchor.relative <= 0 && up.alpha < 0.8f);
	}
}

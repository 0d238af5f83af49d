/*
 * While the sequencer cable is connected, routes every object in each Linescr Obj_clone array of
 * Line1 to Line8 through mixer channel 4. Each frame, their volume, pan and pitch are copied from
 * that channel's slider and faders. Volume is the slider value times master volume, or 0 when
 * channel 4 reports no sound because of mute or solo. The pan and pitch mappings match those in
 * ButtonEngine.
 */
using UnityEngine;

public class ConnectDMToMixer : MonoBehaviour
{

	void Start () {
	
	}

	void Update () {

        if (GLOBAL_VARIABLES.cabelSeqOn == true)
        {
            for (int i=1; i<=8; i++)
            {
                GameObject[] g = GameObject.Find("Line"+i).GetComponent<Linescr>().Obj_clone;
                
                for (int j = 0; j < g.Length; j++)
                {
                    if (GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound == true)
                        g[j].audio.volume = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
                    else
                        g[j].audio.volume = 0;

                    g[j].audio.pan = setPan(GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value);
                    g[j].audio.pitch = setPitch(GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value);
                }
            }
        }
	}

    private float setPan(float pn)
    {
        return 2 * (pn - 0.5f);
    }

    private float setPitch(float pch)
    {
        return pch + 0.5f;
    }
}

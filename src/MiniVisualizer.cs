using UnityEngine;

/// <summary>
/// Level meter: raises the Up sprite's top anchor to the parent audio's spectrum energy and lets it
/// fall back each frame.
/// </summary>
public class MiniVisualizer : MonoBehaviour 
{

	GameObject Obj_up;
	GameObject Obj_down;

	private int numSamples = 64;
	private float[] numberleft = new float[64];
	private float[] numberright = new float[64];

	private float vl;
	private float vr;

	private float out_volumeLeft;
	private float out_volumeRight;

	private float alpha = 0.5f;

	// Определяет воспроизведения визуализатора в начале сцены, true - воспроизводит, false - не воспроизводит. 
	// Необходимо установить false, для сцен, которые не требуют воспроизведения начальной прорисовки визуализатора. 
	public bool visualXOn;
	public float V_ran;


	void Awake () 
	{
		Obj_down = transform.FindChild("Down").gameObject;
		Obj_up = transform.FindChild("Up").gameObject;
		Obj_up.GetComponent<UISprite>().alpha=0;

		visualXOn=false;
	}

	void Update () 
	{
		float a=0;

		// At zero volume the spectrum is skipped and a stays 0, so the bar only falls.
		if(transform.parent.audio.volume!=0)
		{
		numberleft = transform.parent.audio.GetSpectrumData(numSamples, 0, FFTWindow.BlackmanHarris);
		numberright = transform.parent.audio.GetSpectrumData(numSamples, 1, FFTWindow.BlackmanHarris);

		for (int i = 0; i < numSamples; i++)
		{
			// Считаем сумму левой и правой части эквалайзера
			a += (numberleft[i]+ numberright[i])*transform.parent.audio.volume;
		}
		}
		// Averages the two channel totals, clamped to 1 below. For example, totals of 0.6 and 0.8
		// give 0.7.
		a = a/2;
		
		if (a > 1)
		{
			a = 1;
		}

		if (V_ran <= 0) 
		{
			if(Obj_up.GetComponent<UISprite>().alpha>0)
				Obj_up.GetComponent<UISprite>().alpha -=0.03f;
		} 
		else 
		{
			Obj_up.GetComponent<UISprite>().alpha = 0.8f;
		}
		
		// Rises at once to a new peak and falls otherwise. The fall is 0.02 per frame, or 15% of
		// the value per frame for VisualizerX while the piano cable is in (0.5 becomes 0.425).
		if(V_ran < a)
		{
			V_ran = a;
		}
		else if (gameObject != GameObject.Find("VisualizerX"))
		{
			V_ran -= 0.02f;
		}
		else if(GLOBAL_VARIABLES.cabelPianoOn==true)
		{
			V_ran -= 0.15f*V_ran;	// Скорость падения свитка эквалайзера. 0-1(1 - макс. скорость)
		}
		else
		{
			V_ran -= 0.02f;	// Скорость падения свитка эквалайзера. 0-1(1 - макс. скорость)
		}
		
		if(V_ran >= 1)
		{
			V_ran = 1;
		}

		// V_ran is clamped only at 1. The linear fall can take it below 0, and that is what starts
		// the Up sprite fading above.
		Obj_up.GetComponent<UISprite>().topAnchor.relative = V_ran; 
	}
}

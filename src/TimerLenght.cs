using UnityEngine;

public class TimerLenght : MonoBehaviour 
{
    public static float timeToNextNote;
    public static bool startTimer;

	// Use this for initialization
	void Start () 
    {
		Init();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Counts while startTimer is set. Once it is cleared, Init zeroes the time every frame.
        if (startTimer)
            timeToNextNote += Time.deltaTime;
        else
            Init();
	}

    void Init()
    {
        timeToNextNote=0f;
        startTimer=false;
    }
}

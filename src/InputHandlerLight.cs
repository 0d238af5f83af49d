/*
 * Checks Escape every frame and quits the application while it is held down.
 */
using UnityEngine;

public class InputHandlerLight : MonoBehaviour {


    public KeyCode[] hotkeys;
    public GameObject[] keysTargets;

    void Start()
    {
      
    }

    void Update()
    {

        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();
    }

}

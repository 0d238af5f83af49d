/*
 * Places a newly created sprite at the current mouse position and makes it opaque white. It also
 * records the time elapsed since the previous note from TimerLenght and restarts that shared
 * timer.
 */
using UnityEngine;

public class DinamicObjectStart : MonoBehaviour
{
    
    private Vector3 MP;//position

    private float mouseCoordX;
    private float mouseCoordY;
    private float mouseCoordZ;

    private float timer;

    private UISprite parametres;

    //lines for determine sing
    GameObject LineTop;
    GameObject LineBottom;

    //Timer lenght
    public float lenghtNote;
    public bool singNotePet;

    /// <summary>
    /// COLOR
    /// </summary>
    private float negativeAlphaCoeff = 0.01f;
    public Color colorTemp;
    /// <summary>
    /// POSITION
    /// </summary>

    void Start()
    {
        mouseCoordX = Input.mousePosition.x;
        mouseCoordY = Input.mousePosition.y;
        mouseCoordZ = Input.mousePosition.z;
        // The raw mouse screen coordinates are converted through the NGUI camera, so the object
        // appears where the pointer is.
        MP = UICamera.mainCamera.ScreenToWorldPoint(new Vector3(mouseCoordX, mouseCoordY, mouseCoordZ));

        transform.position = MP;

        InitColor();

        parametres = GetComponent<UISprite>();

        parametres.color = colorTemp;
        singNotePet = true;
        timer = 0f;
        // Must be read before timeToNextNote is zeroed two lines below, otherwise lenghtNote would
        // always be 0.
        lenghtNote=TimerLenght.timeToNextNote;
        // Starting the timer again lets TimerLenght.Update accumulate time until the next note
        // copies it.
        TimerLenght.startTimer = true;
        TimerLenght.timeToNextNote=0;
    }

    void Update()
    {

    }

    void InitColor()
    {
        colorTemp.b = 1f;
        colorTemp.r = 1f;
        colorTemp.g = 1f;
        colorTemp.a = 1f;
    }

}

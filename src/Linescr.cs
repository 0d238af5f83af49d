using UnityEngine;

public class Linescr : MonoBehaviour
{
    //sound objects of this line
    public GameObject[] Obj_clone;
}

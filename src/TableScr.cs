/*
 * ModLine plays the clone sources of the given line and stops those of the other lines among Line1
 * to Line8; any other number stops them all.
 */
using UnityEngine;

public class TableScr : MonoBehaviour
{
    //start line "number", stop other lines
    public void ModLine(int number)
    {
        for (int i = 1; i <= 8; i++)
        {
            GameObject[] g = GameObject.Find("Line" + i).GetComponent<Linescr>().Obj_clone;

            for (int j = 0; j < g.Length; j++)
            {
                if (i == number)
                    g[j].audio.Play();
                else
                    g[j].audio.Stop();
            }
        }
    }
}

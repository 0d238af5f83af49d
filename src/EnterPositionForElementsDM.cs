/*
 * Lays out Key1 to Key16 in a row across the DMPanelBackground width when the scene starts.
 */
using UnityEngine;

public class EnterPositionForElementsDM : MonoBehaviour
{
	private GameObject anchorPanel;
	void Start ()
	{
		anchorPanel = GameObject.Find ("DMPanelBackground");
		float width = anchorPanel.GetComponent<UIWidget> ().width;

		// For example, a width of 1020 starts at -476 and steps by 60, placing Key16 at 424.
		float shiftX = width / 2 * (-1) + width / 30;//точка отсчета по X
		for (int i = 1; i <= 16; i++)	

		{
		    GameObject.Find ("Key" + i).transform.localPosition = new Vector3 (shiftX, -1, 0);
			shiftX += width / 17;		
		}

	}
	
	void Update () 
    {

	}

	void OnPress (bool pressed)
	{
		if (pressed)
		{
		}

	}
}

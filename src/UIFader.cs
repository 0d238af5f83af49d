using UnityEngine;
/// <summary>
/// Generic script for fader dials in 3D space
/// </summary>
[RequireComponent (typeof(Collider))]
public class UIFader : MonoBehaviour {
	private const float DRAG_SCALE = 0.005f;
	public float 	value; 			// 0-1
	public float  angleAt0;       // Angle at value 0
	public float  angleAt1;       // Angle at value 1
	
	void Start () {
		Update();
	}

	/// <summary>
	/// Rotate to reflect value
	/// </summary>
	void Update () {
		// Maps value linearly to the z angle between angleAt0 and angleAt1.
		Quaternion q = Quaternion.Euler(0, 0, angleAt0 + value * (angleAt1 - angleAt0));
		transform.localRotation = q;
	}
	/// <summary>
	/// Respond to drag events
	/// </summary>
	/// <param name="delta"></param>  
	void OnDrag (Vector2 delta)
	{
		// Drag length, signed by vertical direction, so 100 pixels up adds 0.5. A purely
		// horizontal drag raises the value because Mathf.Sign(0) is 1.
		value += delta.magnitude * DRAG_SCALE * Mathf.Sign(delta.y);
		if (value > 1)	value = 1;
		if (value < 0)  value = 0;
	}
}

/*
 * Declares a no-argument callback type, plus global and per-item lock states.
 */
using UnityEngine;


public delegate void LoadDelegate();


public enum SGlobalMode {
	Unknown,
	Unlocked,
	Locked,
}


public enum SItemMode {
	Unknown,
	Unlocked,
	Locked,
}

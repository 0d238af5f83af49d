/*
 * Declares a parameterless, void-returning callback type for event handlers.
 */
using UnityEngine;

namespace CustomCode
{
	public delegate void EmptyEventHandler ();
}

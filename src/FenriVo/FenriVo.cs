/*
 * Declares a parameterless, void-returning delegate type within this namespace.
 */
using MiniJSON;

namespace FenriVo
{
	public delegate void EmptyEventHandler ();
}

// Stand-in for MiniJSON: the namespace that src/FenriVo/FenriVo.cs imports; nothing in it is called.
namespace MiniJSON
{
}

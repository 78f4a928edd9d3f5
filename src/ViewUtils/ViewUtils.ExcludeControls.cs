// 001: the container control classes skipped when views are walked, which the ViewUtils unit fills and declares nowhere.
namespace ViewUtils
{
	partial struct g
	{
		internal static Borland.Delphi.__na21253d601aa31a4612b438b[] ExcludeControls;
	}
}

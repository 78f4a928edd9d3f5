/*
 * Declares an empty sealed class in this namespace; it has no fields, constants or methods.
 */
namespace DrawVectorImageUnit.Units {
	using SysUtils = Borland.Delphi.SysUtils;
	using MvUtilsUnit.Units;
	using Types = Borland.Vcl.Types;
	using Graphics = Borland.Vcl.Graphics;
	using Borland.Delphi.Types;
	using Borland.Delphi.Windows;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	public sealed class DrawVectorImageUnit {
	}
}

// 001: ScaleImageAutoTransparent of a speed button as the signature frame calls it, without the class reference.
namespace ScaleUtilsUnit
{
	partial class TScaleUtils
	{
		public static void ScaleImageAutoTransparent(Borland.Vcl.TSpeedButton Button) => ScaleImageAutoTransparent(he.bok, Button);
	}
}

#pragma warning disable 1587
/// <summary>
///  Flyweigh.pas - Verwaltungsklasse für ein TEdit-Control, das sich universell für alle Felder verwenden läßt<br/>
/// </summary>
#pragma warning restore 1587
using Borland.Delphi;
using Borland.Vcl;
using ControlOwnerCommandParams;
using EvdeVel;
using Ctlfield;
using CtlType;

namespace Flyweigh.Units
{
	static partial class Flyweigh
	{
	} /* class Flyweigh; */
} /* namespace Flyweigh; */

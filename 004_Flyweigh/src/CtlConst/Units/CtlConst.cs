/*
 * Holds numeric tag constants and three cursor identifiers for other units to share. The only code
 * here is a static constructor that forces type initializers to run.
 */
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
namespace CtlConst.Units;

public sealed class CtlConst
{
	/// <summary>
	/// Each word-sized tag is 2000 plus the matching byte tag below, for example MainFormTag 1
	/// gives 2001. Tags 2008 to 2011 have no byte counterpart.
	/// </summary>
	public const ushort StfUndefinedFormTag = 2000;

	public const ushort StfMainFormTag = 2001;

	public const ushort StfSkKapitalTag = 2002;

	public const ushort StfSkNaringTag = 2003;

	public const ushort StfSkAvskrivnTag = 2004;

	public const ushort StfSkBerakTag = 2005;

	public const ushort StfSkModulTag = 2006;

	public const ushort StfSkTjanstTag = 2007;

	public const ushort StfSkRiskTag = 2008;

	public const ushort StfSkRederiTag = 2009;

	public const ushort StfSkKreditTag = 2010;

	public const ushort StfSkKraftTag = 2011;

	public const byte UndefinedFormTag = 0;

	public const byte MainFormTag = 1;

	public const byte SkKapitalTag = 2;

	public const byte SkNaringTag = 3;

	public const byte SkAvskrivnTag = 4;

	public const byte SkBerakTag = 5;

	public const byte SkModulTag = 6;

	public const byte SkTjanstTag = 7;

	/// <summary>
	/// FirstFormTag and LastFormTag bound the byte tags at 0 and 7 inclusive, so a loop between
	/// them visits eight values.
	/// </summary>
	public const byte FirstFormTag = 0;

	public const byte LastFormTag = 7;

	public const byte Cur_HandPointer = 1;

	public const byte Cur_HandGrab1 = 2;

	public const byte Cur_HandGrab2 = 3;

	/// <summary>
	/// Forces the System unit's initializer to run, then calls nv, whose body is empty.
	/// </summary>
	static CtlConst()
	{
		RuntimeHelpers.RunClassConstructor(typeof(CtlConst).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		nv();
	}

	public static void nv()
	{
	}
}

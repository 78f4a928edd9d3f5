/*
 * Fills two static string tables once, after the class constructor of BasicFunctionsUnit has run.
 * OriginalPost holds 47 post codes and CUPost holds 47 codes of another form.
 */
namespace BasicFunctionsUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.Interfaces;
	using Borland.Delphi.Delegates;
	using Borland.Delphi.Callbacks;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using Borland.Delphi.Collections;
	using Borland.Delphi.Types;
	
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, Size=1)]
	internal struct s
	{
		/// <summary>
		/// readonly fixes only the array reference; the elements can still be reassigned.
		/// </summary>
		internal static readonly System.String[] OriginalPost;
		internal static readonly System.String[] CUPost;
		static s()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasicFunctionsUnit.Units.BasicFunctionsUnit).TypeHandle);
			// Both arrays have 47 entries, so any index that is valid in one is valid in the
			// other. CUPost repeats some values, for example L10 at indexes 0 and 1 and U26 at 40
			// and 41, so a lookup by a CUPost value can find more than one index.
			OriginalPost = new System.String[] {"10", "10A", "10B", "11", "12A", "12B", "13A", "13B", "13C", "13D", "13E", "14A", "14B", "15", "16", "17", "18A", "18B", "19", "20", "22A", "22B", "22C", "23A", "23B", "24A", "24B", "25A", "25B", "27A", "27B", "28", "29", "30A", "30B", "40A", "40B", "50", "60A", "70A", "70B", "70", "80", "81", "82A", "82B", "90"};
			CUPost = new System.String[] {"L10", "L10", "L11", "K10", "K11", "K12", "H10", "H11", "H12", "J10", "J11", "F10", "G10", "E10", "E11", "E12", "D10", "D11", "C10", "T10", "R10", "R11", "S10", "Q10", "Q11", "M10", "N10", "O10", "N11", "P10", "P11", "P12", "P13", "U10", "U11", "U20", "U21", "U23", "U24", "U25", "U26", "U26", "U40", "U50", "U60", "U61", "U90"};
		}
	}
}

using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace CompRtti.Units
{
	/// <summary>
	/// Unit CompRtti
	/// </summary>
	public sealed class CompRtti
	{
		/// <summary>
		/// Delphi constant CompRtti.ddProAndPriv = 0
		/// </summary>
		public const Byte ddProAndPriv = 0;
		
		/// <summary>
		/// Delphi constant CompRtti.ddPro = 1
		/// </summary>
		public const Byte ddPro = 1;
		
		/// <summary>
		/// Delphi constant CompRtti.ddPriv = 2
		/// </summary>
		public const Byte ddPriv = 2;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldAmountDefWidth = 54
		/// </summary>
		public const Byte cFldAmountDefWidth = 54;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldCurrencyDefWidth = 86
		/// </summary>
		public const Byte cFldCurrencyDefWidth = 86;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldDateDefWidth = 62
		/// </summary>
		public const Byte cFldDateDefWidth = 62;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldEnclNoDefWidth = 62
		/// </summary>
		public const Byte cFldEnclNoDefWidth = 62;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldEnclConDefWidth = 62
		/// </summary>
		public const Byte cFldEnclConDefWidth = 62;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldNumericDefWidth = 62
		/// </summary>
		public const Byte cFldNumericDefWidth = 62;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldPercentDefWidth = 62
		/// </summary>
		public const Byte cFldPercentDefWidth = 62;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldShareDefWidth = 62
		/// </summary>
		public const Byte cFldShareDefWidth = 62;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldSSNDefWidth = 94
		/// </summary>
		public const Byte cFldSSNDefWidth = 94;
		
		/// <summary>
		/// Delphi constant CompRtti.cFldTextDefWidth = 134
		/// </summary>
		public const Byte cFldTextDefWidth = 134;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefCurrMaxLength = 10
		/// </summary>
		public const Byte cDefCurrMaxLength = 10;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefDateMaxLength = 8
		/// </summary>
		public const Byte cDefDateMaxLength = 8;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefEnclConMaxLength = 6
		/// </summary>
		public const Byte cDefEnclConMaxLength = 6;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefEnclNoMaxLength = 3
		/// </summary>
		public const Byte cDefEnclNoMaxLength = 3;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefPercentMaxLength = 6
		/// </summary>
		public const Byte cDefPercentMaxLength = 6;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefShareMaxLength = 10
		/// </summary>
		public const Byte cDefShareMaxLength = 10;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefSSNMaxLength = 11
		/// </summary>
		public const Byte cDefSSNMaxLength = 11;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefTextMaxLength = 20
		/// </summary>
		public const Byte cDefTextMaxLength = 20;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefDateRule = 3
		/// </summary>
		public const Byte cDefDateRule = 3;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefaultCurrencyLength = 20
		/// </summary>
		public const Byte cDefaultCurrencyLength = 20;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefaultTextLength = 255
		/// </summary>
		public const Byte cDefaultTextLength = 255;
		
		/// <summary>
		/// Delphi constant CompRtti.cDefaultToggleLength = 10
		/// </summary>
		public const Byte cDefaultToggleLength = 10;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFirstComponent = 1
		/// </summary>
		public const Byte tiFirstComponent = 1;
		
		/// <summary>
		/// Delphi constant CompRtti.tiArrow = 1
		/// </summary>
		public const Byte tiArrow = 1;
		
		/// <summary>
		/// Delphi constant CompRtti.tiBevel = 2
		/// </summary>
		public const Byte tiBevel = 2;
		
		/// <summary>
		/// Delphi constant CompRtti.tiBitBtn = 3
		/// </summary>
		public const Byte tiBitBtn = 3;
		
		/// <summary>
		/// Delphi constant CompRtti.tiButton = 4
		/// </summary>
		public const Byte tiButton = 4;
		
		/// <summary>
		/// Delphi constant CompRtti.tiColumn = 5
		/// </summary>
		public const Byte tiColumn = 5;
		
		/// <summary>
		/// Delphi constant CompRtti.tiEndless = 6
		/// </summary>
		public const Byte tiEndless = 6;
		
		/// <summary>
		/// Delphi constant CompRtti.tiEndlessHeader = 7
		/// </summary>
		public const Byte tiEndlessHeader = 7;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldNumeric = 8
		/// </summary>
		public const Byte tiFldNumeric = 8;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldAmount = 9
		/// </summary>
		public const Byte tiFldAmount = 9;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldCurrency = 10
		/// </summary>
		public const Byte tiFldCurrency = 10;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldDate = 11
		/// </summary>
		public const Byte tiFldDate = 11;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldEnclCon = 12
		/// </summary>
		public const Byte tiFldEnclCon = 12;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldEnclNo = 13
		/// </summary>
		public const Byte tiFldEnclNo = 13;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldPercent = 14
		/// </summary>
		public const Byte tiFldPercent = 14;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldShare = 15
		/// </summary>
		public const Byte tiFldShare = 15;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldSSN = 16
		/// </summary>
		public const Byte tiFldSSN = 16;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldText = 17
		/// </summary>
		public const Byte tiFldText = 17;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFormProxy = 18
		/// </summary>
		public const Byte tiFormProxy = 18;
		
		/// <summary>
		/// Delphi constant CompRtti.tiGroup = 19
		/// </summary>
		public const Byte tiGroup = 19;
		
		/// <summary>
		/// Delphi constant CompRtti.tiLabel = 20
		/// </summary>
		public const Byte tiLabel = 20;
		
		/// <summary>
		/// Delphi constant CompRtti.tiMemo = 21
		/// </summary>
		public const Byte tiMemo = 21;
		
		/// <summary>
		/// Delphi constant CompRtti.tiSpeed = 22
		/// </summary>
		public const Byte tiSpeed = 22;
		
		/// <summary>
		/// Delphi constant CompRtti.tiSpin = 23
		/// </summary>
		public const Byte tiSpin = 23;
		
		/// <summary>
		/// Delphi constant CompRtti.tiToggle = 24
		/// </summary>
		public const Byte tiToggle = 24;
		
		/// <summary>
		/// Delphi constant CompRtti.tiEnum = 25
		/// </summary>
		public const Byte tiEnum = 25;
		
		/// <summary>
		/// Delphi constant CompRtti.tiInstanceNo = 26
		/// </summary>
		public const Byte tiInstanceNo = 26;
		
		/// <summary>
		/// Delphi constant CompRtti.tiCtlExtraInfo = 27
		/// </summary>
		public const Byte tiCtlExtraInfo = 27;
		
		/// <summary>
		/// Delphi constant CompRtti.tiPanel = 28
		/// </summary>
		public const Byte tiPanel = 28;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldFirst = 9
		/// </summary>
		public const Byte tiFldFirst = 9;
		
		/// <summary>
		/// Delphi constant CompRtti.tiFldLast = 17
		/// </summary>
		public const Byte tiFldLast = 17;
		
		
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static CompRtti()
		{
			// Only System is needed; all members are constants fixed at compile time.
			RuntimeHelpers.RunClassConstructor(typeof(CompRtti).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			initialization_section();
		}

		/// <summary>
		/// Empty; constants in this unit need no runtime initialization.
		/// </summary>
		public static void initialization_section()
		{
		}
		
		/// <summary>
		/// Holds references to the unit's types so they are kept in the assembly.
		/// </summary>
		private static class TDataStatics
		{
			 private static TSelectionKinds TSelectionKinds; 
			 private static TCtlExtraInfoKind TCtlExtraInfoKind; 

		}
	}
}

/*
 * Declares three byte-backed enums and, nested in TSiParser and the two exception classes, one
 * class-reference type each that derives from __na21253d601aa31a4612b438b. Each nested type stores
 * its target's type handle when constructed; its static constructor creates one instance into a
 * static field (bf, bd or be) and then forces the target class's static constructor. The virtual
 * __n44d8890f883820620ec58307 overloads build a new target through its matching constructor, so a
 * caller holding the reference object can create instances without naming the class.
 */
#pragma warning disable 1591

namespace StructuredInfoMisc
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoMisc")]
	public enum TCyveviaDataType : byte
	{
		siBoolean = 0,
		siDouble = 1,
		siString = 2,
		siDate = 3,
		siEMail = 4,
		siAnyUri = 5
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoMisc")]
	public enum TSortType : byte
	{
		stKey = 0,
		stYes = 1,
		stNo = 2
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoMisc")]
	public enum TWidthUnit : byte
	{
		wuPercentage = 0,
		wuMM = 1
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoMisc")]
	public partial class TSiParser
	{
		[ComVisible(false), CLSCompliant(false)]
		public class e : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public e()
			{
				// Records TSiParser's type handle in the inherited field, tying this reference
				// object to the class it creates.
				FInstanceTypeHandle = typeof(TSiParser).TypeHandle;
			}

			#region Initialization
			static e()
			{
				// bf is assigned before TSiParser's static constructor is forced, so that
				// constructor already finds the reference object in place.
				bf = new TSiParser.e();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSiParser).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TSiParser();
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoMisc")]
	public partial class TStructuredInfoReaderException : System.Exception
	{
		[ComVisible(false), CLSCompliant(false)]
		new public class c : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public c()
			{
				FInstanceTypeHandle = typeof(TStructuredInfoReaderException).TypeHandle;
			}

			#region Initialization
			static c()
			{
				bd = new TStructuredInfoReaderException.c();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfoReaderException).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TStructuredInfoReaderException();
			}

			/// <summary>
			/// The three overloads match the parameterless, message and
			/// message-plus-inner-exception constructors of System.Exception.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(string message)
			{
				return new TStructuredInfoReaderException(message);
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
			{
				return new TStructuredInfoReaderException(message, innerException);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoMisc")]
	public partial class TStructuredInfoExpressionException : System.Exception
	{
		[ComVisible(false), CLSCompliant(false)]
		new public class d : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public d()
			{
				FInstanceTypeHandle = typeof(TStructuredInfoExpressionException).TypeHandle;
			}

			#region Initialization
			static d()
			{
				// Same order as above: be is filled first, then the exception class's static
				// constructor runs.
				be = new TStructuredInfoExpressionException.d();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfoExpressionException).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TStructuredInfoExpressionException();
			}

			public virtual object __n44d8890f883820620ec58307(string message)
			{
				return new TStructuredInfoExpressionException(message);
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
			{
				return new TStructuredInfoExpressionException(message, innerException);
			}
			#endregion
		}
	}
}

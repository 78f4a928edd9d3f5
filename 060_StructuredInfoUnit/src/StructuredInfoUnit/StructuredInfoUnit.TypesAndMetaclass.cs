/*
 * Declares a file-name struct, three evaluation delegates, and one nested class-reference type per
 * StructuredInfo class: expression handler, structured info, manager, format handler, the
 * TCyveviaData family, row, cell, column and XML reader. Each nested type stores its target's type
 * handle in its constructor; its static constructor creates one instance into a static field, then
 * forces the target class's static constructor. Subclass references also set FClassParent to the
 * parent class's reference, giving the chain TCyveviaData, string, then e-mail or AnyUri values.
 * The __n44d8890f883820620ec58307 overloads build targets through matching constructors.
 */
#pragma warning disable 1591

namespace StructuredInfoUnit
{
	using System;
	using System.Runtime.InteropServices;
	using System.IO.Compression;
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoMisc;
	using StructuredInfoXml;

	/// <summary>
	/// Internal struct holding a single FileName string; LayoutKind.Auto leaves field placement to
	/// the runtime.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct a
	{
		public string FileName;
	}

	/// <summary>
	/// Computes a TCyveviaData value for a given row and column of a TStructuredInfo.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public delegate TCyveviaData TEvalExpression(TStructuredInfo SI, TStructuredInfoRow Row, TStructuredInfoColumn Column);

	/// <summary>
	/// Same inputs as TEvalExpression plus a Parameter string.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public delegate TCyveviaData TEvalParameter(TStructuredInfo SI, TStructuredInfoRow Row, TStructuredInfoColumn Column, string Parameter);

	/// <summary>
	/// Takes no structured info, row or column: only a parameter string and a TObjectList of data.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public delegate TCyveviaData TEvalExpressionParameter(string parameter, Borland.Vcl.TObjectList DataList);

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TExpressionHandler : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class j : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public j()
			{
				FInstanceTypeHandle = typeof(TExpressionHandler).TypeHandle;
			}

			#region Initialization
			static j()
			{
				// bk is set before TExpressionHandler's static constructor is forced, so that
				// constructor can already see it.
				bk = new TExpressionHandler.j();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExpressionHandler).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TExpressionHandler();
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TStructuredInfo : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class i : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public i()
			{
				FInstanceTypeHandle = typeof(TStructuredInfo).TypeHandle;
			}

			#region Initialization
			static i()
			{
				bj = new TStructuredInfo.i();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfo).TypeHandle);
			}

			/// <summary>
			/// protected internal, so reachable from this assembly and from subclasses of i;
			/// manager, file name and format handler go straight to the constructor.
			/// </summary>
			protected internal virtual object __n44d8890f883820620ec58307(TStructuredInfoManager SIManager, string FileName, TFormatHandler FormatHandler)
			{
				return new TStructuredInfo(SIManager, FileName, FormatHandler);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TStructuredInfoManager : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class f : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public f()
			{
				FInstanceTypeHandle = typeof(TStructuredInfoManager).TypeHandle;
			}

			#region Initialization
			static f()
			{
				bg = new TStructuredInfoManager.f();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfoManager).TypeHandle);
			}

			/// <summary>
			/// Same accessibility as the structured-info factory; the manager is built with no
			/// arguments.
			/// </summary>
			protected internal virtual object __n44d8890f883820620ec58307()
			{
				return new TStructuredInfoManager();
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TFormatHandler
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class g : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public g()
			{
				FInstanceTypeHandle = typeof(TFormatHandler).TypeHandle;
			}

			#region Initialization
			static g()
			{
				bh = new TFormatHandler.g();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormatHandler).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TFormatHandler();
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public abstract partial class TCyveviaData
	{
		/// <summary>
		/// Base class reference; TCyveviaData is abstract, so this factory always returns null.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public partial class h : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public h()
			{
				FInstanceTypeHandle = typeof(TCyveviaData).TypeHandle;
			}

			#region Initialization
			static h()
			{
				// Each subclass reference constructor copies bi into FClassParent, so bi has to
				// hold this instance before those constructors run.
				bi = new TCyveviaData.h();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCyveviaData).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(StructuredInfoMisc.TCyveviaDataType DataType, bool IsEmpty)
			{
				return null;
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TStringCyveviaData : TCyveviaData
	{
		[CLSCompliant(false), ComVisible(false)]
		new public partial class k : TCyveviaData.h
		{
			public k()
			{
				FInstanceTypeHandle = typeof(TStringCyveviaData).TypeHandle;
				// Links the class reference chain to the TCyveviaData reference, so the subclass
				// resolves as a TCyveviaData.
				FClassParent = TCyveviaData.h.bi;
			}

			#region Initialization
			static k()
			{
				// bl is the reference that TEMailCyveviaData.o and TAnyUriCyveviaData.p copy into
				// FClassParent.
				bl = new TStringCyveviaData.k();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStringCyveviaData).TypeHandle);
			}

			/// <summary>
			/// Two string overloads: value only, or data type plus value.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(string AValue)
			{
				return new TStringCyveviaData(AValue);
			}

			public virtual object __n44d8890f883820620ec58307(StructuredInfoMisc.TCyveviaDataType DataType, string AValue)
			{
				return new TStringCyveviaData(DataType, AValue);
			}

			/// <summary>
			/// Overrides the base version that returns null; o and p inherit this override
			/// unchanged, so calling it through any of k, o or p builds a TStringCyveviaData from
			/// DataType and IsEmpty.
			/// </summary>
			public override object __n44d8890f883820620ec58307(StructuredInfoMisc.TCyveviaDataType DataType, bool IsEmpty)
			{
				return new TStringCyveviaData(DataType, IsEmpty);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TDoubleCyveviaData : TCyveviaData
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class l : TCyveviaData.h
		{
			public l()
			{
				FInstanceTypeHandle = typeof(TDoubleCyveviaData).TypeHandle;
				// Parent is the TCyveviaData reference, as for the string, boolean and date kinds.
				FClassParent = TCyveviaData.h.bi;
			}

			#region Initialization
			static l()
			{
				bm = new TDoubleCyveviaData.l();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDoubleCyveviaData).TypeHandle);
			}

			/// <summary>
			/// Takes a value plus an IsEmpty flag; l does not override the DataType/IsEmpty
			/// overload, so that one still returns null through l.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(double AValue, bool IsEmpty)
			{
				return new TDoubleCyveviaData(AValue, IsEmpty);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TBooleanCyveviaData : TCyveviaData
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class m : TCyveviaData.h
		{
			public m()
			{
				FInstanceTypeHandle = typeof(TBooleanCyveviaData).TypeHandle;
				FClassParent = TCyveviaData.h.bi;
			}

			#region Initialization
			static m()
			{
				bn = new TBooleanCyveviaData.m();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBooleanCyveviaData).TypeHandle);
			}

			/// <summary>
			/// Same value-plus-IsEmpty shape as the double factory; the inherited DataType/IsEmpty
			/// overload still returns null here.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(bool AValue, bool IsEmpty)
			{
				return new TBooleanCyveviaData(AValue, IsEmpty);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TDateCyveviaData : TCyveviaData
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class n : TCyveviaData.h
		{
			public n()
			{
				FInstanceTypeHandle = typeof(TDateCyveviaData).TypeHandle;
				FClassParent = TCyveviaData.h.bi;
			}

			#region Initialization
			static n()
			{
				bo = new TDateCyveviaData.n();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDateCyveviaData).TypeHandle);
			}

			/// <summary>
			/// Takes a Borland.Delphi.TDateTime value and an IsEmpty flag.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(Borland.Delphi.TDateTime AValue, bool IsEmpty)
			{
				return new TDateCyveviaData(AValue, IsEmpty);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TEMailCyveviaData : TStringCyveviaData
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class o : TStringCyveviaData.k
		{
			public o()
			{
				FInstanceTypeHandle = typeof(TEMailCyveviaData).TypeHandle;
				// E-mail values inherit from the string class reference, not directly from the
				// TCyveviaData reference.
				FClassParent = TStringCyveviaData.k.bl;
			}

			#region Initialization
			static o()
			{
				bp = new TEMailCyveviaData.o();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEMailCyveviaData).TypeHandle);
			}

			/// <summary>
			/// Only the value is passed; the constructor chosen takes no data type.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(string AValue)
			{
				return new TEMailCyveviaData(AValue);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TAnyUriCyveviaData : TStringCyveviaData
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class p : TStringCyveviaData.k
		{
			public p()
			{
				FInstanceTypeHandle = typeof(TAnyUriCyveviaData).TypeHandle;
				// Parented on bl like the e-mail reference, so both resolve as string values.
				FClassParent = TStringCyveviaData.k.bl;
			}

			#region Initialization
			static p()
			{
				bq = new TAnyUriCyveviaData.p();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAnyUriCyveviaData).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(string AValue)
			{
				return new TAnyUriCyveviaData(AValue);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TStructuredInfoRow : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class q : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public q()
			{
				FInstanceTypeHandle = typeof(TStructuredInfoRow).TypeHandle;
			}

			#region Initialization
			static q()
			{
				br = new TStructuredInfoRow.q();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfoRow).TypeHandle);
			}

			/// <summary>
			/// internal, unlike most factories here: only code in this assembly can create rows
			/// through the reference, each built from the given SI.
			/// </summary>
			internal virtual object __n44d8890f883820620ec58307(TStructuredInfo SI)
			{
				return new TStructuredInfoRow(SI);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TStructuredInfoCell : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class r : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public r()
			{
				FInstanceTypeHandle = typeof(TStructuredInfoCell).TypeHandle;
			}

			#region Initialization
			static r()
			{
				bs = new TStructuredInfoCell.r();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfoCell).TypeHandle);
			}

			/// <summary>
			/// Passes value, row and column unchanged to the cell constructor.
			/// </summary>
			protected internal virtual object __n44d8890f883820620ec58307(TCyveviaData AValue, TStructuredInfoRow ARow, TStructuredInfoColumn AColumn)
			{
				return new TStructuredInfoCell(AValue, ARow, AColumn);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TStructuredInfoColumn : System.IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class s : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public s()
			{
				FInstanceTypeHandle = typeof(TStructuredInfoColumn).TypeHandle;
			}

			#region Initialization
			static s()
			{
				bt = new TStructuredInfoColumn.s();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStructuredInfoColumn).TypeHandle);
			}

			/// <summary>
			/// ColumnIndex is handed to the column constructor as given; no range check happens in
			/// this factory.
			/// </summary>
			protected internal virtual object __n44d8890f883820620ec58307(TStructuredInfo SI, int ColumnIndex)
			{
				return new TStructuredInfoColumn(SI, ColumnIndex);
			}
			#endregion
		}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoUnit")]
	public partial class TXmlStructuredInfoReader : TStructuredInfoReader
	{
		[CLSCompliant(false), ComVisible(false)]
		new public class t : TStructuredInfoReader.w
		{
			public t()
			{
				FInstanceTypeHandle = typeof(TXmlStructuredInfoReader).TypeHandle;
				// Parent is TStructuredInfoReader.w.bx, matching t's base type, so this reference
				// chains to the reader's reference.
				FClassParent = TStructuredInfoReader.w.bx;
			}

			#region Initialization
			static t()
			{
				bu = new TXmlStructuredInfoReader.t();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXmlStructuredInfoReader).TypeHandle);
			}

			/// <summary>
			/// Passes the structured info, a zip archive file name and a file name to the reader
			/// constructor in that order.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(TStructuredInfo SI, string ZipArchiveFileName, string FileName)
			{
				return new TXmlStructuredInfoReader(SI, ZipArchiveFileName, FileName);
			}
			#endregion
		}
	}
}

/*
 * Declares the class-reference objects for the printable report items and their exceptions. Each
 * metaclass records its instance type handle, publishes a singleton Instance and offers a virtual
 * Create. All except MetaEForeException also link FClassParent to the parent class's metaclass.
 * Metaclasses of abstract classes return null from Create. MetaTForePrintable starts
 * AllowedContainer and AllowedCompMove as empty flag sets, and descendants override them with
 * bitwise ORs of TContainedInSet and TCompMoveSet flags. A caller holding only a metaclass can
 * therefore read these sets before any instance exists.
 */
namespace ForestPrnblUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ReportTypesUnit;
	

	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public abstract partial class TForePrintable : Borland.Vcl.TGraphicControl
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForePrintable : Borland.Vcl.TGraphicControl.MetaTGraphicControl
		{
			/// <summary>
			/// Links to the TGraphicControl metaclass, so following FClassParent upward from any
			/// printable item's metaclass continues into the VCL control metaclasses.
			/// </summary>
			public MetaTForePrintable()
			{
				this.FInstanceTypeHandle = typeof(TForePrintable).TypeHandle;
				this.FClassParent = Borland.Vcl.TGraphicControl.MetaTGraphicControl.Instance;
			}
			
			/// <summary>
			/// Stores Instance first, then RunClassConstructor runs TForePrintable's type
			/// initializer, so that initializer already sees a set Instance. Every metaclass in
			/// this file repeats this two-step order.
			/// </summary>
			static MetaTForePrintable()
			{
				global::ForestPrnblUnit.TForePrintable.MetaTForePrintable.Instance = new global::ForestPrnblUnit.TForePrintable.MetaTForePrintable();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForePrintable).TypeHandle);
			}
			
			/// <summary>
			/// Empty set (literal 0) by default; MetaTForeData, MetaTForeMemoField, MetaTForeRow
			/// and MetaTForePageBreak replace it with their own combinations.
			/// </summary>
			public virtual @ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				ReportTypesUnit.TContainedInSet __result;
				__result = 0;
				return __result;
			}
			
			/// <summary>
			/// Also empty by default: a metaclass that keeps this version reports no move or size
			/// flag at all.
			/// </summary>
			public virtual @ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				ReportTypesUnit.TCompMoveSet __result;
				__result = 0;
				return __result;
			}
			
			/// <summary>
			/// Overrides the VCL metaclass's owner-taking Create, but TForePrintable is abstract,
			/// so this returns null instead of an object.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return null;
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class EForeException : System.Exception
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaEForeException : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Sets no FClassParent, unlike the other metaclasses in this file.
			/// </summary>
			public MetaEForeException()
			{
				this.FInstanceTypeHandle = typeof(EForeException).TypeHandle;
			}
			
			static MetaEForeException()
			{
				global::ForestPrnblUnit.EForeException.MetaEForeException.Instance = new global::ForestPrnblUnit.EForeException.MetaEForeException();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EForeException).TypeHandle);
			}
			
			/// <summary>
			/// The three Create overloads match System.Exception's constructor shapes: no
			/// arguments, a message, and a message together with the inner exception that caused
			/// it. Each returns the new exception as object without throwing it.
			/// </summary>
			public virtual object Create()
			{
				return new EForeException();
			}
			
			public virtual object Create(string message)
			{
				return new EForeException(message);
			}
			
			public virtual object Create(string message, System.Exception innerException)
			{
				return new EForeException(message, innerException);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class EForeSetParamException : EForeException
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaEForeSetParamException : ForestPrnblUnit.EForeException.MetaEForeException
		{
			/// <summary>
			/// Chains under MetaEForeException, so the parent link follows EForeSetParamException's
			/// C# base class.
			/// </summary>
			public MetaEForeSetParamException()
			{
				this.FInstanceTypeHandle = typeof(EForeSetParamException).TypeHandle;
				this.FClassParent = ForestPrnblUnit.EForeException.MetaEForeException.Instance;
			}
			
			static MetaEForeSetParamException()
			{
				global::ForestPrnblUnit.EForeSetParamException.MetaEForeSetParamException.Instance = new global::ForestPrnblUnit.EForeSetParamException.MetaEForeSetParamException();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EForeSetParamException).TypeHandle);
			}
			
			/// <summary>
			/// Same three factory shapes as MetaEForeException, each returning an
			/// EForeSetParamException.
			/// </summary>
			public virtual object Create()
			{
				return new EForeSetParamException();
			}
			
			public virtual object Create(string message)
			{
				return new EForeSetParamException(message);
			}
			
			public virtual object Create(string message, System.Exception innerException)
			{
				return new EForeSetParamException(message, innerException);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public abstract partial class TForeData : TForePrintable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeData : TForePrintable.MetaTForePrintable
		{
			/// <summary>
			/// Parent is MetaTForePrintable; TForeData itself is abstract, but its metaclass
			/// supplies the flag sets most data items share.
			/// </summary>
			public MetaTForeData()
			{
				this.FInstanceTypeHandle = typeof(TForeData).TypeHandle;
				this.FClassParent = TForePrintable.MetaTForePrintable.Instance;
			}
			
			static MetaTForeData()
			{
				global::ForestPrnblUnit.TForeData.MetaTForeData.Instance = new global::ForestPrnblUnit.TForeData.MetaTForeData();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeData).TypeHandle);
			}
			
			/// <summary>
			/// Returns null because TForeData is abstract. Non-abstract descendants such as
			/// TForeText override this with a real constructor call.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return null;
			}
			
			/// <summary>
			/// Gives ciRow | ciHeader | ciBody | ciFooter; the int casts only combine flags and
			/// change no value. MetaTForeText, MetaTForeTime, MetaTForeParam and MetaTForeExpr do
			/// not override it in their declarations, so they report this set. MetaTForeField and
			/// MetaTForePageNo replace it.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return ReportTypesUnit.TContainedInSet.ciRow | (
				(ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciHeader | (int) ReportTypesUnit.TContainedInSet.ciBody))
				| ReportTypesUnit.TContainedInSet.ciFooter;
			}
			
			/// <summary>
			/// Gives dsMove | dsSizeLeft | dsSizeRight, with no top or bottom flag. A metaclass
			/// derived from MetaTForeData, the field ones included, reports this set unless it
			/// overrides AllowedCompMove itself.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsMove | (
				(ReportTypesUnit.TCompMoveSet) ((int) ReportTypesUnit.TCompMoveSet.dsSizeLeft | (int) ReportTypesUnit.TCompMoveSet.dsSizeRight));
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeText : TForeData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeText : TForeData.MetaTForeData
		{
			/// <summary>
			/// Parent is MetaTForeData, whose AllowedContainer and AllowedCompMove this metaclass
			/// keeps.
			/// </summary>
			public MetaTForeText()
			{
				this.FInstanceTypeHandle = typeof(TForeText).TypeHandle;
				this.FClassParent = TForeData.MetaTForeData.Instance;
			}
			
			static MetaTForeText()
			{
				global::ForestPrnblUnit.TForeText.MetaTForeText.Instance = new global::ForestPrnblUnit.TForeText.MetaTForeText();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeText).TypeHandle);
			}
			
			/// <summary>
			/// Constructs a TForeText owned by AOwner and returns it as object.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeText(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public abstract partial class TForeField : TForeData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeField : TForeData.MetaTForeData
		{
			/// <summary>
			/// Abstract field base; parent is MetaTForeData, from which it keeps AllowedCompMove.
			/// </summary>
			public MetaTForeField()
			{
				this.FInstanceTypeHandle = typeof(TForeField).TypeHandle;
				this.FClassParent = TForeData.MetaTForeData.Instance;
			}
			
			static MetaTForeField()
			{
				global::ForestPrnblUnit.TForeField.MetaTForeField.Instance = new global::ForestPrnblUnit.TForeField.MetaTForeField();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeField).TypeHandle);
			}
			
			/// <summary>
			/// Returns null, since TForeField cannot be instantiated.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return null;
			}
			
			/// <summary>
			/// Differs from MetaTForeData only by adding ciEndless: ciRow | ciEndless | ciHeader |
			/// ciBody | ciFooter. The number, bool, text and date field metaclasses report this
			/// set. For example, (AllowedContainer() &amp; ciEndless) != 0 is true for
			/// MetaTForeNumberField and false for MetaTForeText.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return ReportTypesUnit.TContainedInSet.ciRow | (
				(ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciEndless | (int) ReportTypesUnit.TContainedInSet.ciHeader | (int) ReportTypesUnit.TContainedInSet.ciBody))
				| ReportTypesUnit.TContainedInSet.ciFooter;
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeNumberField : TForeField
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeNumberField : TForeField.MetaTForeField
		{
			/// <summary>
			/// Parent is MetaTForeField, so AllowedContainer includes ciEndless and AllowedCompMove
			/// is MetaTForeData's horizontal set.
			/// </summary>
			public MetaTForeNumberField()
			{
				this.FInstanceTypeHandle = typeof(TForeNumberField).TypeHandle;
				this.FClassParent = TForeField.MetaTForeField.Instance;
			}
			
			static MetaTForeNumberField()
			{
				global::ForestPrnblUnit.TForeNumberField.MetaTForeNumberField.Instance = new global::ForestPrnblUnit.TForeNumberField.MetaTForeNumberField();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeNumberField).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeNumberField for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeNumberField(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeBoolField : TForeField
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeBoolField : TForeField.MetaTForeField
		{
			/// <summary>
			/// Like the number field, takes its container set from MetaTForeField and its move set
			/// from MetaTForeData.
			/// </summary>
			public MetaTForeBoolField()
			{
				this.FInstanceTypeHandle = typeof(TForeBoolField).TypeHandle;
				this.FClassParent = TForeField.MetaTForeField.Instance;
			}
			
			static MetaTForeBoolField()
			{
				global::ForestPrnblUnit.TForeBoolField.MetaTForeBoolField.Instance = new global::ForestPrnblUnit.TForeBoolField.MetaTForeBoolField();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeBoolField).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeBoolField for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeBoolField(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeMemoField : TForePrintable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeMemoField : TForePrintable.MetaTForePrintable
		{
			/// <summary>
			/// Derives straight from MetaTForePrintable rather than MetaTForeData. Without its two
			/// overrides, both sets would be the empty defaults.
			/// </summary>
			public MetaTForeMemoField()
			{
				this.FInstanceTypeHandle = typeof(TForeMemoField).TypeHandle;
				this.FClassParent = TForePrintable.MetaTForePrintable.Instance;
			}
			
			static MetaTForeMemoField()
			{
				global::ForestPrnblUnit.TForeMemoField.MetaTForeMemoField.Instance = new global::ForestPrnblUnit.TForeMemoField.MetaTForeMemoField();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeMemoField).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeMemoField(AOwner);
			}
			
			/// <summary>
			/// Gives ciSection | ciBody only, without the ciRow, ciHeader and ciFooter flags that
			/// the data metaclasses include.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return (ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciSection | (int) ReportTypesUnit.TContainedInSet.ciBody
				);
			}
			
			/// <summary>
			/// Returns dsMove alone, with no sizing flag.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsMove;
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeTextField : TForeField
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeTextField : TForeField.MetaTForeField
		{
			/// <summary>
			/// Another TForeField descendant, so its container set includes ciEndless.
			/// </summary>
			public MetaTForeTextField()
			{
				this.FInstanceTypeHandle = typeof(TForeTextField).TypeHandle;
				this.FClassParent = TForeField.MetaTForeField.Instance;
			}
			
			static MetaTForeTextField()
			{
				global::ForestPrnblUnit.TForeTextField.MetaTForeTextField.Instance = new global::ForestPrnblUnit.TForeTextField.MetaTForeTextField();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeTextField).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeTextField for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeTextField(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForePageNo : TForeData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForePageNo : TForeData.MetaTForeData
		{
			/// <summary>
			/// Derives from MetaTForeData, keeps its move set, but narrows the container set below.
			/// </summary>
			public MetaTForePageNo()
			{
				this.FInstanceTypeHandle = typeof(TForePageNo).TypeHandle;
				this.FClassParent = TForeData.MetaTForeData.Instance;
			}
			
			static MetaTForePageNo()
			{
				global::ForestPrnblUnit.TForePageNo.MetaTForePageNo.Instance = new global::ForestPrnblUnit.TForePageNo.MetaTForePageNo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForePageNo).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForePageNo for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForePageNo(AOwner);
			}
			
			/// <summary>
			/// Gives ciRow | ciHeader | ciFooter; compared with MetaTForeData, ciBody is removed.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return ReportTypesUnit.TContainedInSet.ciRow | (
				(ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciHeader | (int) ReportTypesUnit.TContainedInSet.ciFooter));
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeDate : TForeField
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeDate : TForeField.MetaTForeField
		{
			/// <summary>
			/// TForeDate's metaclass descends from MetaTForeField, while TForeTime's below descends
			/// from MetaTForeData, so only the date metaclass reports ciEndless.
			/// </summary>
			public MetaTForeDate()
			{
				this.FInstanceTypeHandle = typeof(TForeDate).TypeHandle;
				this.FClassParent = TForeField.MetaTForeField.Instance;
			}
			
			static MetaTForeDate()
			{
				global::ForestPrnblUnit.TForeDate.MetaTForeDate.Instance = new global::ForestPrnblUnit.TForeDate.MetaTForeDate();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeDate).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeDate for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeDate(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeTime : TForeData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeTime : TForeData.MetaTForeData
		{
			/// <summary>
			/// Parent is MetaTForeData, and neither flag method is overridden here.
			/// </summary>
			public MetaTForeTime()
			{
				this.FInstanceTypeHandle = typeof(TForeTime).TypeHandle;
				this.FClassParent = TForeData.MetaTForeData.Instance;
			}
			
			static MetaTForeTime()
			{
				global::ForestPrnblUnit.TForeTime.MetaTForeTime.Instance = new global::ForestPrnblUnit.TForeTime.MetaTForeTime();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeTime).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeTime for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeTime(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeParam : TForeData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeParam : TForeData.MetaTForeData
		{
			/// <summary>
			/// Parent is MetaTForeData, so TForeParam's metaclass reports MetaTForeData's sets.
			/// </summary>
			public MetaTForeParam()
			{
				this.FInstanceTypeHandle = typeof(TForeParam).TypeHandle;
				this.FClassParent = TForeData.MetaTForeData.Instance;
			}
			
			static MetaTForeParam()
			{
				global::ForestPrnblUnit.TForeParam.MetaTForeParam.Instance = new global::ForestPrnblUnit.TForeParam.MetaTForeParam();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeParam).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeParam for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeParam(AOwner);
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeRow : TForePrintable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeRow : TForePrintable.MetaTForePrintable
		{
			/// <summary>
			/// Parent is MetaTForePrintable; both sets are overridden below.
			/// </summary>
			public MetaTForeRow()
			{
				this.FInstanceTypeHandle = typeof(TForeRow).TypeHandle;
				this.FClassParent = TForePrintable.MetaTForePrintable.Instance;
			}
			
			static MetaTForeRow()
			{
				global::ForestPrnblUnit.TForeRow.MetaTForeRow.Instance = new global::ForestPrnblUnit.TForeRow.MetaTForeRow();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeRow).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeRow for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeRow(AOwner);
			}
			
			/// <summary>
			/// The nested casts only OR five flags: ciSection | ciEndless | ciHeader | ciBody |
			/// ciFooter. The result omits ciRow, which the data metaclasses include.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return (ReportTypesUnit.TContainedInSet) ((int) ((ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciSection | (int) ReportTypesUnit.TContainedInSet.ciEndless | (int) ReportTypesUnit.TContainedInSet.ciHeader))
				 | (int) ((ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciBody | (int) ReportTypesUnit.TContainedInSet.ciFooter)));
			}
			
			/// <summary>
			/// Move only, no sizing.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsMove;
			}
		}
	}
	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForePageBreak : TForePrintable
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForePageBreak : TForePrintable.MetaTForePrintable
		{
			/// <summary>
			/// Parent is MetaTForePrintable; both sets are overridden below.
			/// </summary>
			public MetaTForePageBreak()
			{
				this.FInstanceTypeHandle = typeof(TForePageBreak).TypeHandle;
				this.FClassParent = TForePrintable.MetaTForePrintable.Instance;
			}
			
			static MetaTForePageBreak()
			{
				global::ForestPrnblUnit.TForePageBreak.MetaTForePageBreak.Instance = new global::ForestPrnblUnit.TForePageBreak.MetaTForePageBreak();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForePageBreak).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForePageBreak for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForePageBreak(AOwner);
			}
			
			/// <summary>
			/// Gives ciSection | ciBody, the same set as MetaTForeMemoField.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return ReportTypesUnit.TContainedInSet.ciSection | ReportTypesUnit.TContainedInSet.ciBody;
			}
			
			/// <summary>
			/// Returns dsMove only, as for rows and memo fields.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsMove;
			}
		}
	}
} // ForestPrnblUnit

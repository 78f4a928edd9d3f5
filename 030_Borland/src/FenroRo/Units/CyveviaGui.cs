/*
 * Registers two components on the DORDAREX designer palette page and declares unit-level enums,
 * delegates and small holder classes for several UI units. Its main logic is TClassList, which
 * keeps a fixed set of entries fixed at construction, each with a "used" flag that starts true.
 * The flags are set by streaming (ReadData, WriteData), through a check list box (FillListBox,
 * then InitFromListBox), or by name through SetUsed. ToString lists the names of the used entries.
 * The persistence and class-inspection members pass their work to the Borland helper classes.
 */
using EnterPanel;
using System;
using System.Runtime.InteropServices;

namespace FenroRo.Units
{
	public sealed class FenroRo
	{
		public static void Register()
		{
			// Places the combo box on the designer palette under the DORDAREX page.
			global::Borland.Vcl.Units.Classes.RegisterComponents("DORDAREX", new global::Borland.Delphi.__na21253d601aa31a4612b438b[1]
			{
				TFenroRo.Meta.Instance
			});
		}

		private sealed class Forward
		{
			private TFenroRo TFenroRo;
		}
	}
}
namespace GradientPanelUnit.Units
{
	public sealed class GradientPanelUnit
	{
		public static void Register()
		{
			// Uses the same page name as FenroRo.Register, so the gradient panel appears on that
			// palette page too.
			global::Borland.Vcl.Units.Classes.RegisterComponents("DORDAREX", new global::Borland.Delphi.__na21253d601aa31a4612b438b[1]
			{
				TGradientPanel.Meta.Instance
			});
		}

		private sealed class Forward
		{
			private TWhoToMove TWhoToMove;
			private TGradientStyle TGradientStyle;
			private TGradientPanel TGradientPanel;
		}
	}
}
namespace RadioButtonSelectionFormUnit.Units
{
	public sealed class RadioButtonSelectionFormUnit
	{
		private sealed class Forward
		{
			private TRadioButtonsSelectionForm TRadioButtonsSelectionForm;
		}
	}
}
namespace ProgressDialog.Units
{
	public sealed class ProgressDialog
	{
		private sealed class Forward
		{
			private TCancelEvent TCancelEvent;
			private TEndEvent TEndEvent;
			private TProgressEvent TProgressEvent;
			private TExProgressEvent TExProgressEvent;
			private TTask TTask;
			private TProcess TProcess;
			private TProcesses TProcesses;
		}
	}
}
namespace CSharpApplicationEventsUnit.Units
{
	public sealed class CSharpApplicationEventsUnit
	{
		private sealed class Forward
		{
			private TCSharpMultiCaster TCSharpMultiCaster;
		}
	}
}
namespace IImageBuilderUnit.Units
{
	public sealed class IImageBuilderUnit
	{
		private sealed class Forward
		{
			private IImageBuilder IImageBuilder;
		}
	}
}
namespace ColorManagerUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("ColorManagerUnit")]
	public enum TThemeStyle : byte
	{
		tsUnknown,
		tsNormalColor,
		tsHomestead,
		tsMetallic
	}
}
namespace ExEdit
{
	[global::Borland.Delphi.TUnitNameAttribute("ExEdit")]
	public enum TEditType : byte
	{
		etText,
		etInteger,
		etDecimal
	}
}
namespace GradientPanelUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("GradientPanelUnit")]
	public enum TGradientStyle : byte
	{
		gsHorizontal,
		gsVertical,
		gsVerticalCenter,
		gsHorizontalCenter,
		gsElliptic,
		gsRectangle
	}

	[global::Borland.Delphi.TUnitNameAttribute("GradientPanelUnit")]
	public enum TWhoToMove : byte
	{
		mwNone,
		mwSelf,
		mwParent
	}
}
namespace IImageBuilderUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("IImageBuilderUnit")]
	public interface IImageBuilder
	{
		// Methods
		void BuildImageList(string[] ImageKeys, int Width, int Height, global::Borland.Vcl.TColor Color, global::Borland.Vcl.TImageList List);
	}
}
namespace NjFormActionUnit
{
	/// <summary>
	/// A handler receives the TNjFormAction that raised it and an integer Instance argument.
	/// </summary>
	[global::Borland.Delphi.TUnitNameAttribute("NjFormActionUnit")]
	public delegate void TNjOnShowForm(TNjFormAction Sender, int Instance);
}
namespace NjHistoryComboBoxUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("NjHistoryComboBoxUnit")]
	public delegate void THistoryStoreEvent(object Sender, global::Borland.Vcl.TStrings History);
}
namespace ProgressDialog
{
	[StructLayout(LayoutKind.Auto)]
	internal struct CanCloseFrame
	{
		public bool LCanClose;
	}

	/// <summary>
	/// Because AllowCancel is passed by ref, the handler can write back a value that the caller
	/// reads after the call.
	/// </summary>
	[global::Borland.Delphi.TUnitNameAttribute("ProgressDialog")]
	public delegate void TCancelEvent(object Sender, ref bool AllowCancel);

	[global::Borland.Delphi.TUnitNameAttribute("ProgressDialog")]
	public delegate void TEndEvent(object Sender, bool Completed);

	/// <summary>
	/// Same pattern as TProgressEvent, with an extra Process argument; Continue is passed by ref so
	/// the handler can write it back.
	/// </summary>
	[global::Borland.Delphi.TUnitNameAttribute("ProgressDialog")]
	public delegate void TExProgressEvent(object Sender, int Process, int Index, ref bool Continue);

	[global::Borland.Delphi.TUnitNameAttribute("ProgressDialog")]
	public delegate void TProgressEvent(object Sender, int Index, ref bool Continue);
}
namespace UiInput
{
	[global::Borland.Delphi.TUnitNameAttribute("UiInput")]
	public delegate bool TValidFunc(string Text);
}
namespace WaitFormUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("WaitFormUnit")]
	public enum TStandardIcon : byte
	{
		siNotSpecified,
		siExcelWorkbook,
		siCurrentExcelWorkbook,
		siWordDocument,
		siOwnIcon
	}
}
namespace EnterPanel
{
	[global::Borland.Delphi.TUnitNameAttribute("EnterPanel")]
	public partial class TClassList : global::System.MarshalByRefObject, global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e
	{
		/// <summary>
		/// Parallel arrays of the same length, both built in the constructor: FClassUsed[i] is the
		/// flag for FClassArr[i]. Every loop takes its count from one array and indexes the other,
		/// so the two must never differ in length.
		/// </summary>
		internal global::Borland.Delphi.__na21253d601aa31a4612b438b[] FClassArr; internal bool[] FClassUsed;
		// Methods
		internal void ReadData(global::Borland.Vcl.TReader Reader)
		{
			// The stream holds only the names of entries that were not used, so each name read
			// here clears that entry's flag. Names that match no entry are ignored, and entries
			// that are not named keep their current flag.
			Reader.ReadListBegin();
			while (!Reader.EndOfList())
			{
				this.SetUsed(Reader.ReadString(), false);
			}
			Reader.ReadListEnd();
		}

		internal void WriteData(global::Borland.Vcl.TWriter Writer)
		{
			Writer.WriteListBegin();
			// The stream is the inverse of ToString: only entries whose flag is false are written.
			// For entries A, B, C flagged true, false, true, the list written is just "B".
			int count = (this.FClassArr == null) ? 0 : this.FClassArr.Length;
			for (int i = 0; i < count; i++)
			{
				if (!this.FClassUsed[i])
				{
					Writer.WriteString(global::Borland.Delphi.TObjectHelper.ClassName(this.FClassArr[i]));
				}
			}
			Writer.WriteListEnd();
		}

		/// <summary>
		/// Only the first entry whose class name matches is changed, because of the break. A name
		/// with no match does nothing.
		/// </summary>
		internal void SetUsed([In] string aClassName, bool Value)
		{
			int count = (this.FClassArr == null) ? 0 : this.FClassArr.Length;
			for (int i = 0; i < count; i++)
			{
				if (global::Borland.Delphi.TObjectHelper.ClassNameIs(this.FClassArr[i], aClassName))
				{
					this.FClassUsed[i] = Value;
					break;
				}
			}
		}

		/// <summary>
		/// Returns true as soon as any flag is false, although it keeps scanning to the end. An
		/// empty list gives false.
		/// </summary>
		internal bool GetAnythingNotUsed()
		{
			bool result = false;
			int count = (this.FClassUsed == null) ? 0 : this.FClassUsed.Length;
			for (int i = 0; i < count; i++)
			{
				result = result || !this.FClassUsed[i];
			}
			return result;
		}

		public TClassList(params global::Borland.Delphi.__na21253d601aa31a4612b438b[] aDefault)
		{
			if (aDefault != null)
			{
				// The caller's array is cloned before its entries are copied, so later changes to
				// the caller's array do not reach this list.
				aDefault = (global::Borland.Delphi.__na21253d601aa31a4612b438b[])aDefault.Clone();
			}
			global::Borland.Vcl.TPersistentHelper.Create(this);
			int count = (aDefault != null) ? aDefault.Length : 0;
			this.FClassArr = new global::Borland.Delphi.__na21253d601aa31a4612b438b[count];
			this.FClassUsed = new bool[count];
			for (int i = 0; i < count; i++)
			{
				this.FClassArr[i] = aDefault[i];
				// Every entry starts as used, so a freshly built list makes ToString name all
				// entries and makes WriteData write an empty list.
				this.FClassUsed[i] = true;
			}
		}

		public void FillListBox(global::Borland.Vcl.TCheckListBox CheckListBox)
		{
			// The box is cleared first so that item i lines up with entry i. InitFromListBox
			// depends on that alignment.
			CheckListBox.Clear();
			int count = (this.FClassArr == null) ? 0 : this.FClassArr.Length;
			for (int i = 0; i < count; i++)
			{
				CheckListBox.Items.Add(global::Borland.Delphi.TObjectHelper.ClassName(this.FClassArr[i]));
				CheckListBox.set_Checked(i, this.FClassUsed[i]);
			}
		}

		public void InitFromListBox(global::Borland.Vcl.TCheckListBox CheckListBox)
		{
			// Precondition: the box must still hold the items added by FillListBox, in the same
			// order. Item i is read straight back into flag i, with no matching by name.
			int count = (this.FClassArr == null) ? 0 : this.FClassArr.Length;
			for (int i = 0; i < count; i++)
			{
				this.FClassUsed[i] = CheckListBox.get_Checked(i);
			}
		}

		public override string ToString()
		{
			string result = "";
			int count = (this.FClassArr == null) ? 0 : this.FClassArr.Length;
			for (int i = 0; i < count; i++)
			{
				if (this.FClassUsed[i])
				{
					// The separator is added only when result is already non-empty, so no comma
					// leads the string. For entries A, B, C flagged true, false, true, the result
					// is "A,C".
					if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(result, "") != 0)
					{
						result += ",";
					}
					result += global::Borland.Delphi.TObjectHelper.ClassName(this.FClassArr[i]);
				}
			}
			return result;
		}

		protected internal virtual void AssignTo(global::System.MarshalByRefObject Dest)
		{
			global::Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}

		/// <summary>
		/// The explicit interface members forward to the virtual methods, so an override in a
		/// subclass is also reached through the interface.
		/// </summary>
		void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(global::System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		protected internal virtual void DefineProperties(global::Borland.Vcl.TFiler Filer)
		{
			global::Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		}

		void global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(global::Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual global::System.MarshalByRefObject GetOwner()
		{
			return global::Borland.Vcl.TPersistentHelper.GetOwner(this);
		}

		global::System.MarshalByRefObject global::Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		public virtual void Assign(global::System.MarshalByRefObject Source)
		{
			global::Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			return global::Borland.Vcl.TPersistentHelper.GetNamePath(this);
		}

		public virtual global::Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return global::Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
		public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}

		public static string ClassName(TClassList.Meta Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TClassList.Meta Self, [In] string Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TClassList.Meta Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		public static global::System.Type ClassInfo(TClassList.Meta Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TClassList.Meta Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static global::System.Reflection.MemberInfo MethodAddress(TClassList.Meta Self, [In] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(TClassList.Meta Self, global::System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		// Nested Types
		[global::System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class Meta : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public Meta()
			{
				// Records TClassList's type handle, so this metaclass object stands for
				// TClassList.
				this.FInstanceTypeHandle = typeof(TClassList).TypeHandle;
			}

			static Meta()
			{
				// Builds the single Instance and then forces TClassList's static constructor to
				// run. That second step also runs the EnterPanel unit's class constructor.
				Instance = new TClassList.Meta();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TClassList).TypeHandle);
			}

			public virtual object Create(params global::Borland.Delphi.__na21253d601aa31a4612b438b[] aDefault)
			{
				// The array is cloned here and again in the TClassList constructor, so the new
				// list keeps its own copy.
				if (aDefault != null)
				{
					aDefault = (global::Borland.Delphi.__na21253d601aa31a4612b438b[])aDefault.Clone();
				}
				return new TClassList(aDefault);
			}
		}

		static TClassList()
		{
			// Makes sure the EnterPanel unit's class constructor has run before TClassList is
			// used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EnterPanel.Units.EnterPanel).TypeHandle);
		}
	}
}

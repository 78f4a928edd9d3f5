/*
 * Passes field-level requests on to the control that shows a given field. Each method looks the
 * control up by field number through the view's navigator and, if one is found, sends it a command
 * through DoCommand. A field with no control is silently skipped. Parameter objects are created
 * just before the call and freed right after it returns, so they only live for that one command.
 * The current field is read through the view's bridge, and repaints also notify the view's
 * flyweight tracker or invalidate the whole form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Vcl.Forms;
using DelfControlUnit;
using DelfControlCommandParams;
using FieldNotesTypes;
using MelneDex;
using SimpleObjects;

#pragma warning disable 1591

namespace DelfViewUnit  {
	//===============<TDelfViewFeCommands>===================
	[TUnitName("DelfViewUnit")]
	public class TDelfViewFeCommands  {
		/// <summary>
		/// The view whose navigator, bridge, flyweights and form proxy the methods reach into; it
		/// is assigned only in the constructor.
		/// </summary>
		internal TDelfView FView;
		public TDelfViewFeCommands( TDelfView aView ) : base() {
			FView = aView;
		}
		/// <summary>
		/// Prefers the field of the current control. With no current control it asks the bridge,
		/// where 0 means no field. For example, GetCurrField returning 0 gives null, and returning
		/// 7 gives FindField(7).
		/// </summary>
		public object GetCurrentField() {
			object result;
			uint fieldNo;
			if ( FView.FCurrentControl != null ) {
				result = FView.Bridge.FindField((uint)FView.FCurrentControl.GetFieldNo());
			} else {
				fieldNo = FView.Bridge.GetCurrField();
				if ( fieldNo != 0U ) {
					result = FView.Bridge.FindField(fieldNo);
				} else {
					result = null;
				}
			}
			return result;
		}
		public void SetFieldVisible( ushort FieldNo, bool Value ) {
			IDelfControl aControl;
			TSetFieldVisibleParam visibleParam;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				// The field number and the flag travel together in one parameter object.
				visibleParam = new TSetFieldVisibleParam(FieldNo, Value);
				aControl.DoCommand(TDelfControlCommand.dccFeSetFieldVisible, visibleParam);
				visibleParam.Free();
			}
		}
		public void UpdateTabPageSelector() {
			FView.UpdateTabPageSelector();
		}
		public void UpdateTransferState( ushort FieldNo ) {
			IDelfControl aControl;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				aControl.DoCommand(TDelfControlCommand.dccUpdateTransferState, null);
			}
		}
		public void RepaintField( ushort Field ) {
			IDelfControl aControl;
			TIntegerObject aObject;
			aControl = FView.FNavigator.FindControl(Field);
			if ( aControl != null ) {
				// The field number is wrapped in a TIntegerObject, which is freed as soon as the
				// command returns.
				aObject = new TIntegerObject(Field);
				aControl.DoCommand(TDelfControlCommand.dccFeRedraw, aObject);
				aObject.Free();
				// After the control redraws, the flyweight tracker is told to repaint it. The
				// instance must be a TControl, or the cast throws InvalidCastException.
				FView.FFlyWeights.NeedToRedraw((TControl)aControl.GetInstance());
			}
		}
		public void RepaintAllFields() {
			// Every control is updated first, then the form proxy is invalidated so the repaint
			// shows the updated state.
			FView.FNavigator.UpdateAllControls();
			FView.FFormProxy.Invalidate();
		}
		/// <summary>
		/// The endless-row methods from here on look up the control by a 16-bit field number and
		/// send a command with no parameter.
		/// </summary>
		public void AddEndlessRow( ushort FieldNo ) {
			IDelfControl aControl;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				aControl.DoCommand(TDelfControlCommand.dccFeAddEndlessRow, null);
			}
		}
		public void InsertEndlessRow( ushort FieldNo ) {
			IDelfControl aControl;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				aControl.DoCommand(TDelfControlCommand.dccFeInsertEndlessRow, null);
			}
		}
		public void DeleteEndlessRow( ushort FieldNo ) {
			IDelfControl aControl;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				aControl.DoCommand(TDelfControlCommand.dccFeEndlessRowDeleted, null);
			}
		}
		public void ClearEndless( ushort FieldNo ) {
			IDelfControl aControl;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				aControl.DoCommand(TDelfControlCommand.dccFeClearEndless, null);
			}
		}
		public void RedrawEndless( ushort FieldNo ) {
			IDelfControl aControl;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				aControl.DoCommand(TDelfControlCommand.dccRedrawEndless, null);
			}
		}
		public void SelectEndlessRow( uint FieldNo ) {
			IDelfControl aControl;
			TIntegerObject aObject;
			// The control is found by the part that TFieldNoRec.GetX extracts, while the whole
			// 32-bit value is passed on to the control.
			aControl = FView.FNavigator.FindControl(TFieldNoRec.GetX(FieldNo));
			if ( aControl != null ) {
				// Values above int.MaxValue wrap to negative numbers under the default unchecked
				// cast.
				aObject = new TIntegerObject((int)FieldNo);
				aControl.DoCommand(TDelfControlCommand.dccFeSelectEndlessRow, aObject);
				aObject.Free();
			}
		}
		public void SetTopEndlessRow( uint FieldNo ) {
			IDelfControl aControl;
			TIntegerObject aObject;
			// The lookup uses the low 16 bits only: 0x00030005 finds the control for field 5, yet
			// all of 0x00030005 is sent as the parameter.
			aControl = FView.FNavigator.FindControl((ushort)FieldNo);
			if ( aControl != null ) {
				aObject = new TIntegerObject((int)FieldNo);
				aControl.DoCommand(TDelfControlCommand.dccFeSetTopEndlessRow, aObject);
				aObject.Free();
			}
		}
		public void SetFieldEnabled( ushort FieldNo, bool Value ) {
			IDelfControl aControl;
			TSetFieldEnabledParam enabledParam;
			aControl = FView.FNavigator.FindControl(FieldNo);
			if ( aControl != null ) {
				// This parameter is filled by property initializers rather than a constructor, and
				// it is freed after the call.
				enabledParam = new TSetFieldEnabledParam { FieldNo = FieldNo, Enabled = Value };
				aControl.DoCommand(TDelfControlCommand.dccFeSetFieldEnabled, enabledParam);
				enabledParam.Free();
			}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		public class Meta : TClass  {
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static string ClassName( TDelfViewFeCommands.Meta Self ) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static bool ClassNameIs( TDelfViewFeCommands.Meta Self,  [In] string Name ) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent( TDelfViewFeCommands.Meta Self ) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static Type ClassInfo( TDelfViewFeCommands.Meta Self ) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static bool InheritsFrom( TDelfViewFeCommands.Meta Self, TClass AClass ) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static System.Reflection.MemberInfo MethodAddress( TDelfViewFeCommands.Meta Self,  [In] string AName ) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static string MethodName( TDelfViewFeCommands.Meta Self,  System.Reflection.MemberInfo ACode ) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress( [In] string AName ) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch( ref object Message ) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the unit's class constructor first, so unit-level setup is done before this class
		/// is used.
		/// </summary>
		static TDelfViewFeCommands() {
			RuntimeHelpers.RunClassConstructor(typeof(Units.DelfViewUnit).TypeHandle);
		}
	}
}

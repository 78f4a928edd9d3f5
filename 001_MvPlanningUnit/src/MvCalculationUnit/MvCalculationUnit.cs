/*
 * Keeps the assignment staff grid and the budget grid in step as the model changes.
 * TExprCalculation observes model messages, and Changed branches on each message's event. Inserts
 * and deletes fill empty guid cells in the staff grid. A delete-all on the staff grid calls
 * UpdateAssignmentStaffInBudget and recalculates every budget row. A value change in a tariff or
 * hours cell recalculates the affected budget rows. All work goes through the storage unit given
 * to the constructor.
 */
using System;
using System.Runtime.InteropServices;


using Mp = CyveviaSystemTypes;
using Borland.Delphi;
using Borland.Vcl;
using Type = System.Type;

namespace MvCalculationUnit
{
	using MvUtilsUnit;


	using Units;
	using MvModelUnit;
	using AuditStorageUnit;
	using BaseAppStorageUnit;
	using MvAssignmentEntryUnit;
	using TClass = Borland.Delphi._TClass;
	
	
	namespace Units
	{
		public class MvCalculationUnit
		{
		}
	}
	
	[TUnitName("MvCalculationUnit")]
	public partial class TExprCalculation : IObserver
	{
		/// <summary>
		/// Set once by the constructor. Changed casts it to TAuditStorageUnit, so any other storage
		/// type throws InvalidCastException there.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		internal void Changed(IObserverMessage Msg)
		{
			int Row;
			int LastIndex;
			TMd Model = null;
			TMd BudgetModel = null;
			TGridMd Grid;
			string Guid;
			TGridMd BudgetGrid = null;

			TAuditStorageUnit Storage;
			Storage = (TAuditStorageUnit)FAppStorageUnit;

			// Inserts and deletes from any grid lead here, not only those from the staff grid.
			// Each empty or whitespace-only guid cell then gets a fresh value from CreateGUID, so
			// every staff row has the guid that the tariff branch below uses to find its budget
			// model.
			if (Msg.GetEvent() == TObserverEvent.ObserverEvent_Insert || Msg.GetEvent() == TObserverEvent.ObserverEvent_Delete)
			{
				Grid = TMvUtil.GetGridModel(Storage, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");

				if (Grid != null && Grid.FindModel("guid", ref Model, false))
				{
					if (Model != null)
					{
						LastIndex = Model.ModelCount() - 1;

						for (var i = 0; i <= LastIndex; i++)
						{
							if (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(((TStrMd)Model.GetModel(i)).Value), "") == 0)
								((TStrMd)Model.GetModel(i)).Value = AuditBasicUnit.TAuditBasic.CreateGUID(false);
						}
					}
				}
			}
			else
			{
				if (Msg.GetEvent() == TObserverEvent.ObserverEvent_DeleteAll)
				{
					Grid = TMvUtil.GetGridModel(Storage, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
					// Delete-all messages from other grids are ignored by comparing their address
					// strings.
					if (Grid != null && string.CompareOrdinal(Msg.GetAddress().GetAsString(), Grid.GetAddress().GetAsString()) == 0)
					{
						BudgetGrid = TMvAssignmentEntryModel.GetBudgetGrid(Storage);
						if (BudgetGrid != null)
						{
							TMvAssignmentEntryModel.UpdateAssignmentStaffInBudget(Storage);
							// Budget rows are numbered from 1 here, so with 3 rows
							// CalculateBudgetRow runs for rows 1, 2 and 3.
							LastIndex = BudgetGrid.RowCount();
							for (var i = 1; i <= LastIndex; i++)
							{
								TMvAssignmentEntryModel.CalculateBudgetRow(Storage, i);
							}
						}
					}
				}
				else if (Msg.GetEvent() == TObserverEvent.ObserverEvent_ChangeValue)
				{
					// Message rows start at 0 and the grid helpers take rows starting at 1, so
					// message row 0 becomes row 1.
					Row = Msg.GetAddress().GetRow() + 1;
					Model = Storage.ModelManager.GetModelWithAddress(Msg.GetAddress());

					if (Model != null)
                    {
						if (Model.Owner != null && string.CompareOrdinal(Model.Owner.Id, "tariff-floatedit") == 0)
						{
							Grid = TMvUtil.GetGridModel(Storage, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
							Guid = TMvUtil.GetGridCellStrValue(Grid, "guid", Row);
							BudgetGrid = TMvAssignmentEntryModel.GetBudgetGrid(Storage);
							// A missing budget grid, or a guid with no matching budget model,
							// makes this false, and nothing is recalculated.
							if (BudgetGrid?.FindModel(Guid, ref BudgetModel, false) == true)
							{
								int first = 0, count = BudgetModel.ModelCount() - 1;
								// Only cells with a nonzero value are recalculated, with i + 1 as
								// the row: values 0, 2.5, 0 recalculate row 2 only.
								for (var i = first; i <= count; i++)
								{
									if (((TFloatMd)BudgetModel.GetModel(i)).Value != 0)
										TMvAssignmentEntryModel.CalculateBudgetRow(Storage, i + 1);
								}
							}
						}
						else if (string.CompareOrdinal(Model.Id, "hours") == 0)
						{							
							// A change to an hours cell recalculates the budget row with the same
							// number as the staff row.
							TMvAssignmentEntryModel.CalculateBudgetRow(Storage, Row);
						}
					}
				}
			}
		}

		void IObserver.Changed(IObserverMessage Msg)
		{
			this.Changed(Msg);
		}

        internal string GetObserverName()
        {
            return "- [" + ClassName(ClassType() as MetaTExprCalculation) + "]";
        }

        string IObserver.GetObserverName()
        {
            return this.GetObserverName();
        }



        /// <summary>
        /// Only AppStorageUnit is stored.
        /// </summary>
        public TExprCalculation(TBaseAppStorageUnit AppStorageUnit, string DestinationAddress, string ExprStr)
		{
            FAppStorageUnit = AppStorageUnit;
		}


		/// <summary>
		/// Free and the members after it forward to TObjectHelper in the manner of Delphi's
		/// TObject.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaTExprCalculation Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTExprCalculation Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTExprCalculation Self)
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTExprCalculation Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTExprCalculation Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTExprCalculation Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTExprCalculation Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
			return;
		}

		static TExprCalculation()
		{
		}
	}
}

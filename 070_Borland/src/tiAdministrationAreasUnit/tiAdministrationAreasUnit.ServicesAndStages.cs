/*
 * Holds a tree of services, each with a list of stages, each stage with a list of statuses.
 * Equality checks and deep copies walk this tree level by level. IsEqual on a service compares its
 * Id and Text, then hands off to the stage list, which compares stages pair by pair in order; each
 * stage in turn hands off to its status list. Assign on each level copies scalar fields and
 * rebuilds the child list from new copies, so a copy shares no child objects with its source. The
 * list classes free the objects they hold when cleared.
 */
using Borland.Vcl;

namespace tiAdministrationAreasUnit
{
	using tiStatusListUnit;

	/// <summary>
	/// A service node; the constructor creates Stages, and Dispose releases it once, guarded by
	/// Disposed_.
	/// </summary>
	public class TTigerService : System.Object, System.IDisposable
	{
		public int Id;
		public string Text;
		public bool New;
		public TTigerStageList Stages;
		public string Administrator;
		
		protected internal bool Disposed_;
		
		public TTigerService() : base()
		{
			this.Stages = new TTigerStageList();
		}
		
		public virtual void Dispose()
		{
			if (! (Disposed_))
			{
				this.Stages.Free();
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Returns false as soon as Id or Text differ; otherwise the stage lists decide. New and
		/// Administrator play no part. Text uses String.Compare, so the comparison is
		/// case-sensitive and culture-aware.
		/// </summary>
		public bool IsEqual(TTigerService aService)
		{
			bool Result;
			bool Test;
			bool Result2;
			int Test2;
			int Result3;
			Test = (this.Id != aService.Id);
			Result2 = false;
			if (Test)
			{
				return Result2;
			}
			else
			{
				Test2 = System.String.Compare(this.Text, aService.Text);
				Result3 = 0;
				if (Test2 != (Result3))
				{
					return Result2;
				}
				else
				{
					Result = this.Stages.IsEqual(aService.Stages);
				}
			}
			Result2 = Result;
			return Result2;
		}
		
		/// <summary>
		/// Copies Id and Text and deep-copies the stages; New and Administrator keep their current
		/// values.
		/// </summary>
		public void Assign(TTigerService Service)
		{
			this.Id = Service.Id;
			this.Text = Service.Text;
			this.Stages.Assign(Service.Stages);
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
	
	public class TTigerStageList : TList
	{
		/// <summary>
		/// Frees every stage before emptying the list. The guard and the raised bound make the
		/// do-while run once per index: Count 3 gives FinalValue 2, raised to 3, so Loop takes 0, 1
		/// and 2. Count 0 skips the loop.
		/// </summary>
		public override void Clear()
		{
			int Loop;
			int FinalValue;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					((TTigerStage)get_Items(Loop)).Free();
					++Loop;
				} while (!(Loop == FinalValue));
			}
			base.Clear();
		}
		
		/// <summary>
		/// Lists are equal only when the counts match and the stages match position by position, so
		/// the same stages in another order compare unequal. Two empty lists are equal because the
		/// count check passes and the loop is skipped.
		/// </summary>
		public bool IsEqual(TTigerStageList StageList)
		{
			bool Result;
			int Loop;
			int FinalValue;
			Result = (this.Count == StageList.Count);
			if (Result)
			{
				Loop = 0;
				FinalValue = this.Count-1;
				if (Loop <= FinalValue)
				{
					FinalValue++;
					do
					{
						Result = ((TTigerStage)get_Items(Loop)).IsEqual(
							((TTigerStage)StageList.get_Items(Loop)));
						if (!(Result))
						{
							break;
						}
						++Loop;
					} while (!(Loop == FinalValue));
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Clears first, which frees the stages held now, then appends a new copy of each source
		/// stage in the same order.
		/// </summary>
		public void Assign(TTigerStageList StageList)
		{
			TTigerStage Stage;
			int Loop;
			int FinalValue;
			Clear();
			Loop = 0;
			FinalValue = StageList.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					Stage = new TTigerStage();
					Stage.Assign(((TTigerStage)StageList.get_Items(Loop)));
					Add(Stage);
					++Loop;
				} while (!(Loop == FinalValue));
			}
		}
		
		/// <summary>
		/// Returns the first stage whose Id matches, or null when none does or the list is empty.
		/// </summary>
		public TTigerStage FindStage(int StageID)
		{
			TTigerStage Result;
			int Loop;
			int FinalValue;
			Result = null;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					if (((TTigerStage)get_Items(Loop)).Id == StageID)
					{
						Result = ((TTigerStage)get_Items(Loop));
						break;
					}
					++Loop;
				} while (!(Loop == FinalValue));
			}
			return Result;
		}
		
		/// <summary>
		/// Like the Id lookup, but PeriodId must also compare equal; the first stage matching both
		/// is returned, or null.
		/// </summary>
		public TTigerStage FindStage(int StageID,
			string PeriodID)
		{
			TTigerStage Result;
			int Loop;
			int FinalValue;
			Result = null;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					if ((((TTigerStage)get_Items(Loop)).Id == StageID) && 
						(System.String.Compare(((TTigerStage)get_Items(Loop)).PeriodId, 
							PeriodID) == 0))
					{
						Result = ((TTigerStage)get_Items(Loop));
						break;
					}
					++Loop;
				} while (!(Loop == FinalValue));
			}
			return Result;
		}
		

		/* Overloaded method FindStage for class TTigerStageList */
		public TTigerStage FindStage(string StageText)
		{
			// Matches on Text instead of Id and returns the first hit or null.
			TTigerStage Result;
			int Loop;
			int FinalValue;
			Result = null;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					if (System.String.Compare(((TTigerStage)get_Items(Loop)).Text, 
						StageText) == 0)
					{
						Result = ((TTigerStage)get_Items(Loop));
						break;
					}
					++Loop;
				} while (!(Loop == FinalValue));
			}
			return Result;
		}
	}
	
	/// <summary>
	/// A stage node; the constructor creates both Statuses and PossibleStatuses, and Dispose
	/// releases both.
	/// </summary>
	public class TTigerStage : System.Object, System.IDisposable
	{
		public int Id;
		public string Text;
		public bool New;
		public TTigerStatusList Statuses;
		public string PeriodId;
		public string Administrator;
		public string FileName;
		public string DefaultPath;
		public TTiStatusList PossibleStatuses;
		
		protected internal bool Disposed_;
		
		public TTigerStage() : base()
		{
			this.Statuses = new TTigerStatusList();
			PossibleStatuses = new TTiStatusList();
		}
		
		public virtual void Dispose()
		{
			if (! (Disposed_))
			{
				this.PossibleStatuses.Free();
				this.Statuses.Free();
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Compares Id, Text and PeriodId in that order and returns false at the first difference,
		/// then leaves the answer to the status lists. PossibleStatuses, FileName, DefaultPath,
		/// Administrator and New are not compared.
		/// </summary>
		public bool IsEqual(TTigerStage aStage)
		{
			bool Result;
			bool Test;
			bool Result2;
			int Test2;
			int Result3;
			int Test3;
			int Result4;
			Test = (this.Id != aStage.Id);
			Result2 = false;
			if (Test)
			{
				return Result2;
			}
			else
			{
				Test2 = System.String.Compare(this.Text, aStage.Text);
				Result3 = 0;
				if (Test2 != (Result3))
				{
					return Result2;
				}
				else
				{
					Test3 = System.String.Compare(this.PeriodId, aStage.PeriodId);
					Result4 = 0;
					if (Test3 != (Result4))
					{
						return Result2;
					}
					else
					{
						Result = this.Statuses.IsEqual(aStage.Statuses);
					}
				}
			}
			Result2 = Result;
			return Result2;
		}
		
		/// <summary>
		/// Copies Id, Text and PeriodId and deep-copies Statuses; PossibleStatuses, the path
		/// fields, Administrator and New are left unchanged.
		/// </summary>
		public void Assign(TTigerStage Stage)
		{
			this.Id = Stage.Id;
			this.Text = Stage.Text;
			this.PeriodId = Stage.PeriodId;
			this.Statuses.Assign(Stage.Statuses);
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
	
	public class TTigerStatusList : TList
	{
		/// <summary>
		/// Frees each status before emptying the list, with the same index walk as the stage list.
		/// </summary>
		public override void Clear()
		{
			int Loop;
			int FinalValue;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					((TTigerStatus)get_Items(Loop)).Free();
					++Loop;
				} while (!(Loop == FinalValue));
			}
			base.Clear();
		}
		
		/// <summary>
		/// Compares element by element in order and stops at the first mismatch; two empty lists
		/// give true.
		/// </summary>
		public bool IsEqual(TTigerStatusList StatusList)
		{
			bool Result;
			int Loop;
			int FinalValue;
			Result = (this.Count == StatusList.Count);
			if (Result)
			{
				Loop = 0;
				FinalValue = this.Count-1;
				if (Loop <= FinalValue)
				{
					FinalValue++;
					do
					{
						Result = ((TTigerStatus)get_Items(Loop)).IsEqual(
							((TTigerStatus)StatusList.get_Items(Loop)));
						if (!(Result))
						{
							break;
						}
						++Loop;
					} while (!(Loop == FinalValue));
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Frees the current statuses, then rebuilds the list from new copies of the source
		/// statuses.
		/// </summary>
		public void Assign(TTigerStatusList StatusList)
		{
			TTigerStatus Status;
			int Loop;
			int FinalValue;
			Clear();
			Loop = 0;
			FinalValue = StatusList.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					Status = new TTigerStatus();
					Status.Assign(((TTigerStatus)StatusList.get_Items(Loop)));
					Add(Status);
					++Loop;
				} while (!(Loop == FinalValue));
			}
		}
		
		/// <summary>
		/// Matches the argument against each status Id and returns the first match or null.
		/// </summary>
		public TTigerStatus FindStatus(int StageID)
		{
			TTigerStatus Result;
			int Loop;
			int FinalValue;
			Result = null;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					if (((TTigerStatus)get_Items(Loop)).Id == StageID)
					{
						Result = ((TTigerStatus)get_Items(Loop));
						break;
					}
					++Loop;
				} while (!(Loop == FinalValue));
			}
			return Result;
		}
		

		/* Overloaded method FindStatus for class TTigerStatusList */
		public TTigerStatus FindStatus(string StageText)
		{
			// Returns the first status whose Text compares equal to the argument, or null.
			TTigerStatus Result;
			int Loop;
			int FinalValue;
			Result = null;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					if (System.String.Compare(((TTigerStatus)get_Items(Loop)).Text, 
						StageText) == 0)
					{
						Result = ((TTigerStatus)get_Items(Loop));
						break;
					}
					++Loop;
				} while (!(Loop == FinalValue));
			}
			return Result;
		}
	}
	
	public class TTigerStatus : System.Object
	{
		public int Id;
		public string Text;
		public bool New;
		public int SortOrder;
		
		/// <summary>
		/// Equal when both Id and Text match; SortOrder and New are ignored.
		/// </summary>
		public bool IsEqual(TTigerStatus ATigerStatus)
		{
			bool Result;
			bool Test;
			bool Result2;
			int Test2;
			int Result3;
			Test = (this.Id != ATigerStatus.Id);
			Result2 = false;
			if (Test)
			{
				return Result2;
			}
			else
			{
				Test2 = System.String.Compare(this.Text, ATigerStatus.Text);
				Result3 = 0;
				if (Test2 != (Result3))
				{
					return Result2;
				}
				else
				{
					Result = true;
				}
			}
			Result2 = Result;
			return Result2;
		}
		
		/// <summary>
		/// Copies only Id and Text, so SortOrder and New on this status keep their values.
		/// </summary>
		public void Assign(TTigerStatus Status)
		{
			this.Id = Status.Id;
			this.Text = Status.Text;
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}

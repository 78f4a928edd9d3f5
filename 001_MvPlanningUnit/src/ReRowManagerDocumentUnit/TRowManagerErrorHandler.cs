/*
 * Runs four consistency checks on the row distribution of an audit storage unit and reports each
 * outcome as a warning to the shared error register. SeekErrors casts the storage unit and wraps
 * it in a new TSeekErrors_stackframe. It then runs the checks in a fixed order: unconnected
 * accounts with values, balance sheet totals, accounts lacking a key-ratio attribute, and account
 * rows lacking a post link. After that it calls UpdateErrorStatus once per check. The stackframe
 * carries the shared state: the storage unit, which every check reads, and AccountName, which the
 * post-link walk writes and the post-link message reads.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace ReRowManagerDocumentUnit
{
	[Borland.Delphi.TUnitNameAttribute("ReRowManagerDocumentUnit")]
	public class TRowManagerErrorHandler : ErrorRegistrationUnit.IErrorSeeker
	{
		
		public void SeekErrors(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ErrorRegistrationUnit.TTimePoint TimePoint)
		{
			// A fresh helper per call means AccountName never carries over from an earlier
			// SeekErrors run.
			TRowManagerErrorHandler.TSeekErrors_stackframe stackframe = new TRowManagerErrorHandler.TSeekErrors_stackframe();
			// A null AppStorageUnit yields null here and all checks are skipped. A non-null unit
			// of another type makes the cast throw InvalidCastException.
			stackframe.AuditStorageUnit = ((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit);
			bool NotConnected;
			bool BalanceDiffers;
			bool KeyRatioMissing;
			bool PostMissing;
			string KeyRatioList;
			NavigationViewTypesUnit.TExecuteMvForm ExecuteForm;
			// Every flag starts false, so when the storage unit or its AccountRowModelManager is
			// null, all four statuses are still registered below, each with false.
			NotConnected = false;
			BalanceDiffers = false;
			KeyRatioMissing = false;
			PostMissing = false;
			KeyRatioList = "";
			if (stackframe.AuditStorageUnit != null)
			{
				if (stackframe.AuditStorageUnit.AccountRowModelManager != null)
				{
					// All four checks finish before any status is registered, because the
					// post-link message needs the AccountName set by the last check.
					NotConnected = stackframe.Distribution_Check_Not_Connected();
					BalanceDiffers = stackframe.Distribution_Check_Balance();
					// KeyRatioList receives the collected names, and both the message and the hint
					// of the last registration reuse it.
					KeyRatioMissing = stackframe.Distribution_Check_NET_Check(ref KeyRatioList);
					PostMissing = stackframe.Distribution_post_kontroller_saknas();
				}
			}
			// One form target, identified by this GUID, is shared by all four registrations as the
			// action offered with each warning.
			ExecuteForm = new NavigationViewTypesUnit.TExecuteMvForm("{C49DA2CE-2719-4155-B19A-8022D9DB08DA}");
			// Each call passes its own error GUID, the group "rowmanagermodel", its flag as the
			// error state, warning severity, a message and a hint. The four calls differ only in
			// these values.
			ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(stackframe.AuditStorageUnit, "{317D8C04-CE9A-4010-8E6D-450592220F8F}", "rowmanagermodel", NotConnected, ErrorRegistrationUnit.TValidationControlType.vcWarning, "Det finns Ej kopplade konton i avsnittsindelningen.", "Gå till avsnittsindelningen och fliken \"Ej kopplade konton\"", ExecuteForm);
			ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(stackframe.AuditStorageUnit, "{B0C846DB-5637-4922-8A3F-8618B40FCEE5}", "rowmanagermodel", BalanceDiffers, ErrorRegistrationUnit.TValidationControlType.vcWarning, "Summa Tillgångar - Summa eget kapital och skulder är inte noll i Avsnittsindelningen", "Gå till Avsnittsindelning BR för att kontrollera differens i balansomslutningen.\r\n(Differensen kan bero på att Årets resultat inte är bokfört än.)", ExecuteForm);
			// AccountName is set only when a missing post link was found. Otherwise it stays null
			// and the message ends after "för ".
			ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(stackframe.AuditStorageUnit, "{D8E607D7-1BB3-4307-AE5A-5DE6B7AD76BB}", "rowmanagermodel", PostMissing, ErrorRegistrationUnit.TValidationControlType.vcWarning, "Koppling till Post saknas i avsnittsindelningen för " + stackframe.AccountName, "Koppling till Post saknas i avsnittsindelningen för ", ExecuteForm);
			ErrorRegistrationUnit.TRegisterError.GetInstance().UpdateErrorStatus(stackframe.AuditStorageUnit, "{BA6DEED8-EB22-4E82-AB43-7E3E43252FAC}", "rowmanagermodel", KeyRatioMissing, ErrorRegistrationUnit.TValidationControlType.vcWarning, "Nyckeltalsrad saknas i avsnittsindelningen för... \r\n" + KeyRatioList, "Nyckeltalsrad saknas i avsnittsindelningen för... \r\n" + KeyRatioList, ExecuteForm);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Wraps a class reference so the static class-level helpers below can take it as their
		/// Self argument and forward it to TObjectHelper.
		/// </summary>
		public struct MetaClass
		{
			public __na21253d601aa31a4612b438b Class;
		}
		
		[TMethodAttribute(4)]public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self.Class);
		}
		
		[TMethodAttribute(4)]public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self.Class, Name);
		}
		
		[TMethodAttribute(4)][return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self.Class);
		}
		
		[TMethodAttribute(4)]public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self.Class);
		}
		
		[TMethodAttribute(4)]public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self.Class, AClass);
		}
		
		[TMethodAttribute(4)]public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self.Class, AName);
		}
		
		[TMethodAttribute(4)]public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self.Class, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the static initializer of Units.ReRowManagerDocumentUnit to run before this class
		/// is first used.
		/// </summary>
		static TRowManagerErrorHandler()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReRowManagerDocumentUnit).TypeHandle);
		}
		[StructLayout(LayoutKind.Sequential, Pack=0)]private sealed class TSeekErrors_stackframe
		{
			public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit;
			public string AccountName;
			/// <summary>
			/// Returns true when some account from GetNotConnected has values and is not marked
			/// internal; an empty list gives false. Example: for accounts [no values, values and
			/// internal, values and not internal], Result goes false, false after reset, then true,
			/// and the loop stops. If the loop reaches the end, the last account either had no
			/// values or was internal, so the result is false.
			/// </summary>
			public bool Distribution_Check_Not_Connected()
			{
				bool Result;
				int Limit;
				int FirstIndex;
				SortedObjectListUnit.TSortedObjectList RowAccounts;
				int i;
				RowAccountUnit.TRowAccount ActualRowAccount;
				Result = false;
				RowAccounts = AuditStorageUnit.AccountRowModelManager.AccountList.GetNotConnected();
				FirstIndex = 0;
				// Limit is raised to Count, so the do-while runs i from 0 to Count-1. The
				// enclosing if skips the loop when the list is empty; the later loops use the same
				// pattern.
				Limit = (System.Convert.ToInt32(RowAccounts.Count) - 1);
				i = FirstIndex;
				if (Limit >= i)
				{
					Limit = Limit + 1;
					do
					{
						ActualRowAccount = ((RowAccountUnit.TRowAccount) (RowAccounts[i]));
						Result = ActualRowAccount.Values.HasValues();
						if (Result)
						{
							// An account with values that is internal is excused and scanning goes
							// on. Any other account with values ends the loop with true.
							if (AuditStorageUnit.AccountsManager.GetAccount(ActualRowAccount.AccountId).GetInternal()) Result = false;
							else break;
						}
						i = i + 1;
					} while (i != Limit);
				}
				return Result;
			}
			/// <summary>
			/// Returns true when the balance sheet's two SUM rows do not add up to zero, even after
			/// the rounding row's value is taken off the first total. Example: totals 100 and -99
			/// with a rounding row of 1 give a sum of 1; then 99 + -99 = 0, so the result is false.
			/// </summary>
			public bool Distribution_Check_Balance()
			{
				CustomVisualRows.TCustomVisualRow Row;
				double OutBS;
				double InBS;
				CustomVisualRows.TCustomVisualRow RoundChild;
				bool Result = false;
				CustomVisualRows.TCustomVisualRow TopColumn = null;
				CustomVisualRows.TCustomVisualRow RoundParent;
				double OutRoundBS = 0;
				// The rounding row is looked for only when the data row manager uses one. If
				// several children carry the caption "Avrundningsrad", the last one scanned wins.
				if (AuditStorageUnit.BalanceSheetVisualRowManager.DataRowManager.UseRoundRow)
				{
					RoundParent = AuditStorageUnit.BalanceSheetVisualRowManager.FindRow("{0CFE1EA4-CD98-4D79-A8FE-F4952FD4F6EA}");
					if (RoundParent != null)
					{
						int FirstChild = 0;
						int ChildIndex;
						int Limit = RoundParent.ChildCount - 1 - 1;
						ChildIndex = FirstChild;
						if (Limit >= ChildIndex)
						{
							Limit = Limit + 1;
							do
							{
								RoundChild = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) RoundParent)[ChildIndex]);
								if (RoundChild.Caption == "Avrundningsrad")
								{
									TopColumn = RoundChild;
								}
								ChildIndex = ChildIndex + 1;
							} while (ChildIndex != Limit);
						}
					}
				}
				// Without a rounding row, OutRoundBS stays 0 and the second comparison just
				// repeats the first.
				if (TopColumn != null)
				{
					OutRoundBS = ((double) TopColumn.Values[0]);
				}
				OutBS = 0;
				// A SUM row that is not found counts as 0 in the sum.
				Row = AuditStorageUnit.BalanceSheetVisualRowManager.FindRow("SUM{63C25E58-29DA-42AF-A314-1275BA428194}");
				if (Row != null)
				{
					OutBS = ((double) Row.Values[0]);
				}
				InBS = 0;
				Row = AuditStorageUnit.BalanceSheetVisualRowManager.FindRow("SUM{AA257EC3-36EF-4EFD-8D21-C0AF05A533D1}");
				if (Row != null)
				{
					InBS = ((double) Row.Values[0]);
				}
				// The doubles are compared exactly, so any fractional remainder counts as a
				// difference.
				if (OutBS + InBS != 0)
				{
					Result = true;
					OutBS = OutBS - OutRoundBS;
					if (OutBS + InBS == 0)
					{
						Result = false;
					}
				}
				return Result;
			}
			/// <summary>
			/// Gathers the names from GetAccountsWithoutAttribute for the income statement (given
			/// the year net profit/loss row) and for the balance sheet (given null). It joins them
			/// by CRLF into List and returns true when List is non-empty.
			/// </summary>
			public bool Distribution_Check_NET_Check(ref string List)
			{
				Borland.Vcl.TStringList SubCategories;
				bool Result = false;
				List = "";
				Borland.Vcl.TStringList Accs;
				string NettoAcc = "";
				string BortAcc = "";
				SubCategories = KeyRatioRowAttributeUnit.TKeyRatioRowAttribute.GetAccountsWithoutAttribute(AuditStorageUnit.IncomeStatementVisualRowManager, AuditStorageUnit.IncomeStatementDataRowManager.YearNetProfitLossRow);
				Accs = KeyRatioRowAttributeUnit.TKeyRatioRowAttribute.GetAccountsWithoutAttribute(AuditStorageUnit.BalanceSheetVisualRowManager, null);
				if (SubCategories.Count > 0)
				{
					int FirstIndex = 0;
					int Limit = (System.Convert.ToInt32(SubCategories.Count) - 1);
					int i = FirstIndex;
					if (Limit >= i)
					{
						Limit = Limit + 1;
						do
						{
							// Names are separated by CRLF with none after the last, so ["A","B"]
							// becomes "A\r\nB".
							if (i == 0) NettoAcc = SubCategories[i];
							else NettoAcc = NettoAcc + "\r\n" + SubCategories[i];
							i = i + 1;
						} while (i != Limit);
					}
					if (!string.IsNullOrEmpty(NettoAcc)) List = "\r\n" + NettoAcc;
				}
				if (Accs.Count > 0)
				{
					int FirstIndex = 0;
					int Limit = (System.Convert.ToInt32(Accs.Count) - 1);
					int i = FirstIndex;
					if (Limit >= i)
					{
						Limit = Limit + 1;
						do
						{
							if (i == 0) BortAcc = Accs[i];
							else BortAcc = BortAcc + "\r\n" + Accs[i];
							i = i + 1;
						} while (i != Limit);
					}
					// When both lists have names, List gets no leading CRLF: ["A","B"] with ["C"]
					// gives "A\r\nB\r\nC". With balance names only, the result is "\r\nC".
					if (!string.IsNullOrEmpty(NettoAcc)) List = NettoAcc + "\r\n" + BortAcc;
					else List = "\r\n" + BortAcc;
				}
				if (!string.IsNullOrEmpty(List)) Result = true;
				return Result;
			}
			/// <summary>
			/// Walks the top-level rows of the balance sheet, then the income statement, and
			/// returns true at the first row whose subtree holds an account row with no post id on
			/// any of its three checked ancestors. AccountName then holds the caption of the last
			/// such account found in that subtree.
			/// </summary>
			public bool Distribution_post_kontroller_saknas()
			{
				CustomVisualRows.TCustomVisualRow ChildRow;
				bool IncomePostMissed = false;
				int i;
				bool Result = false;
				CustomVisualRows.TCustomVisualRow BalanceRoot;
				CustomVisualRows.TCustomVisualRow IncomeRoot;
				BalanceRoot = ((CustomVisualRows.TCustomVisualRow) AuditStorageUnit.BalanceSheetVisualRowManager.Root);
				int FirstBalanceIndex = 0;
				int BalanceLimit = (System.Convert.ToInt32(BalanceRoot.ChildCount) - 1);
				i = FirstBalanceIndex;
				if (BalanceLimit >= i)
				{
					BalanceLimit = BalanceLimit + 1;
					do
					{
						ChildRow = ((CustomVisualRows.TCustomVisualRow) BalanceRoot[i]);
						bool CheckRow = true;
						// Data rows are always checked. Any other top-level row is checked only
						// when its first or second visual value is non-zero.
						if (!((ChildRow as CustomVisualRows.TCustomVisualDataRow) != null))
						{
							int HasValue;
							if (ChildRow.VisualValues[0] != ((Borland.Delphi.Currency) 0) | ChildRow.VisualValues[1] != ((Borland.Delphi.Currency) 0)) HasValue = 1;
							else HasValue = 0;
							CheckRow = (HasValue != 0);
						}
						if (CheckRow)
						{
							if (Distribution_Check_ifPostRowCorrect(IncomePostMissed, ChildRow))
							{
								Result = true;
							}
						}
						// On a hit in the balance sheet the method returns at once, so the income
						// statement is not scanned.
						if (Result)
						{
							return Result;
						}
						i = i + 1;
					} while (i != BalanceLimit);
				}
				IncomeRoot = ((CustomVisualRows.TCustomVisualRow) AuditStorageUnit.IncomeStatementVisualRowManager.Root);
				int FirstIncomeIndex = 0;
				int IncomeLimit = (System.Convert.ToInt32(IncomeRoot.ChildCount) - 1);
				i = FirstIncomeIndex;
				if (IncomeLimit >= i)
				{
					IncomeLimit = IncomeLimit + 1;
					do
					{
						ChildRow = ((CustomVisualRows.TCustomVisualRow) IncomeRoot[i]);
						bool CheckRow = true;
						if (!((ChildRow as CustomVisualRows.TCustomVisualDataRow) != null))
						{
							int HasValue;
							if (ChildRow.VisualValues[0] != ((Borland.Delphi.Currency) 0) | ChildRow.VisualValues[1] != ((Borland.Delphi.Currency) 0)) HasValue = 1;
							else HasValue = 0;
							CheckRow = (HasValue != 0);
						}
						if (CheckRow)
						{
							if (Distribution_Check_ifPostRowCorrect(IncomePostMissed, ChildRow))
							{
								Result = true;
							}
						}
						if (Result)
						{
							break;
						}
						i = i + 1;
					} while (i != IncomeLimit);
				}
				return Result;
			}
			/// <summary>
			/// Descends six levels below ChildRow. On each deepest path it looks for an account or
			/// split-account row at the fourth level, then the fifth, then the sixth, and only the
			/// first level that matches is checked. A row is therefore examined only when the tree
			/// under it reaches six levels. A failing match sets Result, but the walk goes on.
			/// </summary>
			public bool Distribution_Check_ifPostRowCorrect(bool ResultBool, CustomVisualRows.TCustomVisualRow ChildRow)
			{
				CustomVisualRows.TCustomVisualRow VisualAccountRow;
				CustomVisualRows.TCustomVisualRow CategoryRow;
				CustomVisualRows.TCustomVisualRow GroupRow;
				CustomVisualRows.TCustomVisualRow SubChildRow;
				CustomVisualRows.TCustomVisualRow WantingRow;
				CustomVisualRows.TCustomVisualRow LeafRow;
				int II;
				int JJ;
				int KK;
				int LL;
				int MM;
				int NN;
				int LastII;
				int LastJJ;
				int LastKK;
				int LastLL;
				int LastMM;
				int LastNN;
				bool Result = false;
				RowAttributeUnit.IRowAttribute Parent2;
				RowAttributeUnit.IRowAttribute Parent1;
				RowAttributeUnit.IRowAttribute Parent;
				string Post0;
				string Post1;
				string Post2;
				if (ChildRow != null)
				{
					LastII = ChildRow.ChildCount - 1 - 1;
					for (II = 0; II <= LastII; II++)
					{
						VisualAccountRow = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) ChildRow)[II]);
						LastJJ = VisualAccountRow.ChildCount - 1 - 1;
						for (JJ = 0; JJ <= LastJJ; JJ++)
						{
							CategoryRow = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) VisualAccountRow)[JJ]);
							LastKK = CategoryRow.ChildCount - 1 - 1;
							for (KK = 0; KK <= LastKK; KK++)
							{
								GroupRow = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) CategoryRow)[KK]);
								LastLL = GroupRow.ChildCount - 1 - 1;
								for (LL = 0; LL <= LastLL; LL++)
								{
									SubChildRow = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) GroupRow)[LL]);
									LastMM = SubChildRow.ChildCount - 1 - 1;
									for (MM = 0; MM <= LastMM; MM++)
									{
										WantingRow = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) SubChildRow)[MM]);
										LastNN = WantingRow.ChildCount - 1;
										for (NN = 0; NN <= LastNN; NN++)
										{
											LeafRow = ((CustomVisualRows.TCustomVisualRow) ((RowUnit.TRow) WantingRow)[NN]);
											// This branch runs once per leaf under SubChildRow, so
											// the same account can be checked, and its caption
											// stored, several times.
											if ((SubChildRow is AccountVisualRows.TVisualAccountRow) || (SubChildRow is SplitAccountRowAttributeUnit.TSplitAccountRow))
											{
												// Parent is looked up on the account's direct
												// parent, while Parent1 and Parent2 come from
												// GroupRow's parent and grandparent.
												Parent = ((CustomVisualRows.TCustomVisualRow) SubChildRow.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												Parent1 = ((CustomVisualRows.TCustomVisualRow) GroupRow.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												// A grandparent without the attribute has no PostId.
												Parent2 = ((CustomVisualRows.TCustomVisualRow) GroupRow.Parent.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												// Without the attribute on the direct parent, the
												// account is not reported, whatever the higher
												// levels hold.
												if (Parent != null)
												{
													Post2 = ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent.GetInstance()).PostId;
													Post1 = Parent1 != null ? ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent1.GetInstance()).PostId : "";
													Post0 = Parent2 != null ? ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent2.GetInstance()).PostId : "";
													// An empty or null PostId, or no attribute, counts as
													// missing. All three levels have to lack one.
													if (string.IsNullOrEmpty(Post2) && string.IsNullOrEmpty(Post0) && string.IsNullOrEmpty(Post1))
													{
														// Overwrites any earlier caption, so the last match
														// in the walk is the one reported.
														AccountName = SubChildRow.Caption;
														Result = true;
													}
												}
											}
											else if ((WantingRow is AccountVisualRows.TVisualAccountRow) || (WantingRow is SplitAccountRowAttributeUnit.TSplitAccountRow))
											{
												// Same test with WantingRow as the account, using
												// its parent and the parent and grandparent of
												// SubChildRow.
												Parent = ((CustomVisualRows.TCustomVisualRow) WantingRow.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												Parent1 = ((CustomVisualRows.TCustomVisualRow) SubChildRow.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												Parent2 = ((CustomVisualRows.TCustomVisualRow) SubChildRow.Parent.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												if (Parent != null)
												{
													Post2 = ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent.GetInstance()).PostId;
													Post1 = Parent1 != null ? ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent1.GetInstance()).PostId : "";
													Post0 = Parent2 != null ? ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent2.GetInstance()).PostId : "";
													if (string.IsNullOrEmpty(Post2) && string.IsNullOrEmpty(Post0) && string.IsNullOrEmpty(Post1))
													{
														AccountName = WantingRow.Caption;
														Result = true;
													}
												}
											}
											else if ((LeafRow is AccountVisualRows.TVisualAccountRow) || (LeafRow is SplitAccountRowAttributeUnit.TSplitAccountRow))
											{
												// Same test at the deepest level, using LeafRow's
												// parent and the parent and grandparent of
												// WantingRow.
												Parent = ((CustomVisualRows.TCustomVisualRow) LeafRow.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												Parent1 = ((CustomVisualRows.TCustomVisualRow) WantingRow.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												Parent2 = ((CustomVisualRows.TCustomVisualRow) WantingRow.Parent.Parent).RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
												if (Parent != null)
												{
													Post2 = ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent.GetInstance()).PostId;
													Post1 = Parent1 != null ? ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent1.GetInstance()).PostId : "";
													Post0 = Parent2 != null ? ((WorkPageRowAttributeUnit.TWorkPageRowAttribute) Parent2.GetInstance()).PostId : "";
													if (string.IsNullOrEmpty(Post2) && string.IsNullOrEmpty(Post0) && string.IsNullOrEmpty(Post1))
													{
														AccountName = LeafRow.Caption;
														Result = true;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				return Result;
			}
		}

	}
}

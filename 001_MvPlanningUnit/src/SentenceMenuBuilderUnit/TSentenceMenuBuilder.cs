/*
 * Builds nested menus of standard sentences from the vendor and user lists held by the sentence
 * handler singleton. InsertItems groups each sentence under a submenu for its trimmed stage, and
 * optionally under a category submenu within that stage. The sign of each item's Tag tells which
 * list the item came from. ReplaceMenuItem fills both menus and, when the user list may be edited,
 * appends an entry that opens the sentence editor.
 */
namespace SentenceMenuBuilderUnit
{
	using System;
	using System.ComponentModel;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	using AuditAppRes.Properties;

	using SentenceEditFormUnit = SentenceEditFormUnit;
	using SentenceHandlerUnit = SentenceHandlerUnit;
	using TSentenceList = SentenceHandlerUnit.TSentenceList;

	[TUnitNameAttribute("SentenceMenuBuilderUnit")]
	public partial class TSentenceMenuBuilder
	{
		internal void AddSentencesItemClick(object Sender)
		{
			string t;
			// The text selected in the focused edit control is used to prefill the editor; with no
			// edit control focused, an empty string is used.
			if (Forms.Screen.ActiveControl != null && Forms.Screen.ActiveControl is TCustomEdit)
			{
				t = (Forms.Screen.ActiveControl as TCustomEdit).SelText;
			}
			else
				t = "";
			// A negative Tag means the vendor list and any other value means the user list,
			// matching the sign rules in InsertItems and ReplaceMenuItem.
			if (Convert.ToInt32((Sender as TMenuItem).Tag) < 0)
				SentenceEditFormUnit.TSentenceEditForm.ShowDlg(SentenceHandlerUnit.TSentenceHandler.GetInstance().VendorsList, t);
			else
				SentenceEditFormUnit.TSentenceEditForm.ShowDlg(SentenceHandlerUnit.TSentenceHandler.GetInstance().UserList, t);
		}

		internal void InsertItems(TSentenceList SentenceList, TMenuItem MenuItem, bool ChgSignOnTag)
		{
			TMenuItem Item;
			TMenuItem StageItem;
			// Existing children are removed first, so each call rebuilds the menu from scratch.
			MenuItem.Clear();
			TMenuItem CategoryItem = null;
			if (SentenceList != null && SentenceList.Count > 0)
			{
				MenuItem.Enabled = true;
				for (int i = 0, last = SentenceList.Count - 1; i <= last; i++)
				{
					SentenceHandlerUnit.TSentence TempSentence = SentenceList[i];
					bool Added = false;
					// Sentences with an empty Stage match neither branch and get no menu item;
					// Added keeps a sentence from being placed twice.
					if (!Added && !string.IsNullOrEmpty(TempSentence.Stage) && string.IsNullOrEmpty(TempSentence.Category))
					{
						// FindMenuItem searches depth-first from the parent menu itself, so a
						// stage submenu is reused by its trimmed caption.
						StageItem = FindMenuItem(MenuItem, SysUtils.Trim(TempSentence.Stage));
						if (StageItem == null)
						{
							StageItem = (new TMenuItem(null));
							StageItem.Caption = SysUtils.Trim(TempSentence.Stage);
							MenuItem.Add(StageItem);
						}
						Item = (new TMenuItem(null));
						Item.Caption = TempSentence.Description;
						Item.OnClick = SentenceItemClick;
						// Tag is the index plus one so that it is never zero; for example, index 0
						// gives -1 for the vendor list and 1 for the user list.
						Item.Tag = Borland.Vcl.Units.Math.IfThen(ChgSignOnTag, -(i+1), i+1);
						StageItem.Add(Item);
						Added = true;
					}
					if (!Added && !string.IsNullOrEmpty(TempSentence.Stage) && !string.IsNullOrEmpty(TempSentence.Category))
					{
						StageItem = FindMenuItem(MenuItem, SysUtils.Trim(TempSentence.Stage));
						if (StageItem == null)
						{
							StageItem = (new TMenuItem(null));
							StageItem.Caption = SysUtils.Trim(TempSentence.Stage);
							MenuItem.Add(StageItem);
						}
						// Categories are matched only among the direct children of the stage item,
						// so the same category name can appear under different stages.
						CategoryItem = FindCategoryItem(StageItem, SysUtils.Trim(TempSentence.Category));
						if (CategoryItem == null)
						{
							CategoryItem = (new TMenuItem(null));
							CategoryItem.Caption = SysUtils.Trim(TempSentence.Category);
							StageItem.Add(CategoryItem);
						}
						Item = (new TMenuItem(null));
						Item.Caption = TempSentence.Description;
						Item.OnClick = SentenceItemClick;
						Item.Tag = Borland.Vcl.Units.Math.IfThen(ChgSignOnTag, -(i+1), i+1);
						CategoryItem.Add(Item);
						Added = true;
					}
				}
			}
			else
				MenuItem.Enabled = false;
		}

		public void ReplaceMenuItem(TMenuItem VendorMenuItem, TMenuItem UserMenuItem)
		{
			InsertItems(SentenceHandlerUnit.TSentenceHandler.GetInstance().VendorsList, VendorMenuItem, true);
			InsertItems(SentenceHandlerUnit.TSentenceHandler.GetInstance().UserList, UserMenuItem, false);
			// When the user list is editable, the user menu is re-enabled even if InsertItems
			// disabled it for being empty.
			if (SentenceHandlerUnit.TSentenceHandler.GetInstance().UserList.CanBeChanged)
			{
				UserMenuItem.Enabled = true;
				TMenuItem Item0;
				// A separator is added only when sentence items already exist, so an empty menu
				// does not start with a divider.
				if (UserMenuItem.Count > 0)
				{
					Item0 = (new TMenuItem(null));
					Item0.Caption = "-";
					UserMenuItem.Add(Item0);
				}
				Item0 = (new TMenuItem(null));
				Item0.Caption = AuditAppRes.Properties.Resources.SentenceMenuBuilder_CreateAndChangeStandardTexts;
				// Tag 1 is positive, so AddSentencesItemClick opens the editor on the user list.
				Item0.Tag = 1;
				Item0.OnClick = AddSentencesItemClick;
				UserMenuItem.Add(Item0);
			}
		}
		/// <summary>
		/// Returns the same builder on every call, creating it on the first.
		/// </summary>
		public static TSentenceMenuBuilder GetInstance()
		{
			if (SentenceMenuBuilder == null)
				SentenceMenuBuilder = (new TSentenceMenuBuilder());
			return SentenceMenuBuilder;
		}

		static TSentenceMenuBuilder SentenceMenuBuilder;

		/// <summary>
		/// Compares untrimmed captions exactly and returns the first depth-first match, or null
		/// when StartItem is null or nothing matches.
		/// </summary>
		private static TMenuItem FindMenuItem(TMenuItem StartItem, string Text)
		{
			TMenuItem Result = null;
			if (StartItem != null)
				if (StartItem.Caption == Text)
					Result = StartItem;
				else
				{
					for (int i = 0, last = StartItem.Count - 1; i <= last; i++)
					{
						Result = FindMenuItem(StartItem[i], Text);
						if (Result != null)
							break;
					}
				}
			return Result;
		}
		private static TMenuItem FindCategoryItem(TMenuItem StartItem, string Text)
		{
			TMenuItem Result = null;
			for (int i = 0, last = StartItem.Count - 1; i <= last; i++)
			{
				string s = StartItem[i].Caption;
				if (s == Text)
				{
					Result = StartItem[i];
					break;
				}
			}
			return Result;
		}
	}

}

/*
 * Keeps a list of recently used file paths, newest first and capped by Maximum, and mirrors it
 * into a VCL menu as TMRUMenuItem entries. Each change to the list through AddItem, RemoveItem,
 * SetMaximum or a click with RemoveOnClick set ends in PopulateMenu. PopulateMenu first deletes
 * every TMRUMenuItem from the target menu through RemoveAllItems and then rebuilds them all,
 * rather than patching items. Load and Save move the list to and from the settings singleton's
 * section named by AutoSaveKey, and the maximum count is kept under "Last files". GetMenuCaption
 * builds each caption and shortens long paths by pixel width when the owner is a form, and by
 * character count otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DraleFen
{
	/// <summary>
	/// Most Recently Used File List
	/// </summary>
	[TUnitName(nameof(DraleFen))]
	public partial class TMRUFileList : Component
	{
		/// <summary>
		/// FMenuItems holds the paths with index 0 as the newest entry. FMaximum stays within 0..9.
		/// FInhibitUpdate stops AddItem from rebuilding the menu during batch adds.
		/// </summary>
		private TMenuItem FFileMenu; private TStringList FMenuItems; private byte FMaximum, FMaxFilenameLength; private bool FRemoveOnClick, FUseSubmenu, FInhibitUpdate, FOwnerIsAForm, Disposed_;
		private string FSubmenuName, FAutoSaveKey; private TMRUClick FOnMRUClick; private TCanvas FOwnerCanvas;
		protected internal void SetMaximum(byte Val)
		{
			// InRange is inclusive, so 0..9 is accepted and any other value, such as 12, becomes
			// 5.
			if (!Borland.Vcl.Units.Math.InRange(Val, 0, 9))
				Val = 5;
			if (FMaximum != Val)
			{
				if (CYVEVIASettingsUnit.TMEPSettings.GetInstance() != null)
				{
					// Save this to the ini file.
					CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
					// The settings object's VersionNr is saved here and restored after the writes,
					// so the change WriteVersionNr makes to it does not outlast this block.
					string VersionNr = Settings.VersionNr;
					Settings.WriteVersionNr("Last files", false);
					Settings.WriteInteger("Last files", "MaxFilesCount", Val, false);
					Settings.VersionNr = VersionNr;
				}
				// Only shrinking trims the list, dropping from the end (the oldest entries). For
				// example, 7 entries with Val 4 leaves the 4 newest; growing restores nothing.
				if (Val < FMaximum)
				{
					while (Val < FMenuItems.Count)
						FMenuItems.Delete(FMenuItems.Count - 1);
					PopulateMenu();
				}
				FMaximum = Val;
			}
		}

		protected internal void SetFileMenu(Borland.Vcl.TMenuItem Val)
		{
			// The old items must be removed while FFileMenu still points at the previous menu,
			// because RemoveAllItems searches from FFileMenu.
			RemoveAllItems();
			FFileMenu = Val;
			PopulateMenu();
		}

		protected internal void SetUseSubmenu(bool Val)
		{
			if (FUseSubmenu != Val)
			{
				FUseSubmenu = Val;
				PopulateMenu();
			}
		}

		protected internal void SetSubmenuName(string Val)
		{
			// A null name and an empty name count as equal, so switching between them triggers no
			// rebuild.
			if ((FSubmenuName ?? "") != (Val ?? ""))
			{
				FSubmenuName = Val;
				if (FUseSubmenu)
					PopulateMenu();
			}
		}

		protected internal void MRUClicked(object Sender)
		{
			TMRUMenuItem ClickedItem = (TMRUMenuItem) Sender;
			// ItemNumber is 1-based (PopulateMenu sets it to ItemLoop + 1), so 1 is subtracted to
			// reach the list index.
			string Nothing = FMenuItems.get_Strings(ClickedItem.ItemNumber - 1);
			if (FRemoveOnClick)
			{
				// The path was read above, so the handler still gets it although the entry is
				// deleted before the handler runs.
				FMenuItems.Delete(ClickedItem.ItemNumber - 1);
				PopulateMenu();
			}
			if (FOnMRUClick != null)
				FOnMRUClick(Sender, Nothing);
		}

		protected internal virtual void PopulateMenu()
		{
			bool DirectMenu;
			int ItemLoop;
			int InsertIndex;
			TMRUMenuItem MenuItem;
			Borland.Vcl.TMenuItem ParentMenu;
			if (FFileMenu != null)
			{
				RemoveAllItems();
				if (FMenuItems.Count != 0)
				{
					// If FFileMenu has children, the items are appended after them. If it is a
					// leaf, they go into its parent at its own index, which pushes it down; at
					// index 3, the separator lands at 3, the files at 4 and up, and FFileMenu
					// after them.
					DirectMenu = FFileMenu.Count != 0;
					if (!DirectMenu)
					{
						InsertIndex = FFileMenu.MenuIndex;
						ParentMenu = FFileMenu.Parent;
					}
					else
					{
						InsertIndex = FFileMenu.Count;
						ParentMenu = FFileMenu;
					}
					// In submenu mode the files go at the top of FFileMenu's own children, with no
					// separator.
					if (FUseSubmenu)
					{
						ParentMenu = FFileMenu;
						InsertIndex = 0;
					}
					else
					{
						// The separator is also a TMRUMenuItem, so RemoveAllItems and
						// SetMenusEnabled treat it like the file entries.
						MenuItem = new TMRUMenuItem(ParentMenu);
						MenuItem.Caption = "-";
						ParentMenu.Insert(InsertIndex, MenuItem);
						InsertIndex++;
					}
					for (ItemLoop=0; ItemLoop < FMenuItems.Count; ItemLoop++)
					{
						MenuItem = new TMRUMenuItem(ParentMenu);
						MenuItem.Caption = GetMenuCaption(ItemLoop);
						// This 1-based number is how MRUClicked finds the path again.
						MenuItem.ItemNumber = (byte) (ItemLoop + 1);
						MenuItem.OnClick = MRUClicked;
						ParentMenu.Insert(InsertIndex, MenuItem);
						InsertIndex++;
					}
				}
			}
		}

		protected internal string GetMenuCaption(int Index)
		{
			string Result;
			string CaptionStr;
			StorageTypes.TStorageMetaData MetaData;
			StorageTypes.TArchiveStatus Status;
			// The "&" makes the digit the accelerator key, so Index 0 gives "&1 ".
			Result = "&" + Borland.Vcl.Units.SysUtils.IntToStr(Index + 1) + " ";
			CaptionStr = FMenuItems.get_Strings(Index);
			// An ampersand in the path would otherwise be shown as an accelerator marker in the
			// menu.
			CaptionStr = Borland.Vcl.Units.StrUtils.ReplaceStr(CaptionStr, "&", "_");
			MetaData = new StorageTypes.TStorageMetaData();
			try
			{
				Status = StorageManagerUnit.TStorageManager.GetFileMetaData(CaptionStr, MetaData, null);
				// For these three statuses the full path is kept unless the metadata value
				// "Bureau" is "1". Any other status shows only the file name.
				if ((StorageTypes.TArchiveStatus.asOk == Status) || (StorageTypes.TArchiveStatus.asWriteDenied == Status) || (StorageTypes.TArchiveStatus.asReadOnly == Status))
				{
					if (MetaData["Bureau"] == "1")
						CaptionStr = Borland.Vcl.Units.SysUtils.ExtractFileName(CaptionStr);
				}
				else
				{
					CaptionStr = Borland.Vcl.Units.SysUtils.ExtractFileName(CaptionStr);
				}
			}
			finally
			{
				// FreeAndNil takes its argument by reference as an object, so the metadata is
				// passed through an object-typed local.
				object MetaDataObject = MetaData;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref MetaDataObject);
			}
			// Form owners measure width in pixels on the form's canvas; other owners count
			// characters.
			if (FOwnerIsAForm)
				Result = Result + Abbreviate(this, CaptionStr);
			else
				Result = Result + AbbreviateByLength(this, CaptionStr);
			return Result;
		}

		// Constructor and Destructor
		public TMRUFileList(System.ComponentModel.Component Owner)
		{
			// ReadMaximum assigns FMaximum directly instead of going through SetMaximum, so it can
			// run before FMenuItems exists.
			TComponentHelper.Create(this, Owner);
			ReadMaximum();
			FRemoveOnClick = false;
			FUseSubmenu = false;
			// This goes through SetSubmenuName, but FUseSubmenu is false at this point, so
			// PopulateMenu does not run while FMenuItems is still unset.
			SubmenuName = "Reopen";
			FMenuItems = new TStringList();
			// This maintains the most recently opened file order
			FMenuItems.Sorted = false;
			FInhibitUpdate = false;
			FOnMRUClick = null;
			FAutoSaveKey = "Last files2";
			FOwnerIsAForm = Owner is Borland.Vcl.TForm;
			if (FOwnerIsAForm)
			{
				// Do string and font manipulation for Menus
				FOwnerCanvas = (Owner as Borland.Vcl.TForm).Canvas;
				// The form limit of 230 is compared with TextWidth pixels; the limit of 30 is a
				// character count.
				FMaxFilenameLength = 230;
			}
			else
				FMaxFilenameLength = 30;
		}

		public new virtual void Dispose()
		{
			// Disposed_ makes repeated calls no-ops.
			if (!Disposed_)
			{
				FMenuItems.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		public void AddItem([TFileName] string aFile)
		{
			int Index;
			Index = FMenuItems.IndexOf(aFile);
			// A known path is moved to the top and the count is unchanged, so no trimming is
			// needed.
			if (Index > -1)
				// File is already on the list
				FMenuItems.Move(Index, 0);
			else
			{
				FMenuItems.Insert(0, aFile);
				// Inserting a new path into a full list drops the oldest: with a maximum of 5 and
				// 5 entries, the sixth add deletes the last one. With a maximum of 0, every new
				// path is removed at once.
				while (FMenuItems.Count > FMaximum)
					FMenuItems.Delete(FMenuItems.Count - 1);
			}
			if (!FInhibitUpdate)
				PopulateMenu();
		}

		public void AddStringList(TStringList Files)
		{
			int StrListLoop;
			// The menu is rebuilt once at the end instead of once per file. Each file goes to the
			// top in turn, so the last entry of Files ends up first.
			FInhibitUpdate = true;
			for (StrListLoop = 0; StrListLoop < Files.Count; StrListLoop++)
				AddItem(Files.get_Strings(StrListLoop));
			FInhibitUpdate = false;
			PopulateMenu();
		}

		public void AddStrings(TStrings Files)
		{
			int StrListLoop;
			FInhibitUpdate = true;
			for (StrListLoop = 0; StrListLoop < Files.Count; StrListLoop++)
				AddItem(Files.get_Strings(StrListLoop));
			FInhibitUpdate = false;
			PopulateMenu();
		}

		public bool Load()
		{
			bool Result;
			int FileLoop;
			TStringList FileList;
			string FileName;
			Result = false;
			if (!string.IsNullOrEmpty(FAutoSaveKey) && (CYVEVIASettingsUnit.TMEPSettings.GetInstance() != null))
			{
				// The key check is done first, so a false result leaves the list untouched.
				FMenuItems.Clear();
				FileList = new TStringList();
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadSection(FAutoSaveKey, FileList, false);
				for (FileLoop = 0; FileLoop < FileList.Count; FileLoop++)
				{
					FileName = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString(FAutoSaveKey, FileList.get_Strings(FileLoop), "", false);
					// Empty values and paths that no longer exist on disk are dropped during
					// loading.
					if (!string.IsNullOrEmpty(FileName) && (Borland.Vcl.Units.SysUtils.FileExists(FileName)))
						FMenuItems.Add(FileName);
				}
				FileList.Free();
				PopulateMenu();
				Result = true;
			}
			return Result;
		}

		public bool Save()
		{
			bool Result;
			int FileLoop;
			Result = false;
			if (!string.IsNullOrEmpty(FAutoSaveKey) && (CYVEVIASettingsUnit.TMEPSettings.GetInstance() != null))
			{
				// Erasing first removes stale F-keys left by a longer earlier list. Entries are
				// written as F0, F1 and so on, in newest-first order.
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().EraseSection(FAutoSaveKey, false);
				for (FileLoop = 0; FileLoop < Items.Count; FileLoop++)
					CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString(FAutoSaveKey, "F" + Borland.Vcl.Units.SysUtils.IntToStr(FileLoop), Items.get_Strings(FileLoop), false);
				Result = true;
			}
			return Result;
		}

		public void RemoveAllItems()
		{
			int Loop;
			Borland.Vcl.TMenuItem ParentMenu;
			if (FFileMenu != null)
			{
				// This picks the same parent as PopulateMenu does outside submenu mode.
				if (FFileMenu.Count != 0)
					ParentMenu = FFileMenu;
				else
					ParentMenu = FFileMenu.Parent;
				// The loop runs backwards so each Delete only shifts indices that have already
				// been visited. Only TMRUMenuItem entries are removed, and other menu items stay.
				for (Loop = ParentMenu.Count - 1; Loop >= 0; Loop--)
				{
					if (ParentMenu.get_Items(Loop) is TMRUMenuItem)
						ParentMenu.Delete(Loop);
				}
			}
		}

		public void RemoveItem([TFileName] string aFile)
		{
			int Index;
			Index = FMenuItems.IndexOf(aFile);
			if (Index > -1)
			{
				FMenuItems.Delete(Index);
				PopulateMenu();
			}
		}

		public void ReadMaximum()
		{
			if (CYVEVIASettingsUnit.TMEPSettings.GetInstance() != null)
			{
				FMaximum = (byte) CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger("Last files", "MaxFilesCount", 5, false);
				// A stored value outside 0..9 after the byte cast falls back to 5.
				if (!Borland.Vcl.Units.Math.InRange(FMaximum, 0, 9))
					FMaximum = 5;
			}
			else
				FMaximum = 5;
		}

		public void SetMenusEnabled(bool Enabled)
		{
			int Loop;
			Borland.Vcl.TMenuItem ParentMenu;
			if (FFileMenu != null)
			{
				if (FFileMenu.Count != 0)
					ParentMenu = FFileMenu;
				else
					ParentMenu = FFileMenu.Parent;
				// This also enables or disables the separator, because it is a TMRUMenuItem too.
				for (Loop = ParentMenu.Count - 1; Loop >= 0; Loop--)
				{
					if (ParentMenu.get_Items(Loop) is TMRUMenuItem)
						ParentMenu.get_Items(Loop).Enabled = Enabled;
				}
			}
		}

		[Browsable(false)]
		public TStringList Items
		{
			get => FMenuItems;
		}
		[Browsable(true)]
		[DefaultValue((short) 5)]
		public byte Maximum
		{
			get => FMaximum;
			set => SetMaximum(value);
		}
		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool RemoveOnClick
		{
			get => FRemoveOnClick;
			set => FRemoveOnClick = value;
		}
		[Browsable(true)]
		[DefaultValue((short) 0)]
		public bool UseSubmenu
		{
			get => FUseSubmenu;
			set => SetUseSubmenu(value);
		}
		[Browsable(true)]
		public string SubmenuName
		{
			get => FSubmenuName;
			set => SetSubmenuName(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMRUClick get_OnMRUItemClick() { return FOnMRUClick; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMRUItemClick(TMRUClick Value) { FOnMRUClick = Value; }

		public event TMRUClick OnMRUItemClick
		{
			// The event holds one handler: add replaces any current handler, and remove clears it
			// only when the given handler is the current one.
			[MethodImpl(MethodImplOptions.Synchronized)] add => set_OnMRUItemClick(value);
			[MethodImpl(MethodImplOptions.Synchronized)] remove { if (FOnMRUClick == value) set_OnMRUItemClick(null); }
		}

		[Browsable(true)]
		public Borland.Vcl.TMenuItem FileMenu
		{
			get => FFileMenu;
			set => SetFileMenu(value);
		}
		[Browsable(true)]
		public string AutoSaveKey
		{
			get => FAutoSaveKey;
			set => FAutoSaveKey = value;
		}
		[Browsable(true)]
		public byte MaxFilenameLength
		{
			get => FMaxFilenameLength;
			set => FMaxFilenameLength = value;
		}

		private static string Abbreviate(TMRUFileList Self, string CaptionStr)
		{
			string Result;
			string Delimiter = Borland.Vcl.Units.SysUtils.PathDelim.ToString();
			// A MaxFilenameLength of 0 turns shortening off.
			if ((Self.FOwnerCanvas.TextWidth(CaptionStr) > Self.MaxFilenameLength) && (Self.MaxFilenameLength != 0))
			{
				Result = Borland.Vcl.Units.SysUtils.ExtractFileName(CaptionStr);
				// This keeps the text up to the first delimiter, then "...", the delimiter and the
				// file name. AnsiPos is 1-based, so it includes the delimiter:
				// "C:\Data\Projects\plan.txt" becomes "C:\...\plan.txt".
				Result = CaptionStr.Substring(0, Borland.Vcl.Units.SysUtils.AnsiPos(Delimiter, CaptionStr)) + "..." + Delimiter + Result;
				if (Self.FOwnerCanvas.TextWidth(Result) > Self.MaxFilenameLength)
				{
					// If the short form is wider than the full path, shortening starts from the
					// full path instead.
					if (Self.FOwnerCanvas.TextWidth(Result) > Self.FOwnerCanvas.TextWidth(CaptionStr))
						Result = CaptionStr;
					Result = Result + "...";
					// The character just before the trailing "..." is removed until the text fits
					// or only three characters remain.
					while ((Self.FOwnerCanvas.TextWidth(Result) > Self.MaxFilenameLength) && (Result.Length > 3))
						Result = Result.Remove(Result.Length - 4, 1);
					if (Result.Length > 3)
					{
						// A dot or space left just before the "..." is dropped, so "report ..."
						// becomes "report...".
						if (Result[Result.Length - 4] == '.')
							Result = Result.Remove(Result.Length - 4, 1);
						else if (Result[Result.Length - 4] == ' ')
							Result = Result.Remove(Result.Length - 4, 1);
					}
				}
				else
					Result = Borland.Vcl.Units.FileCtrl.MinimizeName(CaptionStr, Self.FOwnerCanvas, Self.MaxFilenameLength);
			}
			else
				Result = CaptionStr;
			return Result;
		}

		private static string AbbreviateByLength(TMRUFileList Self, string CaptionStr)
		{
			string Result;
			string Delimiter = Borland.Vcl.Units.SysUtils.PathDelim.ToString();
			if (((CaptionStr?.Length ?? 0) > Self.MaxFilenameLength) && (Self.MaxFilenameLength != 0))
			{
				Result = Borland.Vcl.Units.SysUtils.ExtractFileName(CaptionStr);
				Result = CaptionStr.Substring(0, Borland.Vcl.Units.SysUtils.AnsiPos(Delimiter, CaptionStr)) + "..." + Delimiter + Result;
				if (Result.Length > Self.MaxFilenameLength)
				{
					if (Result.Length > CaptionStr.Length)
						Result = CaptionStr;
					// The caption is cut to MaxFilenameLength characters and then "..." is added,
					// so a limit of 30 yields up to 33 characters. If the short form already fits,
					// it is kept as it is.
					Result = Result.Substring(0, Self.MaxFilenameLength);
					Result = Result + "...";
					if (Result.Length > 3)
					{
						if (Result[Result.Length - 4] == '.')
							Result = Result.Remove(Result.Length - 4, 1);
						else if (Result[Result.Length - 4] == ' ')
							Result = Result.Remove(Result.Length - 4, 1);
					}
				}
			}
			else
				Result = CaptionStr;
			return Result;
		}
	}
}

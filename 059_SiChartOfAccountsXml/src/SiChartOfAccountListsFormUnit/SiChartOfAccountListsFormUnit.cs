/*
 * Lists the chart-of-accounts templates stored in a set of archive files and lets the user pick
 * one, rename it, delete it or mark it as the default. TCOAInfodata pairs one loaded model with
 * the path of the archive it came from, and caches that model's metadata. ShowDlg drives
 * everything in a fixed order: it stores the callbacks and help topic, adjusts the buttons, loads
 * and sorts the entries into FDataList, fills the grid, and runs the form modally. After OK it
 * returns the chosen entry's Filename. The grid's row index is the index into FDataList, so every
 * action first checks that the row is in range.
 */
namespace SiChartOfAccountListsFormUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using CyveviaSystemUtils;
	using CYVEVIAZipFileUnit;
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl.Units;
	using CYVEVIAMessagesUnit;
	using ScreenCursorStackUnit;
	using SiChartOfAccountsXml;
	using StructuredInfoUnit;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	[TUnitNameAttribute("SiChartOfAccountListsFormUnit")]
	public partial class TCOAInfodata : IDisposable
	{
		/// <summary>
		/// Path of the archive that holds the model. Delete removes this whole file, and rename
		/// rewrites the entry inside it.
		/// </summary>
		internal System.String FZipArchiveFileName;
		
		internal TStructuredInfo FSI;
		
		/// <summary>
		/// True only when the metadata Type_ equals "STANDARD" exactly (ordinal, case-sensitive).
		/// Such entries cannot be deleted or renamed.
		/// </summary>
		internal System.Boolean FIsStandard;
		
		internal System.String FGuid;
		
		internal System.Int32 FSruFile;
		
		internal System.Boolean FHideFile;
		
		protected internal System.Boolean Disposed_;
		
		/// <summary>
		/// Copies the metadata into fields, so it must run again whenever FSI is replaced, as
		/// ReloadSI does.
		/// </summary>
		internal void Init()
		{
			IXMLMetadataType md;
			md = SiChartOfAccountsXml.Units.SiChartOfAccountsXml.GetChartOfAccountsMetaData(FSI.MetaData);
			FIsStandard = System.String.CompareOrdinal(md.Type_, "STANDARD") == 0;
			FGuid = md.Guid;
			FSruFile = md.Srufile;
			FHideFile = md.HideFile;
		}
		public TCOAInfodata(System.String ZipArchiveFileName, TStructuredInfo SI)
		{
			FZipArchiveFileName = ZipArchiveFileName;
			FSI = SI;
			Init();
		}
		
		/// <summary>
		/// Closes the model through the shared manager once. Any later call does nothing because of
		/// Disposed_.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				TStructuredInfoManager.GetInstance().CloseModel(FSI, false);
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The filename is read before CloseModel because FSI is replaced right after. Init then
		/// refreshes the cached metadata from the newly loaded model.
		/// </summary>
		public void ReloadSI()
		{
			System.String Filename;
			Filename = FSI.Filename;
			TStructuredInfoManager.GetInstance().CloseModel(FSI, true);
			FSI = TStructuredInfoManager.GetInstance().GetModel(Filename, default(TFormatHandler), true);
			Init();
		}
		
		[BrowsableAttribute(false)]
		public TStructuredInfo SI
		{
			get
			{
				return FSI;
			}
		}
		[BrowsableAttribute(false)]
		public System.String Guid
		{
			get
			{
				return FGuid;
			}
		}
		[BrowsableAttribute(false)]
		public System.Int32 SruFile
		{
			get
			{
				return FSruFile;
			}
		}
		[BrowsableAttribute(false)]
		public System.Boolean HideFile
		{
			get
			{
				return FHideFile;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(4u)]
		public static String ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static Boolean ClassNameIs(TClass Self, String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static Boolean InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TClass Self, String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static String MethodName(TClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public Object FieldAddress(String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TCOAInfodata()
		{
		    RuntimeHelpers.RunClassConstructor(typeof(Units.SiChartOfAccountListsFormUnit).TypeHandle);
		}
	}
	[TUnitNameAttribute("SiChartOfAccountListsFormUnit")]
	public class TChartOfAccountListsForm : TForm
	{
		public TPanel Panel1;
		
		public TPanel Panel2;
		
		public TButton DeleteButton;
		
		public TButton EditNameButton;
		
		public TButton SelectAsStandardButton;
		
		public TButton HelpButton;
		
		public TButton OKButton;
		
		public TButton CancelButton;
		
		public TStringGrid StringGrid;
		
		public THeaderControl HeaderControl;
		
		public TPanel ResizeSymbolPanel;
		
		public TPanel ResizeSymbolPanel2;
		
		public TStatusBar ResizeSymbolStatusBar;
		
		/// <summary>
		/// Both callbacks may be null. A null FSetDefaultCOA hides its button in UpdateButtons, and
		/// a null FOkToRemoveCOA lets a delete go on without asking it.
		/// </summary>
		internal TSetDefaultCOA FSetDefaultCOA;
		
		internal TOkToRemoveCOA FOkToRemoveCOA;
		
		/// <summary>
		/// Filename of the current default. FillList selects the row whose Filename matches it,
		/// ignoring case.
		/// </summary>
		internal System.String FDefaultCOAFileName;
		
		internal TObjectList FDataList;
		
		internal System.String FHelpTopic;
		
		/// <summary>
		/// Key code 112 with no modifier keys held opens the same help as the Help button.
		/// </summary>
		public void FormKeyDown(Object Sender, ref UInt16 Key, Borland.Vcl.TShiftState Shift)
		{
			if ((Key == 112) && (Shift == default(Borland.Vcl.TShiftState)))
			{
				HelpButtonClick(Sender);
			}
		}
		
		/// <summary>
		/// Pins the resize-grip controls to the bottom-right corner of Panel2. The two panels are
		/// offset 12 pixels from each other so the grip is drawn as an L shape.
		/// </summary>
		public void FormShow(Object Sender)
		{
			ResizeSymbolStatusBar.Left = Panel2.Width - ResizeSymbolStatusBar.Width;
			ResizeSymbolStatusBar.Top = Panel2.Height - ResizeSymbolStatusBar.Height;
			ResizeSymbolPanel.Left = Panel2.Width - ResizeSymbolPanel.Width;
			ResizeSymbolPanel.Top = Panel2.Height - ResizeSymbolPanel.Height - 12;
			ResizeSymbolPanel2.Left = Panel2.Width - ResizeSymbolPanel2.Width - 12;
			ResizeSymbolPanel2.Top = Panel2.Height - ResizeSymbolPanel2.Height;
		}
		
		public void StringGridDblClick(Object Sender)
		{
			if (Borland.Vcl.Units.Math.InRange(StringGrid.Row, 0, FDataList.Count - 1))
			{
				ModalResult = TModalResult.mrOk;
			}
		}
		
		/// <summary>
		/// Setting ModalResult back to mrNone keeps the dialog open when no valid row is selected,
		/// so ShowDlg never reads an out-of-range item.
		/// </summary>
		public void OKButtonClick(Object Sender)
		{
			if (!Borland.Vcl.Units.Math.InRange(StringGrid.Row, 0, FDataList.Count - 1))
			{
				ModalResult = TModalResult.mrNone;
			}
		}
		
		public void HelpButtonClick(Object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp(FHelpTopic);
		}
		
		/// <summary>
		/// A standard entry gives error 1600. Otherwise the callback can veto, and then the user
		/// must confirm. Only when the archive is actually moved to the recycle bin or deleted is
		/// the item dropped, and the grid refilled at the same scroll position.
		/// </summary>
		public void DeleteButtonClick(Object Sender)
		{
			TCOAInfodata Item;
			if (Borland.Vcl.Units.Math.InRange(StringGrid.Row, 0, FDataList.Count - 1))
			{
				Item = FDataList.get_Items(StringGrid.Row) as TCOAInfodata;
				if (Item.FIsStandard)
				{
					TMEPMessages.ErrMsg(TErrMsgKind.ERROR, 1600, (String) TResourceManager.GetStringResource(typeof(StructuredInfo_sveStrings.Units.StructuredInfo_sveStrings), "StructuredInfo_sveStrings:UnableToRemoveStandardTemplateMsg"), "", "");
				}
				else if ((FOkToRemoveCOA as MulticastDelegate) == default(MulticastDelegate) || FOkToRemoveCOA.Invoke(Item.SI.Caption, Item.SI.Filename))
				{
					if (TMEPMessages.AskMsg(1602, SysUtils.Format((String) TResourceManager.GetStringResource(typeof(StructuredInfo_sveStrings.Units.StructuredInfo_sveStrings), "StructuredInfo_sveStrings:TemplateRemoveQuestion"), new Object[] { Item.FSI.Caption }), TAskMsgBtn.OkCancel) == TAskMsgResult.OK)
					{
						if (TFileUtils.MoveToRecycleBinOrDelete(true, Item.FZipArchiveFileName))
						{
							FDataList.Delete(StringGrid.Row);
							FillList(true);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Renaming rewrites the XML inside the archive: the entry named FSI.Filename is unzipped
		/// into memory, parsed, given the new Caption, saved again and zipped back under the same
		/// name.
		/// </summary>
		public void EditNameButtonClick(Object Sender)
		{
			TCOAInfodata Item;
			TMemoryStream MemoryStream = default(TMemoryStream);
			String NewName;
			IZipFile ZipFile;
			IXMLStructuredinfoType StructuredinfoType;
			if (Borland.Vcl.Units.Math.InRange(StringGrid.Row, 0, FDataList.Count - 1))
			{
				Item = FDataList.get_Items(StringGrid.Row) as TCOAInfodata;
				if (Item.FIsStandard)
				{
					TMEPMessages.ErrMsg(TErrMsgKind.ERROR, 1601, (String) TResourceManager.GetStringResource(typeof(StructuredInfo_sveStrings.Units.StructuredInfo_sveStrings), "StructuredInfo_sveStrings:UnableToRenameStandardTemplateMsg"), "", "");
				}
				else
				{
					if (SiEditCOANameFormUnit.TEditCOANameForm.ShowDlg(Item.FSI.Caption, out NewName))
					{
						try
						{
							MemoryStream = new TMemoryStream();
							ZipFile = TZipFileFactory.GetZipFile();
							ZipFile.Password = "ZIP_ARCHIVE_PASSWORD";
							ZipFile.Open(Item.FZipArchiveFileName, false);
							ZipFile.UnZip(MemoryStream, Item.FSI.Filename);
							// Rewinds the stream after UnZip so the loader reads the XML from its
							// start rather than from the end.
							MemoryStream.Position = 0;
							StructuredinfoType = SiChartOfAccountsXml.Units.SiChartOfAccountsXml.LoadStreamChartOfAccountsXml(MemoryStream);
							StructuredinfoType.Caption = NewName;
							// Empties the stream so the saved XML is not mixed with the old bytes.
							MemoryStream.Clear();
							StructuredinfoType.GetOwnerDocument().SaveToStream(MemoryStream);
							ZipFile.Zip(MemoryStream, Item.FSI.Filename);
						}
						finally
						{
							MemoryStream.Free();
						}
						// Reloads the model from the rewritten archive so the grid shows the new
						// caption.
						Item.ReloadSI();
						FillList(true);
					}
				}
			}
		}
		
		/// <summary>
		/// Calls the callback without a null check. This is reachable only when it is set, because
		/// UpdateButtons hides this button otherwise.
		/// </summary>
		public void SelectAsStandardButtonClick(Object Sender)
		{
			TCOAInfodata Item;
			if (Borland.Vcl.Units.Math.InRange(StringGrid.Row, 0, FDataList.Count - 1))
			{
				Item = FDataList.get_Items(StringGrid.Row) as TCOAInfodata;
				FSetDefaultCOA.Invoke(Item.FSI.Caption, Item.FSI.Filename);
			}
		}
		
		/// <summary>
		/// Hides buttons that have nothing to do and closes the gap. Each button takes the Left of
		/// its neighbour before that neighbour is moved, so the order of these assignments matters.
		/// If both blocks run, the second shift starts from the positions the first one left.
		/// </summary>
		internal void UpdateButtons()
		{
			if (System.String.CompareOrdinal(FHelpTopic, "") == 0)
			{
				HelpButton.Visible = false;
				OKButton.Left = DeleteButton.Left;
				DeleteButton.Left = EditNameButton.Left;
				EditNameButton.Left = SelectAsStandardButton.Left;
				SelectAsStandardButton.Left = CancelButton.Left;
				CancelButton.Left = HelpButton.Left;
			}
			if ((FSetDefaultCOA as MulticastDelegate) == default(MulticastDelegate))
			{
				SelectAsStandardButton.Visible = false;
				OKButton.Left = DeleteButton.Left;
				DeleteButton.Left = EditNameButton.Left;
				EditNameButton.Left = SelectAsStandardButton.Left;
			}
		}
		
		/// <summary>
		/// Loads every model named in every listed archive, with an hourglass cursor shown until
		/// the finally block. Hidden models are freed right away, and models that throw while
		/// loading are dropped. If the manager is null the list stays empty. The result is sorted
		/// with CompareDataList.
		/// </summary>
		internal void FillDataList(TStringList ListOfSiaFiles)
		{
			TStructuredInfoManager StructuredInfoManager;
			TCOAInfodata Item;
			TStringList CoaList;
			TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
			try
			{
				FDataList.Clear();
				StructuredInfoManager = TStructuredInfoManager.GetInstance();
				if (StructuredInfoManager != default(TStructuredInfoManager))
				{
					CoaList = new TStringList();
					for (int i = 0; i < ListOfSiaFiles.Count; i++)
					{
						// Reuses one string list for all archives, so it is cleared before each
						// archive's entry names are read.
						CoaList.Clear();
						StructuredInfoManager.GetFileNamesInArchive(ListOfSiaFiles.get_Strings(i), CoaList);
						for (int j = 0; j < CoaList.Count; j++)
						{
							try
							{
								Item = new TCOAInfodata(ListOfSiaFiles.get_Strings(i), StructuredInfoManager.GetModel(CoaList.get_Strings(j), default(TFormatHandler), false));
								if (!Item.HideFile)
								{
									FDataList.Add(Item);
								}
								else
								{
									Item.Free();
								}
							}
							catch (System.Exception)
							{
								// Files that cannot be loaded are skipped.
							}
						}
					}
					CoaList.Free();
				}
				FDataList.Sort(new TListSortCompare(Units.SiChartOfAccountListsFormUnit.CompareDataList));
			}
			finally
			{
				TScreenCursorStack.PopScreenCursor();
			}
		}
		
		/// <summary>
		/// Rebuilds the grid from FDataList. Column widths follow the header sections. Row 0 is
		/// selected first, then the last row matching FDefaultCOAFileName.
		/// </summary>
		internal void FillList([DefaultParameterValue(false)]Boolean KeepPosition)
		{
			Int32 Row;
			Int32 TopRow;
			Row = StringGrid.Row;
			TopRow = StringGrid.TopRow;
			StringGrid.set_ColWidths(0, HeaderControl.Sections.get_Items(0).Width);
			StringGrid.set_ColWidths(1, HeaderControl.Sections.get_Items(1).Width);
			StringGrid.RowCount = FDataList.Count;
			if (StringGrid.RowCount > 0)
			{
				StringGrid.Row = 0;
			}
			for (int i = 0; i < FDataList.Count; i++)
			{
				StringGrid.set_Cells(0, i, (FDataList.get_Items(i) as TCOAInfodata).FSI.Caption);
				if (SysUtils.AnsiSameText((FDataList.get_Items(i) as TCOAInfodata).FSI.Filename, FDefaultCOAFileName))
				{
					StringGrid.Row = i;
				}
				if ((FDataList.get_Items(i) as TCOAInfodata).FIsStandard)
				{
					StringGrid.set_Cells(1, i, "Standard");
				}
				else
				{
					StringGrid.set_Cells(1, i, "Egen");
				}
			}
			// Restores the previous Row and TopRow, clamped to the new count. For example, with 10
			// items and 4 visible rows, TopRow is held in 0..5. If everything fits, TopRow is 0.
			if (KeepPosition)
			{
				StringGrid.Row = Borland.Vcl.Units.Math.EnsureRange(Row, 0, FDataList.Count - 1);
				if (FDataList.Count - StringGrid.VisibleRowCount > 0)
				{
					StringGrid.TopRow = Borland.Vcl.Units.Math.EnsureRange(TopRow, 0, FDataList.Count - StringGrid.VisibleRowCount - 1);
				}
				else
				{
					StringGrid.TopRow = 0;
				}
			}
			else if (StringGrid.Row > StringGrid.VisibleRowCount)
			{
				StringGrid.TopRow = StringGrid.Row;
			}
		}
		
		public TChartOfAccountListsForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FDataList = new TObjectList();
		}
		
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				FDataList.Free();
				base.Destroy();
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// SelectedFile is both input and output. On entry it names the default to preselect, and
		/// it is overwritten only when the result is true. The fields must be set before
		/// UpdateButtons reads them, and FillDataList must run before FillList.
		/// </summary>
		[TMethodAttribute(4u)]
		public static Boolean ShowDlg(TClass Self, TStringList ListOfSiaFiles, TSetDefaultCOA aSetDefaultCOA, TOkToRemoveCOA aOkToRemoveCOA, String aHelpTopic, ref String SelectedFile)
		{
			TChartOfAccountListsForm Dlg;
			Boolean result;
			Dlg = new TChartOfAccountListsForm(default(System.ComponentModel.Component));
			try
			{
				Dlg.FSetDefaultCOA = aSetDefaultCOA;
				Dlg.FOkToRemoveCOA = aOkToRemoveCOA;
				Dlg.FDefaultCOAFileName = SelectedFile;
				Dlg.FHelpTopic = aHelpTopic;
				Dlg.UpdateButtons();
				Dlg.FillDataList(ListOfSiaFiles);
				Dlg.FillList(false);
				result = Dlg.ShowModal() == (int)TModalResult.mrOk;
				if (result)
				{
					SelectedFile = (Dlg.FDataList.get_Items(Dlg.StringGrid.Row) as TCOAInfodata).FSI.Filename;
				}
			}
			finally
			{
				// The form is freed even if loading or ShowModal throws, which also frees
				// FDataList and its entries.
				Dlg.Free();
			}
			return result;
		}
		static TChartOfAccountListsForm()
		{
		    RuntimeHelpers.RunClassConstructor(typeof(Units.SiChartOfAccountListsFormUnit).TypeHandle);
		}
	}
}

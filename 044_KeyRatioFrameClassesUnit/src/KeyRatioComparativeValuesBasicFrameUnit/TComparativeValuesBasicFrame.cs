/*
 * Shows the engine model's comparative files in a list view and lets the user add, import, delete
 * and open them, and edit the SNI code they are matched against. The constructor takes a model
 * manager and a set of callbacks, pulls the TKeyRatioEngineModel from the manager and calls
 * InitVisual, which rebuilds every list row from ComparativeFiles. Handlers that add to the model
 * call InitVisual again, while deletion removes only the selected row. UpdateErrorFlag writes the
 * edited SNI code back to the model and re-marks each row's icon. The sort column and column
 * widths round-trip through GetSettingsInXML and SetSettingsWithXML.
 */
namespace KeyRatioComparativeValuesBasicFrameUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using MvModelViewControlsUnit;
    using MvViewUnit;
    using MvModelUnit;
    using KeyRatioEngineModelUnit;
    using KeyRatioComparativeFileModelUnit;
    using KeyRatioUtilityClassesUnit;
    using Borland.Vcl.Units;
    using KeyRatioComparativeValueAddYearDlgUnit;
    using LineInBusinessSelectionFormUnit;

    [TUnitName("KeyRatioComparativeValuesBasicFrameUnit")]
    public class TComparativeValuesBasicFrame : TFrame
    {
        public TLabel Label1;

        public TStrMvEdit SNIStrMvEdit;

        public TView View;

        public TLabel Label2;

        public TBevel Bevel1;

        public TListView ListView;

        public TSpeedButton AddSpeedButton;

        public TBevel Bevel5;

        public TSpeedButton SpeedButton1;

        public TBevel Bevel2;

        public TSpeedButton SpeedButton2;

        public TBevel Bevel3;

        public TActionList ActionList;

        public TAction ImportFileAction;

        public TAction AddYearAction;

        public TAction GoToSelectedAction;

        public TPopupMenu PopupMenu;

        public TMenuItem Addyear1;

        public TMenuItem Importfile1;

        public TMenuItem Goto1;

        public TSpeedButton SNISpeedButton;

        public TAction FetchSNIAction;

        public TMenuItem N1;

        public TMenuItem FetchSNIcode1;

        public TImageList ImageList;

        public TBevel Bevel4;

        public TSpeedButton SpeedButton3;

        public TAction DeleteFileAction;

        public TMenuItem Delete1;

        public TBevel Bevel6;

        public TImage Image1;

        public TImage Image2;

        public TImage Image3;

        public TLabel Label3;

        public TLabel Label4;

        public TLabel Label5;

        public TSpeedButton GenerateFileSpeedButton;

        public TBevel Bevel7;

        internal TModelManager FModelManager;

        /// <summary>
        /// The callbacks come from the constructor and may be null; the Update handlers and
        /// GenerateFileSpeedButtonClick check them before use.
        /// </summary>
        internal TGoToSelectedValues FGoToSelectedValues;

        internal TGetFileNamesToImport FGetFileNamesToImport;

        internal TGetSNICode FGetSNICode;

        internal TGenerateStaFiles FGenerateStaFiles;

        internal TKeyRatioEngineModel FKeyRatioEngineModel;

        /// <summary>
        /// Sort column counted from list column 1, because column 0 holds only the status icon;
        /// SetSettingsWithXML falls back to 1.
        /// </summary>
        internal int FSortColumn;

        public void GoToSelectedActionUpdate(object Sender)
        {
            // Needs a selected row and a callback, so GoToSelectedActionExecute can dereference
            // both.
            GoToSelectedAction.Enabled = ((ListView.Items.Count > 0) && (ListView.Selected != null)) && (FGoToSelectedValues != null);
        }

        public void GoToSelectedActionExecute(object Sender)
        {
            // Passes the selected entry's year and type to the callback.
            FGoToSelectedValues((ListView.Selected.Data as TKeyRatioComparativeFileModel).Year, (ListView.Selected.Data as TKeyRatioComparativeFileModel).TypeOfComparativeValues);
        }

        public void AddYearActionExecute(object Sender)
        {
            int iYear = 0;
            TTypeOfComparativeValues iTypeOfComparativeValues = default(TTypeOfComparativeValues);
            // The model changes only when the dialog returned OK and a model exists; InitVisual
            // then rebuilds the whole list so the new entry appears.
            if (TComparativeValuesAddYearForm.ShowDlg(TComparativeValuesAddYearForm.ax.fp, out iYear, out iTypeOfComparativeValues) && (FKeyRatioEngineModel != null))
            {
                FKeyRatioEngineModel.ComparativeFiles.AddComparativeFile(iYear, iTypeOfComparativeValues);
                InitVisual();
            }
        }

        public void AddYearActionUpdate(object Sender)
        {
        }

        public void ImportFileActionExecute(object Sender)
        {
            TStringList FileNames = null;
            int ix = 0;
            int iy = 0;
            ListView.SetFocus();
            FileNames = FGetFileNamesToImport();
            // A null result from the callback means there is nothing to import.
            if ((FileNames != null) && (FKeyRatioEngineModel != null))
            {
                {
                    // Walks indices 0 to Count-1, so an empty list skips the loop. Each name goes
                    // to AddComparativeFile, and the list is rebuilt once after all of them.
                    iy = FileNames.Count - 1;
                    int _temp2 = ix;
                    if (iy >= _temp2)
                    {
                        iy++;
                        do
                        {
                            FKeyRatioEngineModel.ComparativeFiles.AddComparativeFile(FileNames.get_Strings(ix));
                            ix++;
                        } while (ix != iy);
                    }
                }
                InitVisual();
            }
        }

        public void ImportFileActionUpdate(object Sender)
        {
            ImportFileAction.Enabled = FGetFileNamesToImport != null;
        }

        public void ListViewDblClick(object Sender)
        {
            // A double-click runs the same action as the menu item and the button.
            GoToSelectedAction.Execute();
        }

        public void FetchSNIActionExecute(object Sender)
        {
            // There is no null check here; FetchSNIActionUpdate disables and hides the action when
            // FGetSNICode is null. The callback receives the current code, and its result replaces
            // it.
            SNIStrMvEdit.Text = FGetSNICode(SNIStrMvEdit.Text);
        }

        public void FetchSNIActionUpdate(object Sender)
        {
            FetchSNIAction.Enabled = FGetSNICode != null;
            FetchSNIAction.Visible = FetchSNIAction.Enabled;
        }

        public void DeleteFileActionUpdate(object Sender)
        {
            DeleteFileAction.Enabled = (ListView.Items.Count > 0) && (ListView.Selected != null);
        }

        public void DeleteFileActionExecute(object Sender)
        {
            TKeyRatioComparativeFileModel ComparativeFile = null;
            if (FKeyRatioEngineModel != null)
            {
                ComparativeFile = ListView.Selected.Data as TKeyRatioComparativeFileModel;
                // The row is removed only when the model reports a deletion, which keeps list and
                // model in step without a full rebuild.
                if ((ComparativeFile != null) && FKeyRatioEngineModel.ComparativeFiles.DeleteComparativeFile(ComparativeFile.Year, ComparativeFile.TypeOfComparativeValues))
                {
                    ListView.DeleteSelected();
                }
            }
        }

        public void SNIStrMvEditChange(object Sender)
        {
            UpdateErrorFlag();
        }

        public void ListViewColumnClick(object Sender, TListColumn Column)
        {
            // A click on column 0, the icon column, is ignored; a click on column 3 sets
            // FSortColumn to 2.
            if ((Column.Index > 0) && (FSortColumn != (Column.Index - 1)))
            {
                FSortColumn = Column.Index - 1;
            }
        }

        public void ListViewCompare(object Sender, TListItem Item1, TListItem Item2, int Data, ref int Compare)
        {
        }

        public void GenerateFileSpeedButtonClick(object Sender)
        {
            if (FGenerateStaFiles != null)
            {
                // The frame itself is passed to the callback.
                FGenerateStaFiles(this);
            }
        }

        /// <summary>
        /// Clears the list and refills it from the model, one row per comparative file, then shows
        /// the model's SNI code in the edit; with no model the list stays empty.
        /// </summary>
        internal void InitVisual()
        {
            TKeyRatioComparativeFileModels ComparativeFiles = null;
            TKeyRatioComparativeFileModel ComparativeFile = null;
            TListItem ListItem = null;
            int ix = 0;
            int iy = 0;
            ListView.Clear();
            if (FKeyRatioEngineModel != null)
            {
                ComparativeFiles = FKeyRatioEngineModel.ComparativeFiles;
                {
                    iy = ComparativeFiles.ModelCount() - 1;
                    int _temp1 = ix;
                    if (iy >= _temp1)
                    {
                        iy++;
                        do
                        {
                            ComparativeFile = (TKeyRatioComparativeFileModel)ComparativeFiles.GetModel(ix);
                            ListItem = ListView.Items.Add();
                            // Data keeps the model object, so other handlers can read year, type
                            // and SNI code from the selected row.
                            ListItem.Data = ComparativeFile;
                            // Caption is blank so column 0 shows only the icon; the sub-items fill
                            // year, type text, file name, import date and SNI code, in that order.
                            ListItem.Caption = "";
                            ListItem.SubItems.Add(SysUtils.IntToStr(ComparativeFile.Year));
                            ListItem.SubItems.Add(FKeyRatioEngineModel.ComparativeFiles.TypeOfComparativeValuesToStr(ComparativeFile.TypeOfComparativeValues));
                            ListItem.SubItems.Add(ComparativeFile.FileName);
                            // A zero import date shows as a blank cell instead of a formatted
                            // date.
                            if (ComparativeFile.ImportDate != 0)
                            {
                                ListItem.SubItems.Add(SysUtils.DateToStr(ComparativeFile.ImportDate));
                            }
                            else
                            {
                                ListItem.SubItems.Add("");
                            }
                            ListItem.SubItems.Add(ComparativeFile.SNICode);
                            // Icon 1 when both SNI code and file name are "-"; otherwise 0 when
                            // the entry's SNI code does not match the model's, and 2 when it does.
                            // StateIndex mirrors the choice.
                            if ((ComparativeFile.SNICode == "-") && (ComparativeFile.FileName == "-"))
                            {
                                ListItem.ImageIndex = 1;
                            }
                            else if (!FKeyRatioEngineModel.ComparativeFiles.DoesSNICodesMatch(ComparativeFile.SNICode, FKeyRatioEngineModel.SNICode))
                            {
                                ListItem.ImageIndex = 0;
                            }
                            else
                            {
                                ListItem.ImageIndex = 2;
                            }
                            ListItem.StateIndex = ListItem.ImageIndex;
                            ix++;
                        } while (ix != iy);
                    }
                }
                SNIStrMvEdit.Text = FKeyRatioEngineModel.SNICode;
            }
            SNISpeedButton.Caption = "";
            // The generate button is enabled only when a callback was supplied.
            GenerateFileSpeedButton.Enabled = FGenerateStaFiles != null;
        }

        /// <summary>
        /// Re-marks every row each time the SNI edit changes.
        /// </summary>
        internal void UpdateErrorFlag()
        {
            int ix = 0;
            int iy = 0;
            if (FKeyRatioEngineModel != null)
            {
                // Written to the model first, so the match test below compares against the new
                // code.
                FKeyRatioEngineModel.SNICode = SNIStrMvEdit.Text;
                {
                    iy = ListView.Items.Count - 1;
                    int _temp3 = ix;
                    if (iy >= _temp3)
                    {
                        iy++;
                        do
                        {
                            // Here a row gets icon 1 when both its SNI code and file name are
                            // empty; otherwise the same match test as in InitVisual picks 0 or 2.
                            if (string.IsNullOrEmpty(((TKeyRatioComparativeFileModel)ListView.Items[ix].Data).SNICode) && string.IsNullOrEmpty(((TKeyRatioComparativeFileModel)ListView.Items[ix].Data).FileName))
                            {
                                ListView.Items[ix].ImageIndex = 1;
                            }
                            else if (!FKeyRatioEngineModel.ComparativeFiles.DoesSNICodesMatch(((TKeyRatioComparativeFileModel)ListView.Items[ix].Data).SNICode, FKeyRatioEngineModel.SNICode))
                            {
                                ListView.Items[ix].ImageIndex = 0;
                            }
                            else
                            {
                                ListView.Items[ix].ImageIndex = 2;
                            }
                            ListView.Items[ix].StateIndex = ListView.Items[ix].ImageIndex;
                            ix++;
                        } while (ix != iy);
                    }
                }
            }
        }

        /// <summary>
        /// aModelManager is dereferenced, so it must not be null. The cast throws if its Model is
        /// some other type, while a null Model leaves FKeyRatioEngineModel null, which the handlers
        /// check. InitVisual runs last, after the model and callbacks are stored.
        /// </summary>
        public TComparativeValuesBasicFrame(System.ComponentModel.Component aOwner, TModelManager aModelManager, TGoToSelectedValues aGoToSelectedValues, TGetFileNamesToImport aGetFileNamesToImport, TGetSNICode aGetSNICode, TGenerateStaFiles aGenerateStaFiles) : 
                base(aOwner)
        {
            FModelManager = aModelManager;
            View.ModelManager = FModelManager;
            FGoToSelectedValues = aGoToSelectedValues;
            FGetFileNamesToImport = aGetFileNamesToImport;
            FGetSNICode = aGetSNICode;
            FGenerateStaFiles = aGenerateStaFiles;
            FKeyRatioEngineModel = (TKeyRatioEngineModel)FModelManager.Model;
            InitVisual();
        }

        /// <summary>
        /// Builds XML with the root ComparativeValuesBasicSettings, a SortColumn node and one
        /// ColumnWidthN node per list column; six columns give ColumnWidth0 to ColumnWidth5.
        /// </summary>
        public string GetSettingsInXML()
        {
            string GetSettingsInXMLRet = default(string);
            int NoOfColumn = 0;
            int ix = 0;
            string XMLString = "";
            IXMLDocument XMLDocument = new TXMLDocument(null);
            IXMLNode SubNode = null;
            XMLDocument.AddChild("ComparativeValuesBasicSettings");
            SubNode = XMLDocument.GetDocumentElement().AddChild("SortColumn", -1);
            SubNode.SetNodeValue(SysUtils.IntToStr(FSortColumn));
            {
                ix = 0;
                int _temp5 = ListView.Columns.Count - 1;
                NoOfColumn = ix;
                if (_temp5 >= NoOfColumn)
                {
                    _temp5++;
                    do
                    {
                        SubNode = XMLDocument.GetDocumentElement().AddChild("ColumnWidth" + SysUtils.IntToStr(NoOfColumn), -1);
                        SubNode.SetNodeValue(SysUtils.IntToStr(ListView.Columns.get_Items(NoOfColumn).Width));
                        NoOfColumn++;
                    } while (NoOfColumn != _temp5);
                }
            }
            XMLString = XMLDocument.GetXML().Text;
            // Strips any characters that come before the first '<' in the text the XML document
            // returns.
            while ((XMLString[0] != '<') && (XMLString.Length > 0))
            {
                XMLString = XMLString.Remove(0, 1);
            }
            GetSettingsInXMLRet = XMLString;
            XMLDocument = null;
            return GetSettingsInXMLRet;
        }

        public void SetSettingsWithXML(string aXMLString)
        {
            IXMLNode Node = null;
            IXMLDocument XMLDocument = null;
            int Width = 0;
            string sValue = default(string);
            int ix = 0;
            int iy = 0;
            // A null or empty string leaves the sort column and widths as they are.
            if (!string.IsNullOrEmpty(aXMLString))
            {
                XMLDocument = new TXMLDocument(null);
                XMLDocument.GetXML().Text = aXMLString;
                XMLDocument.SetActive(true);
                Node = XMLDocument.GetDocumentElement().GetChildNodes().FindNode("SortColumn");
                if (Node != null)
                {
                    sValue = Node.GetText();
                }
                // A missing or unparsable SortColumn falls back to 1.
                if (!SysUtils.TryStrToInt(sValue, out FSortColumn))
                {
                    FSortColumn = 1;
                }
                {
                    ix = 0;
                    int _temp6 = ListView.Columns.Count - 1;
                    iy = ix;
                    if (_temp6 >= iy)
                    {
                        _temp6++;
                        do
                        {
                            // Widths are looked up by the ColumnWidthN names GetSettingsInXML
                            // writes, and a width is applied only when its text parses; for
                            // example, a ColumnWidth0 node holding 40 sets column 0 to width 40.
                            Node = XMLDocument.GetDocumentElement().GetChildNodes().FindNode("ColumnWidth" + SysUtils.IntToStr(iy));
                            if (Node != null)
                            {
                                sValue = Node.GetText();
                            }
                            if (SysUtils.TryStrToInt(sValue, out Width))
                            {
                                ListView.Columns.get_Items(iy).Width = (TWidth)Width;
                            }
                            iy++;
                        } while (iy != _temp6);
                    }
                }
                XMLDocument = null;
            }
        }

        /// <summary>
        /// Opens the line-in-business selection dialog with the file path, company name and SSN. On
        /// OK, with a model present, each non-empty returned value goes to AddComparativeFile, and
        /// the list is rebuilt once.
        /// </summary>
        public void GenerateFile(string STA_FilePath, string CompanyName, string SSN, string BasSniCode)
        {
            string FileName = default(string);
            string SNICode = default(string);
            if (TLineInBusinessSelectionForm.ShowDlg(TLineInBusinessSelectionForm.ay.fq, STA_FilePath, CompanyName, SSN, out FileName, out SNICode) && (FKeyRatioEngineModel != null))
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    FKeyRatioEngineModel.ComparativeFiles.AddComparativeFile(FileName);
                }
                if (!string.IsNullOrEmpty(SNICode))
                {
                    FKeyRatioEngineModel.ComparativeFiles.AddComparativeFile(SNICode);
                }
                InitVisual();
            }
        }
    }
}

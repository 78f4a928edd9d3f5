/*
 * Connects a form view to a form model. It reads and writes field values through attribute
 * addresses, steps between pages, runs button commands, and lets optional callbacks in the view
 * options replace the default behaviour. SetPageIndex must run before most other members, because
 * it sets the form address, the current-field attribute, the query flag and the field note list
 * that they depend on. Query documents change page by injecting events and then reading the
 * model's query page. Other documents find the neighbouring page from the tab captions. A static
 * list shared by all bridges tracks focus, with the focused view at its head.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelTypes;
using DelfAddressUnit;
using DelfAttributesUnit;
using DelfEncodedUnit;
using DelfEventsUnit;
using RalveRio;
using DelfFieldsUnit;
using DelfFormsUnit;
using DelfInterfaceUnit;
using MelneDex;
using DelfModelManagerUnit;
using DelfModelUnit;
using DelfPackageDataUnit;
using DelfTypesUnit;
using DelfViewOptionsUnit;
using ExecuteExternalUnit;
using FieldNoteListUnit;
using HelpSystemUnit;
using CYVEVIADateUnit;
namespace DelfViewBridgeUnit
{
    /// <summary>
    /// Implementation of DelfViewBridgeUnit.TDelfViewBridge
    /// </summary>
    internal class TDelfViewBridge : IDelfViewBridge, IDisposable
    {
        /// <summary>
        /// Shared by every bridge instance. Item 0 is the view whose focused attribute is set to
        /// true; set_FormActive creates the list on first use.
        /// </summary>
        internal static TObjectList FActiveViews = null;
        /// <summary>
        /// Source of the optional callbacks; when it is null, every method that checks it uses its
        /// default behaviour.
        /// </summary>
        internal TDelfViewOptions FViewOptions = null;
        /// <summary>
        /// Package id copied from the model manager in the constructor; used to build fresh
        /// addresses for control handles and page lookups.
        /// </summary>
        internal string FPackageId = "";
        internal TDelfModel FModel = null;
        /// <summary>
        /// Page number starting at 1: GetFirstPageIndex uses 1 as the first page and
        /// GetNextPageIndex accepts only 1..NoOfPages.
        /// </summary>
        internal int FPageIndex = 0;
        /// <summary>
        /// Rebuilt from the model's form address by SetPageIndex; it is the target of query events
        /// and the base for the TabCaption, QFirstPage and QLastPage attributes.
        /// </summary>
        internal IDelfAddress FFormAddress = null;
        /// <summary>
        /// Attribute id for the page-visible flag; 0 disables the writes made by SetFormIsVisible.
        /// </summary>
        internal int FPageIsVisibleAttr = 0;
        /// <summary>
        /// Attribute id for the focused flag; TActiveViewItem captures it at creation and FindView
        /// matches on it, so SetPageAttributes should run before set_FormActive.
        /// </summary>
        internal int FPageIsFocusedAttr = 0;
        /// <summary>
        /// Address of the page's CurrField attribute, which holds the selected field number; set by
        /// SetPageIndex.
        /// </summary>
        internal IDelfAddress FCurrentFieldAttribute = null;
        /// <summary>
        /// Address of the last control passed to SelectField; the target of the delete-row and
        /// close-modal-page events.
        /// </summary>
        internal IDelfAddress FCurrentFieldAddress = null;
        /// <summary>
        /// Rebuilt for each page by SetPageIndex and left null when filling it fails.
        /// </summary>
        internal TDelfFieldNoteList FFieldNoteList = null;
        internal bool FIsQueryDocument = false;
        /// <summary>
        /// Undo mark recorded by PreExecView; PostExecView rolls back to one before it.
        /// </summary>
        internal int FMonitorUndo = 0;
        /// <summary>
        /// Guards Dispose so that the model's instance counter is decremented only once.
        /// </summary>
        protected internal bool Disposed_ = false;
        
        /// <summary>
        /// Writes the visible flag at the form address with the attribute swapped for
        /// FPageIsVisibleAttr. PreProcPage sets it to true and PostProcPage sets it to false.
        /// </summary>
        internal void SetFormIsVisible(bool IsVisible)
        {
            if (FPageIsVisibleAttr != 0)
            {
                IDelfAddress AttrAddr = null;
                AttrAddr = TDelfAddressFactory.New(FFormAddress);
                AttrAddr.BinPath.Attribute = FPageIsVisibleAttr;
                TDelfAttributes.SetBoolAttribute(AttrAddr, IsVisible);
            }
        }
        /// <summary>
        /// Finds the nearest usable page before or after the page number in aPageIndex. Tab i (from
        /// 0) belongs to page i+1, and tabs captioned "#Modal" or whose page is locked are skipped.
        /// Example with five tabs and current page 3: forward checks tabs 3 and 4 (pages 4 and 5);
        /// backward checks tabs 1 and 0 (pages 2 and 1). On success aPageIndex is overwritten with
        /// the found page. On failure it is left unchanged and false is returned.
        /// </summary>
        internal bool GetNextPrevIndex(ref int aPageIndex, bool Next)
        {
            bool result = false;
            TStringList TabList = null;
            TabList = new TStringList();
            try 
            { 
                // GetTabCaptionList swallows its own errors, so a failed read gives an empty list
                // and no neighbouring page.
                GetTabCaptionList(TabList); 
                if (TabList.Count > 0)
                {
                    if (Next)
                    {
                        // Starting at tab aPageIndex means starting at page aPageIndex+1, which is
                        // the page after the current one.
                        for (int i = aPageIndex, stop = TabList.Count - 1; i <= stop; i++)
                        {
                            if (TabList.get_Strings(i) != "#Modal" && !PageLocked((byte)(i + 1)))
                            {
                                result = true;
                                aPageIndex = i + 1;
                                return result;
                            }
                        }
                    }
                    else
                    {
                        // Tab aPageIndex-2 is page aPageIndex-1, the page before the current one;
                        // for page 1 the loop does not run.
                        for (int i = aPageIndex - 2; i >= 0; i--)
                        {
                            if (TabList.get_Strings(i) != "#Modal" && !PageLocked((byte)(i + 1)))
                            {
                                result = true;
                                aPageIndex = i + 1;
                                return result;
                            }
                        }
                    }
                }
                return false;
            }  
            finally 
            { 
                // Runs on the early returns inside the loops as well, so the list is freed on
                // every path.
                TabList.Free(); 
            }
        }
        /// <summary>
        /// For query documents, injects QFirst and reports the page the model is on afterwards;
        /// other documents get 0.
        /// </summary>
        internal int GetFirstQueryIndex()
        {
            int result = 0;
            if (IsQueryDocument())
            {
                TDelfEvents.InjectEvent(FFormAddress, "QFirst");
                result = FModel.GetQueryPage();
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Same pattern as GetFirstQueryIndex with the QLast event.
        /// </summary>
        internal int GetLastQueryIndex()
        {
            int result = 0;
            if (FIsQueryDocument)
            {
                TDelfEvents.InjectEvent(FFormAddress, "QLast");
                result = FModel.GetQueryPage();
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Injects QNext or QPrevious and then reads back the query page the model settled on; 0
        /// for other documents.
        /// </summary>
        internal int GetNextQueryIndex(bool MoveForward)
        {
            int result = 0;
            if (FIsQueryDocument)
            {
                if (MoveForward)
                {
                    TDelfEvents.InjectEvent(FFormAddress, "QNext");
                }
                else
                {
                    TDelfEvents.InjectEvent(FFormAddress, "QPrevious");
                }
                result = FModel.GetQueryPage();
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Runs the built-in commands and returns true when one of them handled the command.
        /// Command 9 shows help for CommandStr, 28679 and 28677 delete or insert an endless row,
        /// and 28684 opens CommandStr in a browser. For any other command, or when the address has
        /// no CurrRow attribute, it returns false so that ProcessButton injects the command as an
        /// event instead.
        /// </summary>
        internal bool HandleDefaultButtonCommands(ushort Command, string CommandStr, [In] IDelfAddress Address)
        {
            bool result = true;
            switch (Command)
            {
                case 9:
                    THelpSystem.ShowHelp(CommandStr);
                    result = true;
                    break;
                case 28679:
                case 28677:
                {
                    int CurrIndx = 0;
                    int RowCount = 0;
                    IDelfAddress CurrRowAttr = null;
                    IDelfAddress RowCountAttr = null;
                    IControlDataHandle DataHandle = null;
                    // A null result means the control at Address has no row cursor, so the row
                    // commands cannot apply.
                    CurrRowAttr = Address.NewExtendWithAttribute("CurrRow", false);
                    if (CurrRowAttr != null)
                    {
                        RowCountAttr = Address.NewExtendWithAttribute("RowCount", true);
                        // The handle gets a new address built from the package id and the button's
                        // bin path; its row is then set to the current row so the insert or delete
                        // acts there.
                        DataHandle = new TControlDataHandle(TDelfAddressFactory.New(FPackageId, Address.BinPath.ToBinPath()), null);
                        CurrIndx = TDelfAttributes.GetIntAttribute(CurrRowAttr);
                        // RowCount is read before the delete, so it still counts the row being
                        // removed.
                        RowCount = TDelfAttributes.GetIntAttribute(RowCountAttr);
                        DataHandle.Address().BinPath.Row = CurrIndx;
                        if (Command == 28679)
                        {
                            if (DeleteEndlessRow(DataHandle, 0))
                            {
                                // When the deleted row was the last one (rows count from 0) and
                                // others remain, the cursor moves back one. Example: RowCount 4,
                                // CurrIndx 3 gives CurrRow 2. With RowCount 1 the cursor stays at
                                // 0.
                                if (RowCount == CurrIndx + 1 && RowCount > 1)
                                {
                                    TDelfAttributes.SetIntAttribute(CurrRowAttr, (CurrIndx - 1));
                                }
                            }
                        }
                        else
                        {
                            InsertEndlessRow(DataHandle);
                        }
                        DataHandle = null;
                    }
                    else
                    {
                        result = false;
                    }
                }
                break;
                case 28684:
                    TExecuteExternal.StartHtmlBrowser(CommandStr);
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Turns five fixed command codes into event names; any other code keeps the caller's
        /// string, which ProcessButton then injects as is.
        /// </summary>
        internal string MapButtonCommandToString(ushort Command, string DefaultCommandStr)
        {
            string result = "";
            switch (Command)
            {
                case 28676:
                    result = "evCtrlI";
                    break;
                case 28675:
                    result = "PF8";
                    break;
                case 28674:
                    result = "PF5";
                    break;
                case 28673:
                    result = "PF4";
                    break;
                case 28672:
                    result = "evPrint";
                    break;
                default:
                    result = DefaultCommandStr;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Counts this bridge on the model; Dispose undoes the count and deletes the model when it
        /// reaches zero.
        /// </summary>
        public TDelfViewBridge(TDelfModel aModel, TDelfViewOptions aViewOptions)
            : base()
        {
            FModel = aModel;
            FViewOptions = aViewOptions;
            FPackageId = ((TDelfModelManager)FModel.ModelManager).PackageId;
            FModel.InstanceCounter = FModel.InstanceCounter + 1;
        }
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // FreeAndNil takes its argument by ref as an object, so the list goes through a
                // local and the nil result is written back to the field.
                object NoteList = FFieldNoteList;
                SysUtils.FreeAndNil(ref NoteList);
                FFieldNoteList = NoteList as TDelfFieldNoteList;
                FModel.InstanceCounter = FModel.InstanceCounter - 1;
                // The last bridge released for a model removes it from the manager, by form id and
                // instance.
                if (FModel.InstanceCounter <= 0)
                {
                    ((TDelfModelManager)FModel.ModelManager).DeleteModel(FModel.FormId, FModel.Instance);
                }
                Disposed_ = true;
            }
        }
        public bool AddEndlessRow(IControlDataHandle DataHandle)
        {
            return TDelfFields.EndlessAdd(DataHandle.Address());
        }
        /// <summary>
        /// Deletes the row at the handle's address unless the OkToDelete callback refuses; with no
        /// callback, deletion goes ahead. It needs FCurrentFieldAttribute and FCurrentFieldAddress
        /// set by SetPageIndex and SelectField, and returns false when the handle or the view
        /// options are null.
        /// </summary>
        public bool DeleteEndlessRow(IControlDataHandle ControlHandle, uint FieldNo)
        {
            bool result = false;
            object[] Params = null;
            if (ControlHandle != null && FViewOptions != null)
            {
                if (FViewOptions.get_OnOkToDeleteEndlessRow() == null || FViewOptions.get_OnOkToDeleteEndlessRow()(FModel, FPageIndex, FieldNo, ControlHandle.Address()))
                {
                    // The event carries only the low 16 bits of the CurrField value (70000 & 65535
                    // = 4464) and the current field's row. It is injected before the row is
                    // deleted.
                    Params = new object[] { "evDeleteEndlessRow", (TDelfAttributes.GetIntAttribute(FCurrentFieldAttribute) & 65535), FCurrentFieldAddress.BinPath.Row };
                    TDelfEvents.InjectEventWithParams(FCurrentFieldAddress, Variants.VarArrayOf(Params));
                    result = TDelfFields.EndlessDelete(ControlHandle.Address());
                }
            }
            return result;
        }
        /// <summary>
        /// Runs the callback first and clears the visible flag last; PreProcPage does the same two
        /// steps in reverse order.
        /// </summary>
        public void PostProcPage()
        {
            if (FViewOptions != null && FViewOptions.get_OnPostProcPage() != null)
            {
                FViewOptions.get_OnPostProcPage()(FModel, FPageIndex);
            }
            SetFormIsVisible(false);
        }
        public void PostSelectPage()
        {
            if (FViewOptions != null && FViewOptions.get_OnPostSelectPage() != null)
            {
                FViewOptions.get_OnPostSelectPage()(FModel, FPageIndex);
            }
        }
        /// <summary>
        /// The neighbour search runs only when a callback will receive its result. Each call gets a
        /// fresh copy of FPageIndex, because GetNextPrevIndex overwrites its ref argument.
        /// </summary>
        public void PreSelectPage()
        {
            bool NextExist = false;
            bool PrevExist = false;
            int PageIndex = 0;
            if (FViewOptions != null && FViewOptions.get_OnPreSelectPage() != null)
            {
                PageIndex = FPageIndex;
                NextExist = GetNextPrevIndex(ref PageIndex, true);
                PageIndex = FPageIndex;
                PrevExist = GetNextPrevIndex(ref PageIndex, false);
                FViewOptions.get_OnPreSelectPage()(FModel, FPageIndex, PrevExist, NextExist);
            }
        }
        /// <summary>
        /// Marks the form as changed in the model manager whether or not a callback is set.
        /// </summary>
        public void ProcessField(uint FieldNo)
        {
            if (FViewOptions != null && FViewOptions.get_OnProcessField() != null)
            {
                FViewOptions.get_OnProcessField()(FModel, FPageIndex, (int)FieldNo);
            }
            ((TDelfModelManager)FModel.ModelManager).SetAnythingChangeOnForm(FModel.FormId, FModel.Instance, true);
        }
        public void RefreshPage(ushort InfoWord)
        {
        }
        /// <summary>
        /// Returns the boolean stored at the handle's address; a null handle gives false without
        /// reading.
        /// </summary>
        public bool FlagOn(IControlDataHandle ControlHandle, int AFlag)
        {
            bool result = false;
            if (ControlHandle != null && TDelfAttributes.GetBoolAttribute(ControlHandle.Address()))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The default set holds digits, comma and minus; a callback replaces it entirely rather
        /// than adding to it.
        /// </summary>
        public string GetAllowedEnclConInputChars()
        {
            string result = "";
            result = "0123456789,-"; 
            if (FViewOptions != null && FViewOptions.get_OnGetAllowedEnclConInputChars() != null)
            {
                result = FViewOptions.get_OnGetAllowedEnclConInputChars()();
            }
            return result;
        }
        /// <summary>
        /// Builds a handle at a new address made from the package id and the form's bin path.
        /// </summary>
        public IControlDataHandle GetControlHandle(ushort FieldNo)
        {
            return new TControlDataHandle(TDelfAddressFactory.New(FPackageId, FFormAddress.BinPath.ToBinPath()), null);
        }
        public uint GetCurrField()
        {
            return (uint)TDelfAttributes.GetIntAttribute(FCurrentFieldAttribute);
        }
        /// <summary>
        /// Fills Address with a new address built from the selected field's address and returns the
        /// CurrField number. If SelectField has not run yet, it returns 0 and null.
        /// </summary>
        public uint GetCurrentField(ref IDelfAddress Address)
        {
            uint result = 0;
            if (FCurrentFieldAddress != null)
            {
                Address = TDelfAddressFactory.New(FCurrentFieldAddress);
                result = (uint)TDelfAttributes.GetIntAttribute(FCurrentFieldAttribute);
            }
            else
            {
                Address = null;
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Looks up the page address from the package, root, form, instance and current page; the
        /// id has the form "FormId-PageIndex", for example "F1-2".
        /// </summary>
        public string GetCurrentPageId(ref IDelfAddress Address)
        {
            string result = "";
            Address = TDelfForms.GetPageAddress(FPackageId, FModel.RootId, FModel.FormId, FModel.Instance, FPageIndex);
            result = GetPageId();
            return result;
        }
        public string GetCurrentFormId(ref IDelfAddress Address)
        {
            string result = "";
            Address = TDelfAddressFactory.New(FFormAddress);
            result = FModel.FormId;
            return result;
        }
        public int GetQueryPage()
        {
            return FModel.GetQueryPage();
        }
        public object FindField(uint FieldNo)
        {
            throw new Exception("TDelfViewBridge.FindField: Not implemented in DC");
        }
        public object GetFocusedPage()
        {
            throw new Exception("TDelfViewBridge.GetFocusedPage: Not implemented in DC");
        }
        public object GetFocusedModule()
        {
            throw new Exception("TDelfViewBridge.GetFocusedModule: Not implemented in DC");
        }
        public ushort GetCurrentEndlessRow(IControlDataHandle ControlHandle)
        {
            ushort result = 0;
            if (ControlHandle != null)
            {
                result = (ushort)TDelfAttributes.GetIntAttribute(ControlHandle.Address());
            }
            else
            {
                result = 0;
            }
            return result;
        }
        public string GetMemoData(IControlDataHandle ControlHandle)
        {
            string result = "";
            if (ControlHandle != null)
            {
                result = TDelfAttributes.GetStringAttribute(ControlHandle.Address());
            }
            else
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// A zero date gives an empty string rather than a formatted one; the date rule is narrowed
        /// to a byte for the mask conversion.
        /// </summary>
        public string GetDate(IControlDataHandle ControlHandle, ushort DateRuleUsed)
        {
            string TheString = "";
            TDateTime MyDate = new TDateTime();
            if (ControlHandle != null)
            {
                MyDate = TDelfAttributes.GetDateAttribute(ControlHandle.Address());
                if (MyDate != 0)
                {
                    TheString = TDateRules.GetInstance().ConvertDateToMask(MyDate, (byte)DateRuleUsed);
                }
            }
            else
            {
                TheString = "";
            }
            return TheString;
        }
        /// <summary>
        /// A callback takes priority. Without one, only an encoded value is formatted, after its
        /// list syntax is removed; any other value type or a null parameter gives an empty string.
        /// </summary>
        public string GetEnclCon(TBinParamObj ParamObj)
        {
            string result = "";
            if (FViewOptions != null && FViewOptions.get_OnGetEnclosureConnectionStr() != null)
            {
                result = FViewOptions.get_OnGetEnclosureConnectionStr()(ParamObj);
            }
            else if (ParamObj != null && ParamObj.ValueType == TBinValueTypes.bvtEncoded)
            {
                result = TEncodedParser.FormatEnclConnection(TEncodedParser.RemoveListSyntax(ParamObj.AsEncoded));
            }
            else
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// A callback takes priority; otherwise only an integer value is shown as its decimal text.
        /// </summary>
        public string GetEnclNo(TBinParamObj ParamObj)
        {
            string result = "";
            if (FViewOptions != null && FViewOptions.get_OnGetEnclosureStr() != null)
            {
                result = FViewOptions.get_OnGetEnclosureStr()(ParamObj);
            }
            else if (ParamObj != null && ParamObj.ValueType == TBinValueTypes.bvtInteger)
            {
                result = SysUtils.IntToStr(ParamObj.AsInteger);
            }
            else
            {
                result = "";
            }
            return result;
        }
        public string GetEnclosureDescription()
        {
            string result = "";
            if (FViewOptions != null && FViewOptions.get_OnGetEnclosureDescription() != null)
            {
                result = FViewOptions.get_OnGetEnclosureDescription()(FModel, FPageIndex);
            }
            else
            {
                result = "";
            }
            return result;
        }
        public byte GetEngNo()
        {
            return 7;
        }
        /// <summary>
        /// May return null when SetPageIndex could not fill the list for the page.
        /// </summary>
        public TFieldNoteList GetFieldNoteList()
        {
            return FFieldNoteList;
        }
        /// <summary>
        /// Non-query documents always start at page 1. A result equal to the current page becomes
        /// 0, meaning no move.
        /// </summary>
        public int GetFirstPageIndex()
        {
            int result = 0;
            if (FIsQueryDocument)
            {
                result = GetFirstQueryIndex();
            }
            else
            {
                result = 1;
            }
            if (result == FPageIndex)
            {
                result = 0;
            }
            return result;
        }
        public double GetFloat(IControlDataHandle ControlHandle)
        {
            double result = 0;
            if (ControlHandle != null)
            {
                result = TDelfAttributes.GetFloatAttribute(ControlHandle.Address());
            }
            else
            {
                result = 0;
            }
            return result;
        }
        public bool GetFormReadOnly()
        {
            bool result = false;
            if (FViewOptions != null && FViewOptions.get_OnGetFormReadOnly() != null)
            {
                result = FViewOptions.get_OnGetFormReadOnly()(FModel, FPageIndex);
            }
            else
            {
                result = false;
            }
            return result;
        }
        public int GetInteger(IControlDataHandle ControlHandle)
        {
            int result = 0;
            if (ControlHandle != null)
            {
                result = TDelfAttributes.GetIntAttribute(ControlHandle.Address());
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// The last page is NoOfPages for normal documents or the query page reached by QLast. As
        /// in GetFirstPageIndex, 0 means the target is the current page.
        /// </summary>
        public int GetLastPageIndex()
        {
            int result = 0;
            if (FIsQueryDocument)
            {
                result = GetLastQueryIndex();
            }
            else
            {
                result = NoOfPages();
            }
            if (result == FPageIndex)
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Query documents report the page reached or 0 when it did not change. Other documents
        /// return the current page when no move is possible: a target from ToIndex or from the
        /// neighbour search is accepted only if it lies in 1..NoOfPages and differs from
        /// FPageIndex. Example with 4 pages on page 4: moving forward finds nothing, and 4 is
        /// returned. A ToIndex of 9 also returns 4.
        /// </summary>
        public byte GetNextPageIndex(byte ToIndex, bool MoveForward)
        {
            byte result = 0;
            int CondInd = 0;
            if (FIsQueryDocument)
            {
                // Narrowing to byte wraps query pages above 255.
                result = (byte)GetNextQueryIndex(MoveForward);
                if (result == FPageIndex)
                {
                    result = 0;
                }
            }
            else
            {
                result = (byte)FPageIndex;
                if (ToIndex > 0)
                {
                    CondInd = ToIndex;
                }
                else
                {
                    CondInd = FPageIndex;
                    // If no neighbour exists, CondInd keeps FPageIndex and the check below rejects
                    // it.
                    GetNextPrevIndex(ref CondInd, MoveForward);
                }
                if (CondInd <= NoOfPages() && CondInd > 0 && CondInd != FPageIndex)
                {
                    result = (byte)CondInd;
                }
            }
            return result;
        }
        public string GetPageId()
        {
            return FModel.FormId + "-" + SysUtils.IntToStr(FPageIndex);
        }
        public int GetPageIndex()
        {
            return FPageIndex;
        }
        /// <summary>
        /// The default title comes from the package data by page id, and AddInstance starts as
        /// true; the callback can change both through ref.
        /// </summary>
        public string GetPageTitle(out bool AddInstance)
        {
            string result = "";
            result = TDelfPackageData.GetInstance().GetDefaultPageTitle(FModel.FormId + "-" + SysUtils.IntToStr(FPageIndex));
            AddInstance = true;
            if (FViewOptions != null && FViewOptions.get_OnGetPageTitle() != null)
            {
                FViewOptions.get_OnGetPageTitle()(FModel, FPageIndex, ref result, ref AddInstance);
            }
            return result;
        }
        public string GetSSN(IControlDataHandle ControlHandle)
        {
            string result = "";
            if (ControlHandle != null)
            {
                result = TDelfAttributes.GetSSNAttribute(ControlHandle.Address());
            }
            else
            {
                result = "";
            }
            return result;
        }
        public string GetString(IControlDataHandle ControlHandle)
        {
            string result = "";
            if (ControlHandle != null)
            {
                result = TDelfAttributes.GetStringAttribute(ControlHandle.Address());
            }
            else
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Parses the form's encoded TabCaption attribute into one caption per page. Any exception
        /// is discarded, leaving whatever the list holds at that point.
        /// </summary>
        public void GetTabCaptionList(TStringList TabCaptionList)
        {
            IDelfAddress CaptionPath = null;
            try 
            { 
                CaptionPath = FFormAddress.NewExtendWithAttribute("TabCaption", true);
                TEncodedParser.ParseAsStringList(TabCaptionList, TDelfAttributes.GetEncodedAttribute(CaptionPath), true, false);
            }
            catch
            {
            }
        }
        public string GetText(IControlDataHandle ControlHandle, int width, int decimals, TFieldStyles Style, ushort DateRuleUsed)
        {
            return null;
        }
        /// <summary>
        /// A null handle leaves ValueList unchanged; otherwise the encoded attribute is parsed into
        /// it.
        /// </summary>
        public void GetValueList(IControlDataHandle ControlHandle, TStringList ValueList)
        {
            string StrValue = null;
            StrValue = null;
            if (ControlHandle != null)
            {
                StrValue = TDelfAttributes.GetEncodedAttribute(ControlHandle.Address());
                TEncodedParser.ParseAsStringList(ValueList, StrValue, false, false);
            }
        }
        /// <summary>
        /// Jumps only for query documents and positive page numbers by injecting QGoto with the
        /// number. It returns the new query page, or 0 when the event was not accepted or the page
        /// did not change.
        /// </summary>
        public int GotoQueryPage(int PageNo)
        {
            int result = 0;
            object[] Params = null;
            if (FIsQueryDocument && PageNo > 0)
            {
                Params = new object[] { "QGoto", PageNo };
                if (TDelfEvents.InjectEventWithParams(FFormAddress, Variants.VarArrayOf(Params)))
                {
                    result = FModel.GetQueryPage();
                    if (result == FPageIndex)
                    {
                        result = 0;
                    }
                }
            }
            return result;
        }
        public bool InsertEndlessRow(IControlDataHandle ControlHandle)
        {
            bool result = false;
            if (ControlHandle != null)
            {
                result = TDelfFields.EndlessInsert(ControlHandle.Address());
            }
            else
            {
                result = false;
            }
            return result;
        }
        public bool IsQueryDocument()
        {
            return FIsQueryDocument;
        }
        /// <summary>
        /// Stays false unless the callback sets its ref argument.
        /// </summary>
        public bool LeftButtonDoubleClicked(uint FieldNo)
        {
            bool result = false;
            result = false;
            if (FViewOptions != null && FViewOptions.get_OnLeftButtonDoubleClicked() != null)
            {
                FViewOptions.get_OnLeftButtonDoubleClicked()(FModel, FPageIndex, FieldNo, ref result);
            }
            return result;
        }
        /// <summary>
        /// The model's page count narrowed to a byte.
        /// </summary>
        public byte NoOfPages()
        {
            return (byte)FModel.FormData.NumberOfPages;
        }
        /// <summary>
        /// Without a callback no page is locked, so page navigation skips only "#Modal" tabs.
        /// </summary>
        public bool PageLocked(byte PageIndex)
        {
            bool result = false;
            if (FViewOptions != null && FViewOptions.get_OnGetPageLocked() != null)
            {
                result = FViewOptions.get_OnGetPageLocked()(FModel, PageIndex);
            }
            else
            {
                result = false;
            }
            return result;
        }
        public void PreProcPage()
        {
            SetFormIsVisible(true);
            if (FViewOptions != null && FViewOptions.get_OnPreProcPage() != null)
            {
                FViewOptions.get_OnPreProcPage()(FModel, FPageIndex);
            }
        }
        /// <summary>
        /// Query documents read the model's QFirstPage and QLastPage flags, so no previous page
        /// exists exactly when the first-page flag is set. Other documents search the tabs both
        /// ways from fresh copies of the current page.
        /// </summary>
        public void PrevNextPageExists(ref bool PrevExist, ref bool NextExist)
        {
            IDelfAddress FirstAddress = null;
            IDelfAddress LastAddress = null;
            int Indx = 0;
            if (IsQueryDocument())
            {
                FirstAddress = FFormAddress.NewExtendWithAttribute("QFirstPage", true);
                PrevExist = !TDelfAttributes.GetBoolAttribute(FirstAddress);
                LastAddress = FFormAddress.NewExtendWithAttribute("QLastPage", true);
                NextExist = !TDelfAttributes.GetBoolAttribute(LastAddress);
            }
            else
            {
                Indx = FPageIndex;
                NextExist = GetNextPrevIndex(ref Indx, true);
                Indx = FPageIndex;
                PrevExist = GetNextPrevIndex(ref Indx, false);
            }
        }
        /// <summary>
        /// The callback runs first and may rewrite CommandStr and mark the command handled. If it
        /// does not, the built-in handlers run; if they also decline, the mapped command name is
        /// injected as an event at Address. The result is true whenever the callback did not handle
        /// the command, even if the built-ins did.
        /// </summary>
        public bool ProcessButton(ushort Command, string CommandStr, [In] IDelfAddress Address)
        {
            bool result = false;
            bool CommandHandled = false;
            if (FViewOptions != null && FViewOptions.get_OnProcessButton() != null)
            {
                FViewOptions.get_OnProcessButton()(FModel, FPageIndex, Command, ref CommandStr, Address, ref CommandHandled);
            }
            if (!CommandHandled)
            {
                if (!HandleDefaultButtonCommands(Command, CommandStr, Address))
                {
                    CommandStr = MapButtonCommandToString(Command, CommandStr);
                    TDelfEvents.InjectEvent(Address, CommandStr);
                }
            }
            result = !CommandHandled;
            return result;
        }
        /// <summary>
        /// Reads the row count as an int and narrows it to ushort, so values above 65535 wrap; a
        /// null handle gives 0.
        /// </summary>
        public ushort EndlessRowCount(IControlDataHandle ControlHandle)
        {
            ushort result = 0;
            if (ControlHandle != null)
            {
                result = (ushort)TDelfAttributes.GetIntAttribute(ControlHandle.Address());
            }
            else
            {
                result = 0;
            }
            return result;
        }
        public void RightButtonClicked(uint FieldNo)
        {
            if (FViewOptions != null && FViewOptions.get_OnRightButtonClicked() != null)
            {
                FViewOptions.get_OnRightButtonClicked()(FModel, FPageIndex, FieldNo);
            }
        }
        /// <summary>
        /// CurrField is written only when the number differs from the stored one. The handle must
        /// not be null, because its address becomes the current field address used by row deletion
        /// and modal-page closing.
        /// </summary>
        public void SelectField(IControlDataHandle ControlHandle, uint FieldNo)
        {
            if (FieldNo != TDelfAttributes.GetIntAttribute(FCurrentFieldAttribute))
            {
                TDelfAttributes.SetIntAttribute(FCurrentFieldAttribute, (int)FieldNo);
            }
            FCurrentFieldAddress = TDelfAddressFactory.New(ControlHandle.Address());
        }
        public void SetCurrentEndlessRow(IControlDataHandle ControlHandle, ushort ACurrent)
        {
            if (ControlHandle != null)
            {
                TDelfAttributes.SetIntAttribute(ControlHandle.Address(), ACurrent);
            }
        }
        public void SetMemoData(IControlDataHandle ControlHandle, string Value)
        {
            if (ControlHandle != null)
            {
                TDelfAttributes.SetStringAttribute(ControlHandle.Address(), Value);
            }
        }
        public void SetFlags(IControlDataHandle ControlHandle, int AFlag, bool Enable)
        {
            if (ControlHandle != null)
            {
                TDelfAttributes.SetBoolAttribute(ControlHandle.Address(), Enable);
            }
        }
        /// <summary>
        /// Either id may be 0, which turns off the writes for that flag.
        /// </summary>
        public void SetPageAttributes(int FocusedAttr, int VisibleAttr)
        {
            FPageIsFocusedAttr = FocusedAttr;
            FPageIsVisibleAttr = VisibleAttr;
        }
        /// <summary>
        /// Switches the bridge to a page and rebuilds all per-page state: form address, CurrField
        /// attribute, query flag and field note list. If FillList reports failure, the new list is
        /// freed and the field is left null.
        /// </summary>
        public void SetPageIndex(int NewPageIndex)
        {
            IDelfAddress PageAddress = null;
            FPageIndex = NewPageIndex;
            FFormAddress = TDelfAddressFactory.New(FModel.FormAddress);
            PageAddress = TDelfForms.GetPageAddress(FPackageId, FModel.RootId, FModel.FormId, FModel.Instance, NewPageIndex);
            FCurrentFieldAttribute = PageAddress.NewExtendWithAttribute("CurrField", true);
            FIsQueryDocument = FModel.IsQueryForm();
            TObjectHelper.Free(FFieldNoteList);
            FFieldNoteList = new TDelfFieldNoteList();
            if (!FFieldNoteList.FillList(FPackageId, FModel.RootId, FModel.FormId, FModel.Instance, FPageIndex))
            {
                object NoteList = FFieldNoteList;
                SysUtils.FreeAndNil(ref NoteList);
                FFieldNoteList = NoteList as TDelfFieldNoteList;
            }
        }
        public bool UsesDcEngine()
        {
            return true;
        }
        /// <summary>
        /// True only when this bridge, with its current focused attribute id, is at the head of the
        /// shared list; a list that does not exist yet gives false.
        /// </summary>
        public bool get_FormActive()
        {
            bool result = false;
            TActiveViewItem Item = null;
            if (FActiveViews != default(TObjectList))
            {
                Item = TActiveViewItem.FindView(FActiveViews, this, FPageIsFocusedAttr, out int Index);
                result = Index == 0;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Activation moves this view to the head: any old item is removed, the previous head is
        /// unfocused, and a new item is inserted and focused. Deactivation unfocuses and removes
        /// this view's item, then focuses the new head. Example: with [A, B], activating B gives
        /// [B, A] with only B focused; deactivating B gives [A] with A focused.
        /// </summary>
        public void set_FormActive(bool Value)
        {
            TActiveViewItem Item = null;
            if (FActiveViews == default(TObjectList))
            {
                FActiveViews = new TObjectList();
            }
            Item = TActiveViewItem.FindView(FActiveViews, this, FPageIsFocusedAttr, out int Index);
            if (Value)
            {
                // Index 0 means this view is already at the head, so nothing changes.
                if (Index != 0)
                {
                    if (Item != null)
                    {
                        FActiveViews.Remove(Item);
                    }
                    if (FActiveViews.Count > 0)
                    {
                        ((TActiveViewItem)FActiveViews.get_Items(0)).SetFocused(false);
                    }
                    FActiveViews.Insert(0, new TDelfViewBridge.TActiveViewItem(this));
                    ((TActiveViewItem)FActiveViews.get_Items(0)).SetFocused(true);
                }
            }
            else
            {
                if (Item != null)
                {
                    Item.SetFocused(false);
                    FActiveViews.Remove(Item);
                }
                if (FActiveViews.Count > 0)
                {
                    ((TActiveViewItem)FActiveViews.get_Items(0)).SetFocused(true);
                }
            }
        }
        /// <summary>
        /// Nothing clears the field's value; otherwise the number is stored as a float attribute.
        /// </summary>
        public void UpdateField(IControlDataHandle ControlHandle, uint FieldNo, bool Nothing, bool Overridden, double Value)
        {
            if (Nothing)
            {
                TDelfAttributes.SetNothing(ControlHandle.Address());
            }
            else
            {
                TDelfAttributes.SetFloatAttribute(ControlHandle.Address(), Value);
            }
        }
        /// <summary>
        /// A cleared field takes priority, then a valid date is stored by its Delphi date value. An
        /// invalid date is stored as a fixed encoded literal instead of a date.
        /// </summary>
        public void UpdateDateField(IControlDataHandle ControlHandle, uint FieldNo, bool Nothing, bool Overridden, TCyveviaDate Value)
        {
            if (Nothing)
            {
                TDelfAttributes.SetNothing(ControlHandle.Address());
            }
            else if (Value.IsValidDate())
            {
                TDelfAttributes.SetDateAttribute(ControlHandle.Address(), Value.DelphiDateFactor);
            }
            else
            {
                TDelfAttributes.SetEncodedAttribute(ControlHandle.Address(), "<<0-0-0>>");
            }
        }
        /// <summary>
        /// A callback stores the value itself; otherwise the value is formatted and wrapped in
        /// square brackets as an encoded list. Either way the stored attribute is read back with
        /// its list syntax removed, so the caller sees what was actually saved.
        /// </summary>
        public string UpdateEnclConField(IControlDataHandle ControlHandle, uint FieldNo, bool Overridden, string Value)
        {
            string result = "";
            if (FViewOptions != null && FViewOptions.get_OnSetEnclosureConnectionStr() != null)
            {
                FViewOptions.get_OnSetEnclosureConnectionStr()(FModel, ControlHandle.Address(), Value);
            }
            else
            {
                Value = TEncodedParser.FormatEnclConnection(Value);
                TDelfAttributes.SetEncodedAttribute(ControlHandle.Address(), "[" + Value + "]");
            }
            result = TEncodedParser.RemoveListSyntax(TDelfAttributes.GetEncodedAttribute(ControlHandle.Address()));
            return result;
        }
        public void UpdateEnclNoField(IControlDataHandle ControlHandle, uint FieldNo, bool Overridden, string Value)
        {
            if (FViewOptions != null && FViewOptions.get_OnSetEnclosureStr() != null)
            {
                FViewOptions.get_OnSetEnclosureStr()(FModel, ControlHandle.Address(), Value);
            }
            else
            {
                // The trimmed text must be an integer, for example " 12 " becomes 12; Delphi's
                // StrToInt raises on anything else.
                TDelfAttributes.SetIntAttribute(ControlHandle.Address(), SysUtils.StrToInt(SysUtils.Trim(Value)));
            }
        }
        /// <summary>
        /// Goes through TDelfFields rather than setting the string attribute directly.
        /// </summary>
        public void UpdateTextField(IControlDataHandle ControlHandle, uint FieldNo, bool Overridden, string Value)
        {
            TDelfFields.SetStringField(ControlHandle.Address(), Value);
        }
        /// <summary>
        /// Must come before PostExecView: it turns on undo for the model's root and records the
        /// current undo mark.
        /// </summary>
        public void PreExecView()
        {
            TDelfInterface xInterface = null;
            xInterface = TDelfInterface.GetInstance(0);
            xInterface.EnableUndo(FModel.RootId);
            FMonitorUndo = xInterface.GetDelfMarkedUndoTime(FModel.RootId);
        }
        /// <summary>
        /// Ignoring the modal view undoes everything from the mark taken in PreExecView; any other
        /// result injects evCloseModalPage at the current field. After the last modal view, undo is
        /// reset and turned off.
        /// </summary>
        public void PostExecView(TViewResult ModalViewResult, bool LastModalView)
        {
            TDelfInterface xInterface = null;
            xInterface = TDelfInterface.GetInstance(0);
            if (ModalViewResult == TViewResult.vrIgnore)
            {
                xInterface.Undo(FModel.RootId, FMonitorUndo - 1);
            }
            else
            {
                TDelfEvents.InjectEvent(FCurrentFieldAddress, "evCloseModalPage");
            }
            if (LastModalView)
            {
                xInterface.ResetUndo(FModel.RootId);
                xInterface.DisableUndo(FModel.RootId);
            }
        }
        public void PreProcessModule()
        {
            if (FViewOptions != null && FViewOptions.get_OnPreProcessModule() != null)
            {
                FViewOptions.get_OnPreProcessModule()(FModel, FPageIndex);
            }
        }
        public void PostProcessModule()
        {
            if (FViewOptions != null && FViewOptions.get_OnPostProcessModule() != null)
            {
                FViewOptions.get_OnPostProcessModule()(FModel, FPageIndex);
            }
        }
        /// <summary>
        /// True when the broadcast's form id and instance match this bridge's form address.
        /// </summary>
        public bool BroadCastProceed(int FormAttrId, int Instance, AnsiChar Page)
        {
            bool result = false;
            if (FormAttrId == FFormAddress.BinPath.Form && Instance == FFormAddress.BinPath.Instance)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Forwards the header command with the model and current page when the callback is set.
        /// </summary>
        public void EndlessHeaderClicked(int Command)
        {
            if (FViewOptions.get_OnEndlessHeaderClicked() != null)
            {
                FViewOptions.get_OnEndlessHeaderClicked()(FModel, FPageIndex, Command);
            }
        }

        /// <summary>
        /// Implementation of DelfViewBridgeUnit.TDelfViewBridge.TActiveViewItem
        /// </summary>
        internal class TActiveViewItem
        {
            /// <summary>
            /// The bridge this entry stands for; FindView matches on it by reference.
            /// </summary>
            public TDelfViewBridge FBridge = null;
            /// <summary>
            /// Focused attribute id copied from the bridge when the entry is made, so a later
            /// SetPageAttributes call does not change existing entries.
            /// </summary>
            public int FFocusedAttr = 0;
            
            public TActiveViewItem(TDelfViewBridge Bridge) : base()
            {
                FBridge = Bridge;
                FFocusedAttr = Bridge.FPageIsFocusedAttr;
            }
            /// <summary>
            /// Writes the focused flag at the bridge's current form address, using the id captured
            /// at creation; an id of 0 writes nothing.
            /// </summary>
            public void SetFocused(bool Value)
            {
                IDelfAddress AttrAddr = null;
                if (FFocusedAttr != 0)
                {
                    AttrAddr = TDelfAddressFactory.New(FBridge.FFormAddress);
                    AttrAddr.BinPath.Attribute = FFocusedAttr;
                    TDelfAttributes.SetBoolAttribute(AttrAddr, Value);
                }
            }
            /// <summary>
            /// Linear search for the entry with both this bridge and this focused attribute id.
            /// Index returns its position, or -1 with a null result when no entry matches.
            /// </summary>
            public static TDelfViewBridge.TActiveViewItem FindView(TObjectList List, TDelfViewBridge Bridge, int FocusedAttr, out int Index)
            {
                TDelfViewBridge.TActiveViewItem result = default(TDelfViewBridge.TActiveViewItem);
                TDelfViewBridge.TActiveViewItem ViewItem = null;
                int I = 0;
                I = 0;
                for (int stop = List.Count - 1; I <= stop; I++)
                {
                    ViewItem = (TActiveViewItem)List.get_Items(I);
                    if (object.Equals(ViewItem.FBridge, Bridge) && ViewItem.FFocusedAttr == FocusedAttr)
                    {
                        Index = I;
                        result = ViewItem;
                        return result;
                    }
                }
                Index = -1;
                result = null;
                return result;
            }
        }
    }
}

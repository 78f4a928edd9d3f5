/*
 * Shows one page at a time of a form model inside a frame, building each page from a stored DFM
 * stream and routing focus, keyboard navigation, redraws and page switches between the page's
 * controls and a bridge object. SetModel attaches the model and options and picks the bridge.
 * ViewOpen then assigns ActivePage, whose setter runs SetActivePage to load the page, rebuild the
 * tabs and post CM_PostCreatePage so that initial focus and scroll fixes happen after layout.
 * Every page change, whether from the buttons, the tabs or the query overview, runs the bridge's
 * PostSelectPage, FormActive false and PostProcPage sequence before assigning ActivePage. Controls
 * call back through DoCommand for flyweights, focus requests, navigation and messages, and
 * FocusControl is the only place that replaces the current control. The frame also sizes a modal
 * host form around the page and drives draft printing.
 */
namespace DelfViewUnit
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using Borland.Delphi;

    using Borland.Vcl;
    using Borland.Vcl.Units;

    using CtlType;

    using DataModelTypes;
    using ControlOwnerUnit;
    using DelfInterfaceUnit;
    using DelfModelUnit;
    using MelneDex;
    using DelfViewOptionsUnit;
    using DelfViewBridgeUnit;
    using DelfControlUnit;
    using DelfTypesUnit;
    using DelfPackageDataUnit;
    using RenmeNo;
    using ValsaRen;
    using SimpleObjects;

    [TUnitName("DelfViewUnit")]
    public partial class TDelfView : Borland.Vcl.TFrame, IMEPView, IControlOwner, INotifyApp, IMEPModelNotification
    {
        /// <summary>
        /// Private message id that SetActivePage posts to this frame's own handle; CMPostCreatePage
        /// handles it once the new page has been laid out.
        /// </summary>
        private const int CM_PostCreatePage = 12295;
        /// <summary>
        /// Windows theme-change message, handled by WMThemeChanged.
        /// </summary>
        private const int WM_THEMECHANGED = 0x031A;

        /// <summary>
        /// Wraps the init parameter so the recursive ControlInit walk can pass one shared parameter
        /// object by reference to every control on a page.
        /// </summary>
        internal struct TInitControlRec
        {
            public DelfControlCommandParams.TInitControlParam InitParam;
        }

        public  Borland.Vcl.TTabSet TabPageSelector;
        public  Borland.Vcl.TPanel QueryButtonPanel;
        public  Borland.Vcl.TSpeedButton LastBtn;
        public  Borland.Vcl.TSpeedButton NextBtn;
        public  Borland.Vcl.TSpeedButton PrevBtn;
        public  Borland.Vcl.TSpeedButton FirstBtn;
        /// <summary>
        /// Counter shared by all instances, incremented once per DFM read so ReaderSetNameEvent
        /// gives every component of that read the same new name prefix.
        /// </summary>
        internal static int FCurrentPrefix;
        /// <summary>
        /// Static stack of TBooleanObject flags; DoNavigate pushes one per call and reads the top
        /// entry, so nested navigation calls each see their own flag.
        /// </summary>
        internal static Borland.Vcl.TStack FFocusNextField;
        internal Borland.Vcl.IInterfaceList FViewObserverList;
        internal TDelfModel FModel;
        internal TDelfViewOptions FOptions;
        internal TDelfViewCommands FCommands;
        internal DelfViewFlyWeightsUnit.TDelfViewFlyWeights FFlyWeights;
        /// <summary>
        /// One flag per bridge page, indexed from 0, true when that page has a tab;
        /// UpdateTabPageSelector fills it and GetRealPage and GetVisiblePage translate with it.
        /// </summary>
        internal bool[] FVisiblePagesArr;
        /// <summary>
        /// Control that currently holds focus; FocusControl is the only method that assigns a new
        /// control to it.
        /// </summary>
        internal IDelfControl FCurrentControl;
        /// <summary>
        /// Reentrancy guard: while it is set, FocusControl returns true at once without changing
        /// anything.
        /// </summary>
        internal bool FFocusingControl;
        internal IDelfViewBridge FDelfViewBridge;
        internal IDelfViewBridge FOldDelfViewBridge;
        internal Navigate.TNavigator FNavigator;
        internal CtlProxy.TFormProxy FFormProxy;
        /// <summary>
        /// 1-based number of the shown page; it is written only by SetActivePage through the
        /// ActivePage setter.
        /// </summary>
        internal int FActivePage;
        /// <summary>
        /// Form part of the model's bin path, or -1 without a form address; NotifyApp compares
        /// incoming bin paths against it.
        /// </summary>
        internal int FFormAttrId;
        /// <summary>
        /// Set for the duration of SetActivePage so that FrameEnter and FrameExit ignore the focus
        /// changes caused by tearing down and rebuilding the page.
        /// </summary>
        internal bool FChangingPage;
        /// <summary>
        /// Page size after scaling, recorded by LoadDfmPage and read by AdjustModalFormSize and the
        /// FormProxy size properties.
        /// </summary>
        internal int FFormProxyHeight;
        internal int FFormProxyWidth;
        /// <summary>
        /// Percentage scale, 100 from the constructor; CMPostCreatePage uses it to scale its
        /// 10-pixel scroll padding.
        /// </summary>
        internal int FScaleFactor;
        internal TDelfViewFeCommands FFeCommands;
        /// <summary>
        /// Left margin and frame flag stored by InitDraftPrint for each later PrintDraft call.
        /// </summary>
        internal int FLeftMargin;
        internal bool FPrintFrames;
        /// <summary>
        /// Makes ViewOpen run its setup only once until ViewClose clears the flag again.
        /// </summary>
        internal bool FViewOpen;
        public void FirstBtnClick(object Sender)
        {
            Commands.SelectFirstPage();
        }

        public void PrevBtnClick(object Sender)
        {
            // Moves one page back; SwitchPage first commits the field being edited.
            SwitchPage(false);
        }

        public void NextBtnClick(object Sender)
        {
            SwitchPage(true);
        }

        public void LastBtnClick(object Sender)
        {
            Commands.SelectLastPage();
        }

        /// <summary>
        /// Maps the clicked tab to a real page number: NewTab is a 0-based tab index, so adding 1
        /// gives the visible page number that GetRealPage translates. AllowChange is never modified
        /// here; the tab index is set again by SetActivePage when the page loads.
        /// </summary>
        public void TabPageSelectorChange(object Sender, int NewTab, ref bool AllowChange)
        {
            byte NewPage = default;
            if (TabPageSelector.Visible && (GetRealPage((byte)(NewTab + 1))) != ActivePage)
            {
                // The bridge may redirect the request to another page; 0 means no page can be
                // selected, and then nothing changes.
                NewPage = FDelfViewBridge.GetNextPageIndex(GetRealPage((byte)(NewTab + 1)), true);
                if (NewPage != 0)
                {
                    // The old page is closed in this order before the ActivePage setter loads the
                    // new one, matching the other page-switch paths.
                    FDelfViewBridge.PostSelectPage();
                    FDelfViewBridge.set_FormActive(false);
                    FDelfViewBridge.PostProcPage();
                    ActivePage = NewPage;
                }
            }
        }

        /// <summary>
        /// Skips the handler while the frame is being destroyed, while a page is being rebuilt, and
        /// for print views.
        /// </summary>
        public void FrameEnter(object Sender)
        {
            if ((((int)TComponentHelper.get_ComponentState(this)) & ((int)TComponentState.csDestroying)) == 0
                && !(FChangingPage || FOptions.PrintView))
            {
                ShowFieldHint("");
                // Only when nothing is focused yet: tries the control for the bridge's current
                // field and falls back to the first selectable control.
                if (FCurrentControl == null)
                {
                    IDelfControl Control = FNavigator.FindControl(TFieldNoRec.GetX(CurrentFieldNo));
                    if (Control == null || !FocusControl(Control, CurrentFieldNo))
                    {
                        FocusFirstSelectableControl();
                    }
                }
                // PreSelectPage runs only on the change from inactive to active; modal views skip
                // PreSelectPage here and PostSelectPage in FrameExit.
                if (!FDelfViewBridge.get_FormActive() && !FOptions.ModalView)
                {
                    FDelfViewBridge.PreSelectPage();
                }
                FDelfViewBridge.set_FormActive(true);
            }
        }

        public void FrameExit(object Sender)
        {
            // Mirrors FrameEnter: print views and page rebuilds are ignored, and non-modal views
            // end the page selection before the form is marked inactive.
            if (!(FChangingPage || FOptions.PrintView))
            {
                if (!FOptions.ModalView)
                {
                    FDelfViewBridge.PostSelectPage();
                }
                FDelfViewBridge.set_FormActive(false);
            }
        }

        internal void Disembed()
        {
            TMEPView.Disembed(this);
        }

        void IMEPView.Disembed()
        {
            this.Disembed();
        }

        internal void Embed(Borland.Vcl.TWinControl Container)
        {
            TMEPView.Embed(this, Container);
        }

        void IMEPView.Embed(Borland.Vcl.TWinControl Container)
        {
            this.Embed(Container);
        }

        public void FreeInterface(out object ObjectReference)
        {
            // Hands back this frame itself as the object reference.
            ObjectReference = this;
        }

        internal object GetInstance()
        {
            return this;
        }

        object IMEPView.GetInstance()
        {
            return this.GetInstance();
        }

        internal object GetModel()
        {
            return FModel;
        }

        object IMEPView.GetModel()
        {
            return this.GetModel();
        }

        /// <summary>
        /// Replaces the model and options; the frame takes ownership of aOptions and frees the
        /// previous options object. A non-null model needs non-null options, since the bridge is
        /// created from them.
        /// </summary>
        internal void SetModel([In] object aModel, [In] object aOptions)
        {
            // The overview callback is unhooked from the old options first, because those options
            // are freed below.
            if (FOptions != null && FOptions.QueryOverviewComponent != null)
            {
                FOptions.QueryOverviewComponent.set_OnGotoPage(null);
            }
            TMEPView.SetModel(this, FModel, aModel);
            FModel = ((TDelfModel)(aModel));
            FOptions?.Free(); // Free on nil does nothing (the first model)

            FOptions = ((TDelfViewOptions)(aOptions));
            // A model without a form address gets -1, so NotifyApp never matches its bin paths.
            if (FModel != null && (FModel.FormAddress != null))
            {
                FFormAttrId = FModel.FormAddress.BinPath.Form;
            }
            else
            {
                FFormAttrId = -1;
            }
            if (FOptions != null)
            {
                if (FOptions.QueryOverviewComponent != null)
                {
                    FOptions.QueryOverviewComponent.set_OnGotoPage(QueryOverviewGotoPage);
                }
                FNavigator.UseEnter = FOptions.UseEnter;
            }
            // Models with an FEPtr get their bridge from the options' creation callback; all
            // others get it from the bridge factory. In both cases PreProcessModule runs straight
            // away.
            if (FModel != null)
            {
                if (FModel.FEPtr != null)
                {
                    FDelfViewBridge = FOptions.get_OnCreateFEDelfViewBridge().Invoke(FModel.FEPtr, FOptions.ModalView);
                }
                else
                {
                    FDelfViewBridge = TDelfViewBridgeFactory.CreateBridge(FModel, FOptions);
                }
                FDelfViewBridge.PreProcessModule();
            }
            else
            {
                // A null model drops the bridge; Destroy relies on this path by calling
                // SetModel(null, null).
                FDelfViewBridge = null;
            }
        }

        void IMEPView.SetModel(object aModel, object aOptions)
        {
            this.SetModel(aModel, aOptions);
        }

        /// <summary>
        /// Unregisters from app notifications and, unless this is a print view, clears focus and
        /// winds the bridge down in a fixed order: PostSelectPage only if the form is active, then
        /// inactive, PostProcPage, PostProcessModule, and for modal views PostExecView.
        /// </summary>
        internal void ViewClose(TViewResult ModalViewResult)
        {
            try
            {
                TDelfInterface.GetInstance(0).NotifyAppObserverList.Delete(this);
                if (FOptions.PrintView == false)
                {
                    FocusControl(null, 0);
                    if (FDelfViewBridge != null)
                    {
                        if (FDelfViewBridge.get_FormActive())
                        {
                            FDelfViewBridge.PostSelectPage();
                        }
                        FDelfViewBridge.set_FormActive(false);
                        FDelfViewBridge.PostProcPage();
                        FDelfViewBridge.PostProcessModule();
                        if (FOptions.ModalView)
                        {
                            // The flag tells the bridge whether any other modal view is still
                            // open.
                            FDelfViewBridge.PostExecView(ModalViewResult, (TMEPViewManager.ModalCount() == 0));
                        }
                    }
                }
            }
            finally
            {
                // Reset even when a bridge call throws, so a later ViewOpen can run again.
                FViewOpen = false;
            }
        }

        void IMEPView.ViewClose(TViewResult ModalViewResult)
        {
            this.ViewClose(ModalViewResult);
        }

        /// <summary>
        /// Runs once per open: creates the flyweights on first use, registers for app notifications
        /// and loads the start page.
        /// </summary>
        internal void ViewOpen()
        {
            if (FViewOpen == false)
            {
                FViewOpen = true;
                if (FFlyWeights == null)
                {
                    FFlyWeights = new DelfViewFlyWeightsUnit.TDelfViewFlyWeights(this, FOptions.UseEnter);
                }
                TDelfInterface.GetInstance(0).NotifyAppObserverList.Add(this);
                int[] a = new int[2];
                a[0] = FOptions.PageIndex;
                a[1] = 1;
                // Opens at page 1 or higher: PageIndex 0 gives max(0, 1) = 1, PageIndex 3 gives 3.
                // Assigning ActivePage loads the whole page before PreExecView runs for modal
                // views.
                ActivePage = Borland.Vcl.Units.Math.MaxIntValue((a));
                if (FOptions.ModalView)
                {
                    FDelfViewBridge.PreExecView();
                }
                if (FOptions.QueryOverviewComponent != null)
                {
                    FOptions.QueryOverviewComponent.Init(FModel.FormId);
                }
            }
        }

        void IMEPView.ViewOpen()
        {
            this.ViewOpen();
        }

        internal void SaveDataToModel()
        {
            // Commits any field currently in edit mode into the model.
            this.ProcessCurrField();
        }

        void IMEPView.SaveDataToModel()
        {
            this.SaveDataToModel();
        }

        internal void ModelNotification(object Sender, int Command, object Value)
        {
            // The int command is cast to TdvCommand; unknown values are ignored, and Value must be
            // the param type that matches its case.
            switch (((TdvCommand)(Command)))
            {
                case TdvCommand.dvRepaintField:
                {
                    DoRepaintField(((TdvRepaintFieldParam)(Value)));
                    break;
                }

                case TdvCommand.dvChangeField:
                {
                    Commands.ChangeField(((TdvChangeFieldParam)(Value)).FieldNo);
                    break;
                }
            }
        }

        void IMEPModelNotification.ModelNotification(object Sender, int Command, object Value)
        {
            this.ModelNotification(Sender, Command, Value);
        }

        internal void AddObserver(IMEPViewObserver Observer)
        {
            FViewObserverList.Add(Observer);
        }

        void IMEPView.AddObserver(IMEPViewObserver Observer)
        {
            this.AddObserver(Observer);
        }

        internal void RemoveObserver(IMEPViewObserver Observer)
        {
            FViewObserverList.Remove(Observer);
        }

        void IMEPView.RemoveObserver(IMEPViewObserver Observer)
        {
            this.RemoveObserver(Observer);
        }

        internal bool DoCommand(ControlOwnerUnit.TControlOwnerCommand aCommand, object Param)
        {
            // Only cocAskForFocus can return true; every other command returns false.
            bool Result = false;
            switch (aCommand)
            {
                case ControlOwnerUnit.TControlOwnerCommand.cocGetFlyWeight:
                {
                    DoGetFlyWeight(((ControlOwnerCommandParams.TGetFlyWeightParam)(Param)));
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus:
                {
                    Result = DoAskForFocus(((ControlOwnerCommandParams.TAskForFocusParam)(Param)));
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocCloseForm:
                {
                    TMEPView.NotifyObservers(FViewObserverList, TMEPViewCommand.mvcCloseModal, ((TIntegerObject)(Param)));
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocSetNavigateInfo:
                {
                    FNavigator.AddControl(((ControlOwnerCommandParams.TSetNavigateInfoParam)(Param)));
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocNavigate:
                {
                    DoNavigate(((ControlOwnerCommandParams.TNavigateParam)(Param)));
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocNotifyMessage:
                {
                    if (FOptions.get_OnDelfMessageProc() != null)
                    {
                        // The message is copied out, passed by ref to the handler and written
                        // back, so changes made by the handler reach the control that sent it.
                        TMessage Message = ((ControlOwnerCommandParams.TNotifyMessageParam)(Param)).Message;
                        FOptions.get_OnDelfMessageProc().Invoke(ref Message);
                        ((ControlOwnerCommandParams.TNotifyMessageParam)(Param)).Message = Message;
                    }
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocRemoveFocus:
                {
                    DoRemoveFocus(((uint)(((TIntegerObject)(Param)).Value)));
                    break;
                }

                case ControlOwnerUnit.TControlOwnerCommand.cocPanelVisibilityChanged:
                {
                    // Only sets a flag on the proxy; nothing else reacts here.
                    FFormProxy.PanelVisibilityChanged = true;
                    break;
                }
            }
            return Result;
        }

        bool IControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand aCommand, object Param)
        {
            return this.DoCommand(aCommand, Param);
        }

        internal bool CanProcessCommand()
        {
            // True when the window of the parent form (GetParentForm with true) is enabled.
            return ((bool)Windows.IsWindowEnabled(Forms.GetParentForm(this, true).Handle));
        }

        bool IControlOwner.CanProcessCommand()
        {
            return this.CanProcessCommand();
        }

        internal void NotifyApp(TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj)
        {
            // Redraws only for nacRedraw commands whose bin path matches this model's instance and
            // root and this view's form attribute.
            if ((FModel.Instance == BinMsgArgObj.BinPath.Instance) && (FFormAttrId == BinMsgArgObj.BinPath.Form) && (FModel.RootId == BinMsgArgObj.BinPath.Root) && Command == TNotifyAppCommand.nacRedraw)
            {
                DoRedraw(BinMsgArgObj);
            }
        }

        void INotifyApp.NotifyApp(TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj)
        {
            this.NotifyApp(Command, BinMsgArgObj);
        }

        /// <summary>
        /// Does nothing when no control has focus. A control in edit mode is first refocused on the
        /// same field, which deactivates and reactivates it. Then, if the top flag of
        /// FFocusNextField is still true, a target is found for the direction. Focus moves only
        /// when a non-zero child field was found, and query documents change page when sequential
        /// navigation runs off the page. The flag is always popped and freed, and the page buttons
        /// are refreshed afterwards.
        /// </summary>
        internal void DoNavigate(ControlOwnerCommandParams.TNavigateParam Param)
        {
            TNavigateDirection NavDirection = default;
            ushort FieldNo = 0;
            IDelfControl ControlToFocus;
            ushort ChildFieldNo = 0;
            ControlToFocus = null;
            if (FCurrentControl != null)
            {
                FieldNo = Param.FieldNo;
                NavDirection = Param.NavigateDirection;
                FFocusNextField.Push(new TBooleanObject(true));
                try
                {
                    if (FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccGetEditMode, null))
                    {
                        FocusControl(FCurrentControl, FieldNo);
                    }
                    if ((((TBooleanObject)(FFocusNextField.Peek())).Value))
                    {
                        bool isNext = false;
                        int OldOffset;
                        switch (NavDirection)
                        {

                            case TNavigateDirection.ngNext:
                            case TNavigateDirection.ngPrevious:
                            case TNavigateDirection.ngNextTab:
                            case TNavigateDirection.ngPreviousTab:
                            {
                                FNavigator.SelectNext(FieldNo,
                                    NavDirection == TNavigateDirection.ngNext || NavDirection == TNavigateDirection.ngNextTab,
                                    NavDirection == TNavigateDirection.ngNextTab || NavDirection == TNavigateDirection.ngPreviousTab,
                                    FOptions.AutoTabStop, ref ControlToFocus, ref ChildFieldNo);
                                // isNext means navigation found nothing new: a null target, or the
                                // same control with ChildFieldNo equal to FieldNo. Either case
                                // counts as running off the end of the page.
                                isNext = !(ControlToFocus != null && ((ControlToFocus != FCurrentControl) || (FieldNo != ChildFieldNo)));
                                break;

                            }
                            case TNavigateDirection.ngUp:
                            {
                                // When there is no control above to move to, the page scrolls one
                                // line instead.
                                if (!FNavigator.NavigateUpDown(FieldNo, -1, ref ControlToFocus, ref ChildFieldNo))
                                {
                                    FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_LINEUP)), IntPtr.Zero);
                                }
                                break;

                            }
                            case TNavigateDirection.ngDown:
                            {
                                if (!FNavigator.NavigateUpDown(FieldNo, 1, ref ControlToFocus, ref ChildFieldNo))
                                {
                                    FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_LINEDOWN)), IntPtr.Zero);
                                }
                                break;

                            }
                            case TNavigateDirection.ngLeft:
                            case TNavigateDirection.ngRight:
                            {
                                FNavigator.NavigateLeftRight(FieldNo, NavDirection == TNavigateDirection.ngLeft, ref ControlToFocus, ref ChildFieldNo);
                                break;

                            }
                            case TNavigateDirection.ngShiftUp:
                            {
                                FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_LINEUP)), IntPtr.Zero);
                                break;

                            }
                            case TNavigateDirection.ngShiftDown:
                            {
                                FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_LINEDOWN)), IntPtr.Zero);
                                break;

                            }
                            case TNavigateDirection.ngShiftLeft:
                            {
                                FFormProxy.Perform(Messages.WM_HSCROLL, ((IntPtr)(Windows.SB_LINELEFT)), IntPtr.Zero);
                                break;

                            }
                            case TNavigateDirection.ngShiftRight:
                            {
                                FFormProxy.Perform(Messages.WM_HSCROLL, ((IntPtr)(Windows.SB_LINERIGHT)), IntPtr.Zero);
                                break;

                            }
                            case TNavigateDirection.ngPageUp:
                            {
                                // Scrolls a page and moves the focus by the scroll bar's actual
                                // change: a position going from 300 to 0 passes -300 as the
                                // offset. With no change, because the page is already at the top,
                                // the top control is picked.
                                OldOffset = FFormProxy.VertScrollBar.Position;
                                FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_PAGEUP)), IntPtr.Zero);
                                if ((FFormProxy.VertScrollBar.Position - OldOffset) != 0)
                                {
                                    FNavigator.NavigateUpDown(FieldNo, FFormProxy.VertScrollBar.Position - OldOffset, ref ControlToFocus, ref ChildFieldNo);
                                }
                                else
                                {
                                    FNavigator.FindTop_BottomControl(true, ref ControlToFocus, ref ChildFieldNo);
                                }
                                break;

                            }
                            case TNavigateDirection.ngPageDown:
                            {
                                // Same as page up, moving downwards; with no scroll change the
                                // bottom control is picked.
                                OldOffset = FFormProxy.VertScrollBar.Position;
                                FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_PAGEDOWN)), IntPtr.Zero);
                                if ((FFormProxy.VertScrollBar.Position - OldOffset) != 0)
                                {
                                    FNavigator.NavigateUpDown(FieldNo, FFormProxy.VertScrollBar.Position - OldOffset, ref ControlToFocus, ref ChildFieldNo);
                                }
                                else
                                {
                                    FNavigator.FindTop_BottomControl(false, ref ControlToFocus, ref ChildFieldNo);
                                }
                                break;

                            }
                            case TNavigateDirection.ngHome:
                            {
                                // Scrolls to the top and picks the top control; ngEnd does the
                                // same at the bottom.
                                FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_TOP)), IntPtr.Zero);
                                FNavigator.FindTop_BottomControl(true, ref ControlToFocus, ref ChildFieldNo);
                                break;

                            }
                            case TNavigateDirection.ngEnd:
                            {
                                FFormProxy.Perform(Messages.WM_VSCROLL, ((IntPtr)(Windows.SB_BOTTOM)), IntPtr.Zero);
                                FNavigator.FindTop_BottomControl(false, ref ControlToFocus, ref ChildFieldNo);
                                break;

                            }
                        }
                        // Covers every direction from ngNext to ngPreviousTab in enum order. When
                        // such a move finds no target while the field is being edited, the same
                        // field is refocused so the edit is deactivated and reactivated in place.
                        if (NavDirection >= TNavigateDirection.ngNext && NavDirection <= TNavigateDirection.ngPreviousTab)
                        {
                            if (ControlToFocus == null && FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccGetEditMode, null))
                            {
                                ChildFieldNo = FieldNo;
                            }
                        }
                        // A ChildFieldNo of 0 means no target, and the current focus is left as it
                        // is.
                        if (ChildFieldNo != 0)
                        {
                            FocusControl(ControlToFocus, ChildFieldNo);
                        }
                        // Only for query documents that ran off the page: sequential forward moves
                        // go to the next page and backward moves to the previous one.
                        if ((FDelfViewBridge.IsQueryDocument() && isNext))
                        {
                            switch (NavDirection)
                            {
                                case TNavigateDirection.ngNext:
                                case TNavigateDirection.ngNextTab:
                                {
                                    NextBtnClick(this);
                                    break;

                                }
                                case TNavigateDirection.ngPrevious:
                                case TNavigateDirection.ngPreviousTab:
                                {
                                    PrevBtnClick(this);
                                    break;

                                }
                            }
                        }
                    }
                }
                finally
                {
                    ((TBooleanObject)(FFocusNextField.Pop())).Free();
                }
                UpdateButtonStatus();
            }
        }

        internal void DoRepaintField(TdvRepaintFieldParam Param)
        {
            IDelfControl Control;
            // Ignores repaint requests for pages other than the one the bridge currently shows.
            if ((FDelfViewBridge.GetPageIndex() == Param.PageIndex))
            {
                Control = FNavigator.FindControl(((ushort)(Param.FieldNo)));
                if ((Control != null))
                {
                    Control.DoCommand(DelfControlUnit.TDelfControlCommand.dccRepaint, null);
                }
            }
        }

        /// <summary>
        /// Returns false only when a non-zero field is refused by the navigator's OkToSelect;
        /// otherwise it returns true, including on reentrant calls, which change nothing. The
        /// current control is always deactivated and cleared first. A new control is activated only
        /// while the frame is visible. If the new control gives back nothing to focus, the old
        /// control is reactivated on its old field.
        /// </summary>
        internal bool FocusControl(IDelfControl NewControl, uint NewFieldNo)
        {
            bool Result = false;
            IDelfControl OldControl;
            TControl CntrlFocus = null;
            uint OldFieldNo = 0;
            Result = true;
            if (FFocusingControl == false)
            {
                FFocusingControl = true;
                try
                {
                    // Field number 0 skips the OkToSelect check.
                    if (NewFieldNo == 0 || FNavigator.OkToSelect(TFieldNoRec.GetX(NewFieldNo)))
                    {
                        // With no control and field 0, OldControl stays null, so there is no
                        // fallback to the old control; callers pass (null, 0) to drop the focus.
                        if (NewControl != null || NewFieldNo != 0)
                        {
                            OldControl = FCurrentControl;
                            if ((OldControl != null))
                            {
                                OldFieldNo = CurrentFieldNo;
                            }
                        }
                        else
                        {
                            OldControl = null;
                        }
                        {
                            if (FCurrentControl != null)
                            {
                                FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccDeactivateControl, null);
                            }
                            FCurrentControl = null;
                        }
                        if (base.Visible)
                        {
                            if (NewControl == null)
                            {
                                NewControl = FNavigator.FindControl(TFieldNoRec.GetX(NewFieldNo));
                                // An unknown field falls back to the old control and its old field
                                // number.
                                if (NewControl == null)
                                {
                                    NewControl = OldControl;
                                    NewFieldNo = OldFieldNo;
                                }
                            }
                            if ((NewControl != null))
                            {
                                DelfControlCommandParams.TActivateControlParam ActivateControlRed;
                                ActivateControlRed = new DelfControlCommandParams.TActivateControlParam(NewFieldNo);
                                NewControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccActivateControl, ActivateControlRed);
                                CntrlFocus = ActivateControlRed.ControlToFocus;
                                ActivateControlRed.Free();
                                // When the new control does not give back a control to focus, the
                                // old control is reactivated and becomes FCurrentControl again.
                                if (CntrlFocus == null && OldControl != null)
                                {
                                    ActivateControlRed = new DelfControlCommandParams.TActivateControlParam(OldFieldNo);
                                    OldControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccActivateControl, ActivateControlRed);
                                    CntrlFocus = ActivateControlRed.ControlToFocus;
                                    ActivateControlRed.Free();
                                    FCurrentControl = OldControl;
                                }
                                else
                                {
                                    FCurrentControl = NewControl;
                                }
                            }
                            if ((CntrlFocus != null))
                            {
                                string HintStr;
                                TStringObject HintOwnerStr;
                                bool SizeFix = false;
                                // A focus target of size 0x0 briefly takes the current control's
                                // bounds so that ScrollInView has an area to bring into view, and
                                // is then set back to 0x0.
                                if (CntrlFocus.Width == 0 && (CntrlFocus.Height == 0))
                                {
                                    TRect R = ((TControl)(FCurrentControl.GetInstance())).BoundsRect;
                                    CntrlFocus.SetBounds(CntrlFocus.Left, CntrlFocus.Top, R.Right - R.Left, R.Bottom - R.Top);
                                    SizeFix = true;
                                }
                                else
                                {
                                    SizeFix = false;
                                }
                                FFormProxy.ScrollInView(CntrlFocus);
                                if (SizeFix)
                                {
                                    CntrlFocus.SetBounds(CntrlFocus.Left, CntrlFocus.Top, 0, 0);
                                }
                                // Reports the newly focused page and field to the query overview
                                // and to the options' focus callback.
                                if (FOptions.QueryOverviewComponent != null)
                                {
                                    FOptions.QueryOverviewComponent.SelectPage(ActivePage, FCurrentControl.GetFieldNo());
                                }
                                if (FOptions != null)
                                {
                                    if (FOptions.get_OnFocusField() != null)
                                    {
                                        FOptions.get_OnFocusField().Invoke(FModel, ActivePage, FCurrentControl.GetFieldNo());
                                    }
                                }
                                // The control's own hint wins; an empty hint falls back to the
                                // proxy's FSHHint.
                                HintOwnerStr = new TStringObject("");
                                FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccGetFieldHint, HintOwnerStr);
                                if (!string.IsNullOrEmpty(HintOwnerStr.Value))
                                {
                                    HintStr = HintOwnerStr.Value;
                                }
                                else
                                {
                                    HintStr = FFormProxy.FSHHint;
                                }
                                HintOwnerStr.Free();
                                ShowFieldHint(HintStr);
                            }
                        }
                    }
                    else
                    {
                        Result = false;
                    }
                }
                finally
                {
                    FFocusingControl = false;
                }
            }
            return Result;
        }

        internal void DoGetFlyWeight(ControlOwnerCommandParams.TGetFlyWeightParam Param)
        {
            // Controls get shared objects of a given type from FFlyWeights, which ViewOpen must
            // have created and LoadDfmPage resets for each page.
            Param.FlyWeight = FFlyWeights.GetFlyWeight(Param.FlyWeightType);
        }

        internal bool DoAskForFocus(ControlOwnerCommandParams.TAskForFocusParam Param)
        {
            bool Result = false;
            // Focus requests are refused while the frame is being destroyed.
            if ((((int)TComponentHelper.get_ComponentState(this)) & ((int)TComponentState.csDestroying)) == 0)
            {
                Result = FocusControl(Param.Control, Param.FieldNo);
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        internal void ShowFieldHint([In] string aText)
        {
            // Without a hint callback in the options, hints are dropped.
            if (FOptions.get_OnFieldHint() != null)
            {
                FOptions.get_OnFieldHint().Invoke(aText);
            }
        }

        /// <summary>
        /// Commits the current field, then asks the bridge for PageNo if another page is showing. A
        /// non-zero result switches pages even when it differs from PageNo, and the field is then
        /// focused on the page that was reached.
        /// </summary>
        internal void QueryOverviewGotoPage(int PageNo, int FieldNo)
        {
            byte NewPageNo = 0;
            ProcessCurrField();
            NewPageNo = 0;
            if (ActivePage != PageNo)
            {
                NewPageNo = ((byte)(FDelfViewBridge.GotoQueryPage(PageNo)));
                if (NewPageNo != 0)
                {
                    FDelfViewBridge.PostSelectPage();
                    FDelfViewBridge.set_FormActive(false);
                    FDelfViewBridge.PostProcPage();
                    ActivePage = NewPageNo;
                }
            }
            if (NewPageNo != 0 || ActivePage == PageNo)
            {
                // A positive field number is focused if possible; otherwise, or if it is refused,
                // the first selectable control gets focus.
                if (FieldNo > 0)
                {
                    if (!FocusControl(null, ((uint)(FieldNo))))
                    {
                        FocusFirstSelectableControl();
                    }
                }
                else
                {
                    FocusFirstSelectableControl();
                }
            }
        }

        internal uint GetCurrentFieldNo()
        {
            // The current field number is read from the bridge, not from FCurrentControl.
            return FDelfViewBridge.GetCurrField();
        }

        /// <summary>
        /// Rebuilds the page even if Value equals the current page. Focus is dropped and queued
        /// commands for this owner are removed before the index changes. The DFM is loaded,
        /// option-driven proxy settings are applied, and the bridge activates the page. Tabs are
        /// rebuilt, and the deferred message is posted for focus and scroll fixes.
        /// </summary>
        internal void SetActivePage([In] int Value)
        {
            FChangingPage = true;
            FocusControl(null, 0);
            ControlOwnerUnit.TControlOwnerCommandQueue.ControlOwnerRemoved(this);
            FActivePage = Value;
            FDelfViewBridge.SetPageIndex(FActivePage);
            QueryButtonPanel.Visible = false;
            LoadDfmPage(FDelfViewBridge.GetPageId());
            if (FOptions.ExtendedSru)
            {
                FFormProxy.CreateExtendedSruControls();
            }
            if (FOptions.ShowBorder)
            {
                FFormProxy.BorderStyle = TBorderStyle.bsSingle;
            }
            if (!FOptions.PrintView)
            {
                FDelfViewBridge.SetPageAttributes(FFormProxy.PageIsFocusedAttr, FFormProxy.PageIsVisibleAttr);
            }
            FDelfViewBridge.set_FormActive(true);
            FDelfViewBridge.PreProcPage();
            FDelfViewBridge.PreSelectPage();
            UpdateTabPageSelector();
            try
            {
                if (TabPageSelector.Visible)
                {
                    // GetVisiblePage returns a 1-based tab position, and TabIndex is 0-based. Any
                    // exception while setting it just hides the selector.
                    TabPageSelector.TabIndex = GetVisiblePage((byte)(FActivePage)) - 1;
                }
            }
            catch (Exception)
            {
                TabPageSelector.Visible = false;
            }
            if (!FOptions.PrintView)
            {
                // Posted rather than sent, so CMPostCreatePage runs only after the current message
                // handling ends and the page is laid out.
                Windows.PostMessage(Handle, CM_PostCreatePage, IntPtr.Zero, IntPtr.Zero);
            }
            FChangingPage = false;
            ShowFieldHint("");
            UpdateButtonStatus();
            if (FModel.FEPtr == null)
            {
                // Only models without an FEPtr hand observers a navigator for this page.
                TMEPView.NotifyObservers(FViewObserverList, TMEPViewCommand.mvcAddViewNavigator, new TDelfViewNavigator(FModel, FDelfViewBridge.GetPageIndex(), FOptions));
            }
        }

        internal void ProcessCurrField()
        {
            // Only a control in edit mode is touched: it is deactivated to commit the edit and
            // then reactivated on its own field, so it stays the current control.
            if (FCurrentControl != null)
            {
                if (FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccGetEditMode, null))
                {
                    FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccDeactivateControl, null);
                    if (FCurrentControl != null)
                    {
                        DelfControlCommandParams.TActivateControlParam ActivateControlRed = new DelfControlCommandParams.TActivateControlParam((uint)(FCurrentControl.GetFieldNo()));
                        FCurrentControl.DoCommand(DelfControlUnit.TDelfControlCommand.dccActivateControl, ActivateControlRed);
                        ActivateControlRed.Free();
                    }
                }
            }
        }

        internal void FocusFirstSelectableControl()
        {
            IDelfControl TempControl = default;
            ushort ChildFieldNo = 0;
            if (FNavigator.FindFirstSelectableControl(ref TempControl, ref ChildFieldNo))
            {
                FocusControl(TempControl, ChildFieldNo);
            }
        }

        /// <summary>
        /// Counts visible pages until VisiblePage is reached or the page count is hit, returning a
        /// 1-based real page. With flags [true, false, true] and VisiblePage 2: index 0 counts 1,
        /// index 1 is skipped, index 2 counts 2, so the result is 3.
        /// </summary>
        internal byte GetRealPage(byte VisiblePage)
        {
            byte Result = 0;
            byte VPageCnt = 0;
            Result = 0;
            VPageCnt = 0;
            do
            {
                if (FVisiblePagesArr[Result])
                {
                    VPageCnt++;
                }
                Result++;
            }
            while (!(VPageCnt >= VisiblePage || Result >= FDelfViewBridge.NoOfPages()));
            return Result;
        }

        /// <summary>
        /// Builds a new proxy from the page's DFM stream, shows it, then hides and frees the old
        /// proxy after clearing the navigator. It then sends every control on the new proxy, at any
        /// depth, an init command that carries this frame and the current bridge. Flyweights are
        /// reset first and re-parented to the new proxy last.
        /// </summary>
        internal void LoadDfmPage([In] string aPageID)
        {
            CtlProxy.TFormProxy NewFormProxy;
            TInitControlRec InitRec = default;
            TStream DFMStream;
            FFlyWeights.Reset();
            if (FFormProxy != null)
            {
                // Renaming the old proxy frees its component name, since the newly read proxy has
                // the same owner and is named from the stream.
                FFormProxy.Name = "OldFormProxy";
            }
            NewFormProxy = new CtlProxy.TFormProxy(this);
            NewFormProxy.Parent = this;
            DFMStream = TDelfPackageData.GetInstance().GetDFMStream(aPageID);
            try
            {
                ReadComponentFromStream(NewFormProxy, DFMStream);
            }
            finally
            {
                DFMStream.Free();
            }
            NewFormProxy.Align = TAlign.alClient;
            NewFormProxy.PostLoadDfm();
            this.ScaleFormProxy(NewFormProxy);
            FFormProxyHeight = (NewFormProxy.Height);
            FFormProxyWidth = (NewFormProxy.Width);
            NewFormProxy.AutoScroll = true;
            NewFormProxy.SendToBack();
            NewFormProxy.Visible = true;
            if (FFormProxy != null)
            {
                FFormProxy.Visible = false;
                // The navigator is cleared before the old proxy and its controls are freed.
                FNavigator.Reset();
                FFormProxy.Free();
            }
            FOldDelfViewBridge = null;
            FFormProxy = NewFormProxy;
            // One init parameter is shared by all controls and freed once PostInitControls has
            // run.
            InitRec.InitParam = new DelfControlCommandParams.TInitControlParam(this, FDelfViewBridge, FOptions.UseEnter);
            FFormProxy.DelfViewBridge = FDelfViewBridge;
            int ControlCount = FFormProxy.ControlCount;
            for (int i = 0; i < ControlCount; i++)
            {
                if (FFormProxy.get_Controls(i) != null)
                {
                    ControlInit(ref InitRec, FFormProxy.get_Controls(i));
                }
            }
            FFormProxy.PostInitControls();
            InitRec.InitParam.Free();
            UpdateCaption();
            FFlyWeights.SetParent(FFormProxy);
        }

        private System.ComponentModel.Component ReadComponentFromStream(System.ComponentModel.Component Instance, TStream Stream)
        {
            // Incremented before reading, so all component names from this stream share one new
            // prefix.
            FCurrentPrefix++;
            TReader Reader = new TReader(Stream, 4096);
            try
            {
                Reader.OnSetName = ReaderSetNameEvent;
                return Reader.ReadRootComponent(Instance);
            }
            finally
            {
                Reader.Free();
            }
        }

        private static void ControlInit(ref TInitControlRec InitRec, TControl ACtrl)
        {
            // Depth-first walk: controls with IDelfControl get dccInitControl, and windowed
            // controls are descended into whether or not they implement it.
            object Intf;
            if (SysUtils.Supports(ACtrl, typeof(IDelfControl).TypeHandle, out Intf))
            {
                ((IDelfControl)(Intf)).DoCommand(DelfControlUnit.TDelfControlCommand.dccInitControl, InitRec.InitParam);
            }
            if (ACtrl is TWinControl)
            {
                TWinControl WinCtrl = (TWinControl)ACtrl;
                int ControlCount = WinCtrl.ControlCount;
                for (int i = 0; i < ControlCount; i++)
                {
                    ControlInit(ref InitRec, WinCtrl.get_Controls(i));
                }
            }
        }

        internal void ReaderSetNameEvent(Borland.Vcl.TReader Reader, System.ComponentModel.Component Component, ref string Name)
        {
            // With prefix 7, a component named Edit1 becomes A7Edit1, which keeps names from
            // different page loads distinct.
            Name = ("A" + SysUtils.IntToStr(FCurrentPrefix)) + Name;
        }

        internal void UpdateCaption()
        {
            TStringObject CaptionObj;
            string Title;
            bool ShowInstance;
            // The bridge supplies the page title and says whether the instance number may be
            // shown; it is added only for instance numbers above 1.
            Title = FDelfViewBridge.GetPageTitle(out ShowInstance);
            if (ShowInstance && FModel.Instance > 1)
            {
                string TitleFormat = Borland.Delphi.Units.System.LoadResString(typeof(DelfModelManagerStrings.Units.DelfModelManagerStrings), "DelfModelManagerStrings:ViewTitleStr");
                Title = SysUtils.Format(TitleFormat, new object[] { FModel.Instance, Title });
            }
            // With field info on, the page id is appended: title Income and id P2 give "Income
            // [P2]".
            if (FNavigator.ShowFieldInfo)
            {
                Title = SysUtils.Format("%s [%s]", new object[] { Title, FDelfViewBridge.GetPageId() });
            }
            Caption = Title;
            CaptionObj = new TStringObject(Caption);
            // Observers get the final title as a TStringObject that is freed right after the
            // notification.
            TMEPView.NotifyObservers(FViewObserverList, TMEPViewCommand.mvcUpdateTitle, CaptionObj);
            CaptionObj.Free();
            Caption = Title;
        }

        internal void UpdateButtonStatus()
        {
            bool PrevExists = false;
            bool NextExists = false;
            // Only while the query button panel is shown and a bridge exists; First and Prev
            // follow the previous-page flag, Next and Last the next-page flag.
            if (QueryButtonPanel.Visible && FDelfViewBridge != null)
            {
                FDelfViewBridge.PrevNextPageExists(ref PrevExists, ref NextExists);
                FirstBtn.Enabled = PrevExists;
                PrevBtn.Enabled = PrevExists;
                NextBtn.Enabled = NextExists;
                LastBtn.Enabled = NextExists;
            }
        }

        internal void SelectFirstPage()
        {
            // Commits the current field, then jumps to the bridge's first page; 0 means there is
            // none and nothing changes.
            ProcessCurrField();
            byte NewPageNo = ((byte)(FDelfViewBridge.GetFirstPageIndex()));
            if (NewPageNo != 0)
            {
                FDelfViewBridge.PostSelectPage();
                FDelfViewBridge.set_FormActive(false);
                FDelfViewBridge.PostProcPage();
                ActivePage = NewPageNo;
            }
        }

        internal void SelectLastPage()
        {
            // Same as SelectFirstPage, using the bridge's last page index.
            ProcessCurrField();
            byte NewPageNo = ((byte)(FDelfViewBridge.GetLastPageIndex()));
            if (NewPageNo != 0)
            {
                FDelfViewBridge.PostSelectPage();
                FDelfViewBridge.set_FormActive(false);
                FDelfViewBridge.PostProcPage();
                ActivePage = NewPageNo;
            }
        }

        internal void SwitchPage(bool MoveForward)
        {
            ProcessCurrField();
            // Passes 0 as the start page and lets the bridge pick the neighbour in the given
            // direction; 0 back means there is none, and only the buttons are refreshed.
            byte NewPageNo = FDelfViewBridge.GetNextPageIndex(0, MoveForward);
            if (NewPageNo != 0)
            {
                FDelfViewBridge.PostSelectPage();
                FDelfViewBridge.set_FormActive(false);
                FDelfViewBridge.PostProcPage();
                ActivePage = NewPageNo;
            }
            else
            {
                UpdateButtonStatus();
            }
            // For query documents outside print views, the first selectable control gets focus
            // even when the page did not change.
            if (FDelfViewBridge.IsQueryDocument() && !FOptions.PrintView)
            {
                FocusFirstSelectableControl();
            }
        }

        /// <summary>
        /// Resizes FVisiblePagesArr to the bridge's caption count. Locked pages and pages captioned
        /// "#Modal" get no tab. Existing tab strings are reused, missing ones added and extra ones
        /// removed. Captions [A, #Modal, C] with no locks give flags [true, false, true] and tabs
        /// A, C.
        /// </summary>
        internal void UpdateTabPageSelector()
        {
            byte VisibleCount = 0;
            TStringList Captions = new TStringList();
            try
            {
                FDelfViewBridge.GetTabCaptionList(Captions);
                System.Array.Resize(ref FVisiblePagesArr, Captions.Count);
                int Count = Captions.Count;
                for (int i = 0; i < Count; i++)
                {
                    if (!FDelfViewBridge.PageLocked((byte)(i + 1)) && Captions.get_Strings(i) != "#Modal")
                    {
                        FVisiblePagesArr[i] = true;
                        string TabCaption = Captions.get_Strings(i);
                        VisibleCount++;
                        if (TabPageSelector.Tabs.Count < VisibleCount)
                        {
                            TabPageSelector.Tabs.Add(TabCaption);
                        }
                        else
                        {
                            TabPageSelector.Tabs.set_Strings(VisibleCount - 1, TabCaption);
                        }
                    }
                    else
                    {
                        FVisiblePagesArr[i] = false;
                    }
                }
            }
            finally
            {
                Captions.Free();
            }
            while (TabPageSelector.Tabs.Count > VisibleCount)
            {
                TabPageSelector.Tabs.Delete(TabPageSelector.Tabs.Count - 1);
            }
            // The tab strip is hidden with at most one tab, for modal views, for query documents
            // and when the proxy sets HideFlap.
            TabPageSelector.Visible = !(VisibleCount <= 1 || FOptions.ModalView || FDelfViewBridge.IsQueryDocument() || FFormProxy.HideFlap);
            TabPageSelector.SelectedColor = Graphics.clBtnFace;
        }

        /// <summary>
        /// Inverse of GetRealPage: one plus the number of visible pages before RealPage. With flags
        /// [true, false, true] and RealPage 3, page 1 counts and page 2 does not, giving 2. Page
        /// numbers beyond the array length are not counted.
        /// </summary>
        internal byte GetVisiblePage(byte RealPage)
        {
            byte Result = 1;
            byte PageNo = 1;
            while (PageNo < RealPage && PageNo <= (FVisiblePagesArr != null ? FVisiblePagesArr.Length : 0))
            {
                if (FVisiblePagesArr[PageNo - 1])
                {
                    Result++;
                }
                PageNo++;
            }
            return Result;
        }

        internal CtlProxy.TModalPanelButtons GetFormProxyModalPanelButtons()
        {
            CtlProxy.TModalPanelButtons Result;
            // Without a loaded proxy, mpbNone is returned.
            if (FFormProxy != null)
            {
                Result = FFormProxy.ModalPanelButtons;
            }
            else
            {
                Result = CtlProxy.TModalPanelButtons.mpbNone;
            }
            return Result;
        }

        internal void DoRedraw(TBinMsgArgObj BinMsgArgObj)
        {
            int Index;
            bool Handled;
            DelfControlCommandParams.TRedrawParam RedrawParam;
            TBinPathObj BinPath = BinMsgArgObj.BinPath;
            if (BinPath.Attribute >= FFormProxy.AttrFirst || BinPath.Attribute <= FFormProxy.AttrLast)
            {
                // If the current-field attribute of the proxy changed, focus follows the new field
                // number carried in the first data item.
                if (BinMsgArgObj.BinPath.Attribute == FFormProxy.CurrentField)
                {
                    FCommands.ChangeField(BinMsgArgObj.BinDataList[0].AsInteger);
                }
                Index = 0;
                Handled = false;
                RedrawParam = new DelfControlCommandParams.TRedrawParam(BinMsgArgObj);
                // The redraw is offered to each top-level control in turn, including its
                // sub-controls, and stops at the first that handles it; if none does, only the
                // page buttons are refreshed.
                while (Index < FFormProxy.ControlCount && !Handled)
                {
                    if (FFormProxy.get_Controls(Index) != null)
                    {
                        Handled = FFormProxy.SendCommandToSubControls(FFormProxy.get_Controls(Index), DelfControlUnit.TDelfControlCommand.dccRedraw, RedrawParam);
                    }
                    Index++;
                }
                RedrawParam.Free();
                if (!Handled)
                {
                    UpdateButtonStatus();
                }
            }
        }

        public TDelfView(System.ComponentModel.Component AOwner)
            : base (AOwner)
        {
            // The navigator, observer list and command objects exist from construction; the
            // flyweights, bridge and proxy come later from ViewOpen, SetModel and LoadDfmPage.
            FNavigator = new Navigate.TNavigator();
            FViewObserverList = new Borland.Vcl.TInterfaceList();
            FScaleFactor = 100;
            FFeCommands = new TDelfViewFeCommands(this);
            FCommands = new TDelfViewCommands(this);
        }

        public override void Destroy()
        {
            // Disposed_ turns any second call into a no-op. SetModel(null, null) runs first,
            // unhooking and freeing the options and dropping the bridge before the owned helpers
            // are freed.
            if (!Disposed_)
            {
                SetModel(null, null);
                object NavigatorRef = this.FNavigator;
                SysUtils.FreeAndNil(ref NavigatorRef);
                this.FNavigator = ((Navigate.TNavigator)NavigatorRef);
                object FlyWeightsRef = this.FFlyWeights;
                SysUtils.FreeAndNil(ref FlyWeightsRef);
                this.FFlyWeights = ((DelfViewFlyWeightsUnit.TDelfViewFlyWeights)FlyWeightsRef);
                FViewObserverList = null;
                object FeCommandsRef = this.FFeCommands;
                SysUtils.FreeAndNil(ref FeCommandsRef);
                this.FFeCommands = ((TDelfViewFeCommands)FeCommandsRef);
                object CommandsRef = this.FCommands;
                SysUtils.FreeAndNil(ref CommandsRef);
                this.FCommands = ((TDelfViewCommands)CommandsRef);
                ControlOwnerUnit.TControlOwnerCommandQueue.ControlOwnerRemoved(this);
                base.Destroy();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public static TStack FocusNextField
        {
            get
            {
                // One stack shared by every view instance.
                return FFocusNextField;
            }
        }

        /// <summary>
        /// Computes the outer size the page needs: proxy size plus margins plus two dialog frames
        /// and two borders, with the caption added to the height. A screen area that is too small
        /// keeps scrolling on and clamps each side; otherwise the form gets the exact size and
        /// scrolling is turned off.
        /// </summary>
        public void AdjustModalFormSize(Borland.Vcl.TCustomForm aForm, int LeftMargin, int TopMargin, int RightMargin, int BottomMargin)
        {
            int nWidth = 0;
            int nHeight = 0;
            Borland.Vcl.TRect r = default;
            nWidth = (((FFormProxyWidth + LeftMargin) + RightMargin) + (Windows.GetSystemMetrics(Windows.SM_CXDLGFRAME)*2)) +
                (Windows.GetSystemMetrics(Windows.SM_CXBORDER)*2);
            nHeight = ((((FFormProxyHeight + TopMargin) + BottomMargin) + (Windows.GetSystemMetrics(Windows.SM_CYDLGFRAME)*2)) +
                (Windows.GetSystemMetrics(Windows.SM_CYBORDER)*2)) + Windows.GetSystemMetrics(Windows.SM_CYCAPTION);
            UIHelpMethodsUnit.TUIHelpMethods.GetScreenRect(UIHelpMethodsUnit.TUIHelpMethods.TScreenRectFlag.srfWhole, ref r, aForm.Handle);
            // 60 pixels of the screen height are kept free. With nHeight 900 on an 800-pixel
            // screen the limit is 740, so the height is clamped.
            if (r.Right - r.Left < nWidth || ((r.Bottom - r.Top) - 60) < nHeight)
            {
                FFormProxy.AutoScroll = true;
                int[] WidthValues = new int[2];
                WidthValues[0] = nWidth;
                WidthValues[1] = r.Right - r.Left;
                aForm.Width = Borland.Vcl.Units.Math.MinIntValue((WidthValues));
                int[] HeightValues = new int[2];
                HeightValues[0] = nHeight;
                HeightValues[1] = (r.Bottom - r.Top) - 60;
                aForm.Height = Borland.Vcl.Units.Math.MinIntValue((HeightValues));
                // A clamped height means a vertical scroll bar appears, so the width grows by its
                // size.
                if (aForm.Height != nHeight)
                {
                    aForm.Width = aForm.Width + Windows.GetSystemMetrics(Windows.SM_CXVSCROLL);
                }
            }
            else
            {
                aForm.Width = nWidth;
                aForm.Height = nHeight;
                FFormProxy.AutoScroll = false;
                FFormProxy.HorzScrollBar.Range = 0;
                FFormProxy.VertScrollBar.Range = 0;
            }
        }

        /// <summary>
        /// Must run before PrintDraftPage: it selects the printer, stores the draft settings and
        /// starts the print job.
        /// </summary>
        public void InitDraftPrint(string aDriver, string aDevice, string aPort, int aDraftLeftMargin, bool aPrintFrames)
        {
            Printers.Printer().SetPrinter(aDevice, aDriver, aPort, IntPtr.Zero);
            FLeftMargin = aDraftLeftMargin;
            FPrintFrames = aPrintFrames;
            Printers.Printer().Title = Forms.Application.Title;
            Printers.Printer().BeginDoc();
        }

        public bool PrintDraftPage(bool LastPage)
        {
            bool Result = false;
            // Pending messages are processed first; if printing has stopped in the meantime, false
            // is returned and nothing is printed.
            Forms.Application.ProcessMessages();
            if (Printers.Printer().Printing == false)
            {
                Result = false;
            }
            else
            {
                Result = this.PrintDraft();
                if (!LastPage)
                {
                    // Every page except the last is followed by a page break.
                    Printers.Printer().NewPage();
                }
            }
            return Result;
        }

        public void CloseDraftPrint()
        {
            // An aborted job is aborted at the device handle; a job that is still running is ended
            // normally.
            if (Printers.Printer().Aborted)
            {
                Windows.AbortDoc(Printers.Printer().Handle);
            }
            if (Printers.Printer().Printing)
            {
                Printers.Printer().EndDoc();
            }
        }

        /// <summary>
        /// The setter does not just store the value: it rebuilds the whole page through
        /// SetActivePage.
        /// </summary>
        internal int ActivePage
        {
            get
            {
                return FActivePage;
            }

            [param: In]
            set
            {
                SetActivePage(value);
            }
        }

        [Browsable(false)]
        public TDelfViewCommands Commands
        {
            get
            {
                return FCommands;
            }
        }

        [Browsable(false)]
        public TDelfViewFeCommands FeCommands
        {
            get
            {
                return FFeCommands;
            }
        }

        /// <summary>
        /// Read from the bridge on each access.
        /// </summary>
        internal uint CurrentFieldNo
        {
            get
            {
                return GetCurrentFieldNo();
            }
        }

        [Browsable(false)]
        public int FormProxyHeight
        {
            get
            {
                return FFormProxyHeight;
            }
        }

        [Browsable(false)]
        public int FormProxyWidth
        {
            get
            {
                return FFormProxyWidth;
            }
        }

        [Browsable(false)]
        public CtlProxy.TModalPanelButtons FormProxyModalPanelButtons
        {
            get
            {
                return GetFormProxyModalPanelButtons();
            }
        }

        [Browsable(false)]
        public IDelfViewBridge Bridge
        {
            get
            {
                return FDelfViewBridge;
            }
        }

        [Browsable(false)]
        public TDelfViewOptions Options
        {
            get
            {
                return FOptions;
            }
        }

        [MessageMethod(CM_PostCreatePage)]
        public virtual void CMPostCreatePage(ref TMessage Message)
        {
            int OldHorzPos = 0;
            int OldVertPos = 0;
            Borland.Vcl.TControl ControlToFocus;
            // Turning AutoScroll off and on makes the proxy recompute its scroll ranges for the
            // new layout, and the old positions are restored afterwards. A range taller than the
            // frame gets 10 pixels of padding scaled by FScaleFactor, for example 15 at 150.
            if (FFormProxy.AutoScroll)
            {
                OldVertPos = FFormProxy.VertScrollBar.Position;
                OldHorzPos = FFormProxy.HorzScrollBar.Position;
                FFormProxy.AutoScroll = false;
                FFormProxy.AutoScroll = true;
                if (FFormProxy.VertScrollBar.Range > this.Height)
                {
                    FFormProxy.VertScrollBar.Range = FFormProxy.VertScrollBar.Range + Windows.MulDiv(10, FScaleFactor, 100);
                }
                FFormProxy.VertScrollBar.Position = OldVertPos;
                FFormProxy.HorzScrollBar.Position = OldHorzPos;
            }
            IDelfControl ControlToSelect = default;
            // Initial focus is set only when no control has it yet and DoNotSelect is off. Modal
            // views without FocusOldModalField go straight to the first selectable control.
            if (!FOptions.DoNotSelect && FCurrentControl == null)
            {
                if (FOptions.ModalView && !FOptions.FocusOldModalField)
                {
                    ControlToSelect = null;
                }
                else
                {
                    ControlToSelect = FNavigator.FindControl(TFieldNoRec.GetX(CurrentFieldNo));
                }
                if (ControlToSelect == null || !FocusControl(ControlToSelect, CurrentFieldNo))
                {
                    FocusFirstSelectableControl();
                }
            }
            // DoNotSelect is cleared on every run, so it suppresses selection for one page load
            // only.
            FOptions.DoNotSelect = false;
            IDelfControl DefaultButton = default;
            // For modal views that ask for it, the mouse cursor is moved to the centre of the
            // default button.
            if (FOptions.ModalView && FOptions.FocusDefaultButton && FNavigator.FindDefaultBtn(ref DefaultButton))
            {
                ControlToFocus = (Borland.Vcl.TControl)DefaultButton.GetInstance();
                Borland.Vcl.TPoint PT;
                PT.X = ControlToFocus.Left + ControlToFocus.Width/2;
                PT.Y = ControlToFocus.Top + ControlToFocus.Height/2;
                PT = this.ClientToScreen(PT);
                Windows.SetCursorPos(PT.X, PT.Y);
            }
        }

        internal bool PrintDraft()
        {
            // Prints the current proxy with the settings stored by InitDraftPrint.
            return FFormProxy.Print(FLeftMargin, FPrintFrames);
        }

        [MessageMethod(WM_THEMECHANGED)]
        public virtual void WMThemeChanged(ref TMessage Message)
        {
            // Tells the default style manager about the theme change, then repaints the frame.
            EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.TStyleKind.skDefault).ThemeChanged();
            this.Repaint();
        }

        static TDelfView()
        {
            // Forces the class constructor of the DelfViewUnit unit type to run before this class
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfViewUnit.Units.DelfViewUnit).TypeHandle);
        }
    }
}

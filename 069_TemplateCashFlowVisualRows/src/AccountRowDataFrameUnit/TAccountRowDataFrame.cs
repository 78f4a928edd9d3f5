/*
 * Edits the selected visual row by hosting a row-specific editor frame inside ScrollBox. Init
 * subscribes RowManagerNotification to a row manager, and its notifications and the
 * OnGetCurrentRow callback drive SelectRow. SelectRow saves pending edits and then reuses or
 * rebuilds the hosted frame depending on the row's class. The Apply and Cancel buttons, and
 * leaving the frame, forward to the hosted frame's save and cancel. The idle handler enables those
 * buttons only while the hosted frame reports changes, and frees frames that were queued when they
 * were replaced.
 */
namespace AccountRowDataFrameUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    [Borland.Delphi.TUnitNameAttribute("AccountRowDataFrameUnit")]
    public class TAccountRowDataFrame : Borland.Vcl.TFrame
    {
        public Borland.Vcl.TPanel ButtonPanel;
        public Borland.Vcl.TButton ApplyButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TScrollBox ScrollBox;
        internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
        /// <summary>
        /// Row manager this frame observes; null before Init and after the manager reports
        /// vrmcDestroying.
        /// </summary>
        internal CustomVisualRows.TCustomVisualRowManager FRowManager;
        internal CustomVisualRows.TGetCurrentRowEvent FOnGetCurrentRow;
        /// <summary>
        /// Row last passed to SelectRow; its class is compared with the next row's class to decide
        /// whether the hosted frame can be reused.
        /// </summary>
        internal CustomVisualRows.TCustomVisualRow FSelectedRow;
        /// <summary>
        /// Kept across SelectRow calls that pass an empty id, so the last non-empty id stays in
        /// effect.
        /// </summary>
        internal System.String FSelectedChartOfAccountsId;
        internal RowFrameFactoryUnit.IRowFrame FCurrentFrame;
        /// <summary>
        /// True only while SaveChanges runs. SelectRow, SaveChanges and CancelChanges do nothing
        /// while it is set, which stops notifications raised during saving from re-entering them.
        /// </summary>
        internal System.Boolean FSavingChanges;
        /// <summary>
        /// Frames dropped outside destruction wait here until ApplicationEventsIdle clears the
        /// list.
        /// </summary>
        internal Borland.Vcl.TObjectList FFreeInIdle;
        public void CancelButtonClick(System.Object Sender)
        {
            this.CancelChanges();
        }

        public void ApplyButtonClick(System.Object Sender)
        {
            this.ApplyChanges();
        }

        public void FrameExit(System.Object Sender)
        {
            this.ApplyChanges();
        }

        internal void RowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData)
        {
            switch (aCommand) {
                case CustomVisualRows.TVisualRowManagerCommand.vrmcRowDeleted:{
                        // Only deletion of the selected row matters here; the frame editing it is
                        // dropped and nothing stays selected.
                        if (System.Object.Equals(aData, this.FSelectedRow)) {
                            this.FreeFrame();
                            this.FSelectedRow = null;
                        }
                        break;
                    }
                case CustomVisualRows.TVisualRowManagerCommand.vrmcDestroying:{
                        // Detaches and nulls the manager so that Destroy and Init do not call
                        // RemoveObserver on a manager that is going away.
                        this.FRowManager.RemoveObserver(this.RowManagerNotification);
                        this.FreeFrame();
                        this.FSelectedRow = null;
                        this.FRowManager = null;
                        break;
                    }
                case CustomVisualRows.TVisualRowManagerCommand.vrmcRowChanged:{
                        if (System.Object.Equals(aData, this.FSelectedRow)) {
                            // Re-selecting the same row saves pending edits and refreshes the
                            // hosted frame with the row's new data; the frame is reused because
                            // the class is unchanged.
                            this.SelectRow(this.FSelectedRow);
                        }
                        break;
                    }
                case CustomVisualRows.TVisualRowManagerCommand.vrmcRowAttributeColumnChanged:{
                        // Selecting null saves pending edits and frees the frame, so the following
                        // UpdateCurrentRow builds a new frame instead of reusing one of the same
                        // row class.
                        this.SelectRow(null);
                        this.UpdateCurrentRow();
                        break;
                    }
                case CustomVisualRows.TVisualRowManagerCommand.vrmcUpdateAll:
                case CustomVisualRows.TVisualRowManagerCommand.vrmcLanguageChanged:{
                        this.UpdateCurrentRow();
                        break;
                    }
            }
        }

        internal void FreeFrame()
        {
            Borland.Vcl.TCustomFrame vCreatedFrame;
            if (this.FCurrentFrame != null) {
                vCreatedFrame = this.FCurrentFrame.GetInstance();
                this.FCurrentFrame = null;
                // During this component's own destruction the frame is freed at once. Otherwise it
                // is hidden and queued, so it is not freed in the middle of the current call and
                // is released on the next idle pass.
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDestroying) != 0) {
                    vCreatedFrame.Free();
                } else {
                    vCreatedFrame.Visible = false;
                    this.FFreeInIdle.Add(vCreatedFrame);
                }
            }
        }

        internal void UpdateCurrentRow()
        {
            // Without a callback there is no way to learn the current row, so the hosted frame is
            // dropped.
            if (this.FOnGetCurrentRow != null) {
                this.SelectRow(this.FOnGetCurrentRow());
            } else {
                this.FreeFrame();
            }
        }

        internal void ApplyChanges()
        {
            // Nothing happens unless the hosted frame has unsaved edits.
            if (this.FCurrentFrame != null && this.FCurrentFrame.IsChanged()) {
                CustomVisualRows.TCustomVisualRowProxy vOldRowProxy;
                if (this.FSelectedRow != null) {
                    // The proxy is taken before saving and resolved against the manager
                    // afterwards, so the row reselected after the save is the one the manager
                    // holds for it at that point.
                    vOldRowProxy = this.FSelectedRow.CreateRowProxy();
                } else {
                    vOldRowProxy = null;
                }
                this.SaveChanges();
                if (vOldRowProxy != null) {
                    this.SelectRow(vOldRowProxy.GetRow(this.FRowManager));
                }
                vOldRowProxy.Free();
            }
        }

        internal void ApplicationEventsIdle(System.Object Sender, ref System.Boolean Done)
        {
            System.Boolean vChanged;
            if (this.FCurrentFrame != null && this.FCurrentFrame.IsChanged()) {
                vChanged = true;
            } else {
                vChanged = false;
            }
            // Both buttons follow the hosted frame's changed state on every idle pass; with no
            // frame, both are disabled.
            this.ApplyButton.Enabled = vChanged;
            this.CancelButton.Enabled = vChanged;
            // Releases the frames queued by FreeFrame once the calls that used them have returned.
            this.FFreeInIdle.Clear();
        }

        public TAccountRowDataFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            this.FFreeInIdle = new Borland.Vcl.TObjectList();
            // Idle events come from this separate component, which is created without an owner and
            // freed in Destroy.
            this.ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
            this.ApplicationEvents.OnIdle += this.ApplicationEventsIdle;
        }

        public override void Destroy()
        {
            if (!this.Disposed_) {
                this.FreeFrame();
                System.Object vObj = this.FFreeInIdle;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObj);
                this.FFreeInIdle = ( (Borland.Vcl.TObjectList) (vObj) );
                vObj = this.ApplicationEvents;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObj);
                this.ApplicationEvents = ( (CSharpApplicationEventsUnit.TCSharpApplicationEvents) (vObj) );
                // Unsubscribes only if the manager is still known; after vrmcDestroying the field
                // is already null.
                if (this.FRowManager != null) {
                    FRowManager.RemoveObserver(this.RowManagerNotification);
                    this.FRowManager = null;
                }
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        public void Init(CustomVisualRows.TCustomVisualRowManager aRowManager)
        {
            // The old manager is unsubscribed and its frame dropped before the new manager is
            // stored, so the old manager's notifications no longer reach this frame.
            if (this.FRowManager != null) {
                FRowManager.RemoveObserver(this.RowManagerNotification);
            }
            this.FreeFrame();
            this.FRowManager = aRowManager;
            if (this.FRowManager != null) {
                FRowManager.AddObserver(this.RowManagerNotification);
            }
        }

        public void SelectRow(CustomVisualRows.TCustomVisualRow aRow, System.String aChartOfAccountsId = "")
        {
            // Does nothing without a manager, or while SaveChanges runs, so a notification raised
            // by saving cannot re-enter here.
            if (this.FRowManager != null && !this.FSavingChanges) {
                // Edits for the previously selected row are saved before the selection moves.
                this.SaveChanges();
                // The hosted frame is kept only when there is a frame, a previous row and a new
                // row, and both rows have the same class. For example, moving between two rows of
                // one class reuses the frame, while selecting null or a row of another class
                // replaces it.
                if ((((this.FCurrentFrame == null) || ( this.FSelectedRow == null )) || ( aRow == null )) || ( !System.Object.Equals(aRow.ClassType(), FSelectedRow.ClassType()) )) {
                    this.FreeFrame();
                    // The factory may return null, in which case no frame is shown for this row.
                    this.FCurrentFrame = RowFrameFactoryUnit.TRowFrameFactory.GetFrame(RowFrameFactoryUnit.TRowFrameFactory.r.oc, aRow);
                    if (this.FCurrentFrame != null) {
                        // The frame is placed at the top left of ScrollBox without alignment, so
                        // it keeps its own size inside the scroll box.
                        this.FCurrentFrame.GetInstance().Left = 0;
                        this.FCurrentFrame.GetInstance().Top = 0;
                        this.FCurrentFrame.GetInstance().Align = Borland.Vcl.TAlign.alNone;
                        this.FCurrentFrame.GetInstance().Parent = this.ScrollBox;
                        this.FCurrentFrame.GetInstance().TabStop = false;
                        this.FCurrentFrame.GetInstance().Visible = true;
                    }
                }
                this.FSelectedRow = aRow;
                // An empty id keeps the previous one; for example, SelectRow(row) after
                // SelectRow(row, id) still edits with that id.
                if (!System.String.IsNullOrEmpty(aChartOfAccountsId)) {
                    this.FSelectedChartOfAccountsId = aChartOfAccountsId;
                }
                if (this.FCurrentFrame != null) {
                    this.FCurrentFrame.SelectRow(this.FSelectedRow, this.FSelectedChartOfAccountsId);
                }
            }
        }

        public void SaveChanges()
        {
            if (this.FCurrentFrame != null && !this.FSavingChanges) {
                this.FSavingChanges = true;
                try {
                    // Marks the data row manager as changed only when the hosted frame reports
                    // edits; the frame's SaveChanges is called in either case.
                    if (this.FCurrentFrame.IsChanged() && this.FRowManager != null) {
                        this.FRowManager.DataRowManager.Changed = true;
                    }
                    this.FCurrentFrame.SaveChanges();
                } finally {
                    // Reset in finally, so an exception while saving does not leave SelectRow and
                    // the other guarded methods blocked.
                    this.FSavingChanges = false;
                }
            }
        }

        public void CancelChanges()
        {
            if (this.FCurrentFrame != null && !this.FSavingChanges) {
                this.FCurrentFrame.CancelChanges();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public CustomVisualRows.TCustomVisualRowManager RowManager { get { return FRowManager; } }
        
        [System.ComponentModel.Browsable(false)]
        public CustomVisualRows.TCustomVisualRow SelectedRow { get { return FSelectedRow; } }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public CustomVisualRows.TGetCurrentRowEvent get_OnGetCurrentRow() { return FOnGetCurrentRow; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetCurrentRow(CustomVisualRows.TGetCurrentRowEvent Value) { FOnGetCurrentRow = Value; }

        /// <summary>
        /// Acts as a single handler: adding replaces the current one, and removing clears it only
        /// when the given handler is the current one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event CustomVisualRows.TGetCurrentRowEvent OnGetCurrentRow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnGetCurrentRow(value);
            }
            remove {
                if (FOnGetCurrentRow == value) {
                    set_OnGetCurrentRow(null);
                }
            }
        }
    }
} // "AccountRowDataFrameUnit"

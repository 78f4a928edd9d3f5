/*
 * A frame for editing the attributes of a selected split account row. SelectRow stores the row,
 * and Init builds the caption from the designer's caption text with the account id and the
 * original data row's text in the manager's language. Init then replaces the frame's private copy
 * of the row's attributes and hands that copy to RowAttributesFrame. Edits touch only the copy.
 * SaveChanges writes the copy back to the row only when the frame reports changes, while
 * CancelChanges rebuilds the copy from the row. RowAttributeNotifier answers the copy's requests
 * for the row manager and the data row.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using CustomVisualRows;

namespace SplitAccountRowFrameUnit
{
    public partial class TSplitAccountRowFrame : TFrame, RowFrameFactoryUnit.IRowFrame
    {
        public TLabel CaptionLabel;
        public RowAttributesFrameUnit.TRowAttributesFrame RowAttributesFrame;
        public TLabel Label2;
        /// <summary>
        /// This is the caption as loaded from the designer, kept as a format template because Init
        /// overwrites CaptionLabel.Caption on every call.
        /// </summary>
        internal string FOriginalCaption;
        internal TCustomVisualRow FSelectedRow;
        /// <summary>
        /// This copy is owned by the frame and freed in Init and Destroy.
        /// </summary>
        internal RowAttributeUnit.TRowAttributeList FRowAttributesCopy;

        internal void Init()
        {
            // Both casts assume the selected row is a TSplitAccountRow whose manager's data
            // manager is an AccountRows.TDataRowManager; any other row throws an invalid cast.
            AccountRows.TDataRowManager dataRowManager = (AccountRows.TDataRowManager)FSelectedRow.RowManager.DataRowManager;
            SplitAccountRowAttributeUnit.TSplitAccountRowAttribute attribute = ((SplitAccountRowAttributeUnit.TSplitAccountRow)FSelectedRow).Attribute;
            AccountRows.TDataRow originalDataRow = attribute.GetOriginalDataRow(dataRowManager);
            this.CaptionLabel.Caption = SysUtils.Format(FOriginalCaption, new object[] { attribute.AccountId, originalDataRow[FSelectedRow.RowManager.Language] });
            // The model is released before the old copy it was built on is freed, and only then is
            // a new copy made.
            this.RowAttributesFrame.FreeModel();
            Borland.Delphi.TObjectHelper.Free(FRowAttributesCopy);
            FRowAttributesCopy = ((SplitAccountRowAttributeUnit.TSplitAccountRow)FSelectedRow).RowAttributes.CreateCopy();
            // The notifier is attached to the new copy so its requests reach this frame.
            FRowAttributesCopy.OnNotify += new RowAttributeUnit.TRowAttributeNotifier(RowAttributeNotifier);
            this.RowAttributesFrame.Init(FRowAttributesCopy, FSelectedRow.RowManager.Language, FSelectedRow);
        }

        /// <summary>
        /// The result is always 0. Commands other than the two handled here leave Data unchanged.
        /// </summary>
        internal int RowAttributeNotifier([In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data)
        {
            int result = 0;
            switch ( Command )
            {
                case RowAttributeUnit.TRowAttributeCommand.racGetRowManager:
                    Data = FSelectedRow.RowManager.DataRowManager;
                    break;
                case RowAttributeUnit.TRowAttributeCommand.racGetDataRow:
                    Data = FSelectedRow;
                    // This walks up the parents to the nearest visual data row and yields its
                    // DataRow, or null if there is no such ancestor.
                    while ( (Data != null) && (!(Data is CustomVisualRows.TCustomVisualDataRow)) )
                        Data = ((CustomVisualRows.TCustomVisualRow)Data).Parent;
                    if ( Data != null )
                        Data = ((CustomVisualRows.TCustomVisualDataRow)Data).DataRow;
                    break;
            }
            return result;
        }

        public TSplitAccountRowFrame(Component AOwner) : base(AOwner)
        {
            // The designer caption is captured before any Init call can replace it.
            FOriginalCaption = this.CaptionLabel.Caption;
            RowAttributesFrame.TabStop = false;
        }

        public override void Destroy()
        {
            if ( !Disposed_ )
            {
                // The model is released before the attribute copy it refers to is freed.
                RowAttributesFrame.FreeModel();
                object rowAttributesCopy = FRowAttributesCopy;
                SysUtils.FreeAndNil(ref rowAttributesCopy);
                FRowAttributesCopy = rowAttributesCopy as RowAttributeUnit.TRowAttributeList;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public TCustomFrame GetInstance()
        {
            return this;
        }

        public void SelectRow(CustomVisualRows.TCustomVisualRow aRow, string aChartOfAccountsId = "")
        {
            FSelectedRow = aRow;
            Init();
        }

        public void SaveChanges()
        {
            // Nothing is written back when there is no row or no change.
            if ((FSelectedRow == null) || (!IsChanged()))
                return;
            ((SplitAccountRowAttributeUnit.TSplitAccountRow)FSelectedRow).UpdateRowAttributes(FRowAttributesCopy);
            // Init rebuilds the copy from the row's updated attributes, so later edits start from
            // the saved state.
            Init();
        }

        public void CancelChanges()
        {
            // Cancel discards pending edits by building a fresh copy from the row.
            Init();
        }

        public bool IsChanged()
        {
            return RowAttributesFrame.IsChanged();
        }
    }
}

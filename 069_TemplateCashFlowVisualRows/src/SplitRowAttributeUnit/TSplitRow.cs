/*
 * Keeps a visual row's values in step with a split row attribute and with the parent row that
 * contains it. When the attribute reports new values, UpdateValues subtracts this row's old values
 * from the parent, stores the sign-adjusted and scaled new values, adds them back to the parent,
 * and then re-runs the row manager's summation. Attribute observers hear only about real changes
 * in the visual values. Removing the attribute deletes the row, and Destroy unregisters from the
 * attribute and reports the values as dropping to empty. For amount splits, a registered
 * application error is raised while the split exceeds the parent's amount.
 */
namespace SplitRowAttributeUnit {
    using Borland;
    using Borland.Delphi.Units;
    using Borland.Delphi;
    using System;
    using Borland.Vcl.Units;
    using AccountRowManagerStrings.Units;
    using CustomDataRows;
    using CustomVisualRows;
    using RowAttributeUnit;
    using AccountRowManagerTypes;
    using RegisterApplicationErrorUnit;
    using AccountVisualRows;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.InteropServices;
    
    
    [TUnitNameAttribute("SplitRowAttributeUnit")]
    public partial class TSplitRow : CustomVisualRows.TCustomVisualRow {
        
        /// <summary>
        /// The split attribute this row mirrors; it supplies the split kind, the from and to row
        /// ids, the observer lists and the row attribute list.
        /// </summary>
        internal TSplitRowAttribute FRowAttribute;
        
        internal string FAlternateCaption;
        
        /// <summary>
        /// Observer callback from the attribute; only ccRemoved is acted on, and it deletes this
        /// row, while other commands are ignored.
        /// </summary>
        internal void ChangedNotification([InAttribute()] TChangedCommand Command, [InAttribute()] object Sender, [InAttribute()] object Data) {
            if ((Command == TChangedCommand.ccRemoved)) {
                this.Delete();
            }
        }
        
        internal void ValueChangedNotification([InAttribute()] object Sender, [InAttribute()] TARMValues OldValues, [InAttribute()] TARMValues NewValues) {
            this.UpdateValues(OldValues, NewValues);
        }
        
        /// <summary>
        /// Subtracting before overwriting keeps the parent's total correct; for example, a parent
        /// at 100 that includes this row's old 30 drops to 70, and after a new value of 40 it rises
        /// to 110. Only the indexes below NewValues.MaxYears are overwritten. A parent that is
        /// being destroyed is treated as absent, so its totals and the error state are left
        /// untouched.
        /// </summary>
        internal void UpdateValues([InAttribute()] TARMValues OldValues, [InAttribute()] TARMValues NewValues) {
            int I;
            TARMValues OldVisValues = new TARMValues(this.VisualValues);
            TCustomVisualRow Parent = ((TCustomVisualRow)(this.Parent));
            if (((Parent != null) 
                        && Parent.Destroying)) {
                Parent = null;
            }
            if ((Parent != null)) {
                Parent.Values.SubValues(this.Values);
            }
            for (I = 0; I <= NewValues.MaxYears - 1; I++) {
                Borland.Delphi.Currency Val = this.RowManager.AdjustSign(NewValues[I]);
                this.Values[I] = this.RowManager.AdjustValueScale(Val);
            }
            this.Values.MaxYears = NewValues.MaxYears;
            this.UpdateVisualValues();
            if ((Parent != null)) {
                this.UpdateErrorState();
                Parent.Values.AddValues(this.Values);
                Parent.UpdateVisualValues();
            }
            if (!(this.RowManager.Destroying)) {
                this.RowManager.Summation();
            }
            // Compares against the copy taken at the start, so observers are notified only when
            // the visible values actually changed; the copy is freed afterwards.
            if (!(this.VisualValues.Equal(OldVisValues))) {
                this.FRowAttribute.RowAttributes.UpdateAttributeObservers(this, "", new TValueChangedNotification(((AccountVisualRows.TVisualRowManager)(this.RowManager)).AttributeValueChangedNotification), OldVisValues, this.VisualValues);
            }
            OldVisValues.Free();
        }
        
        /// <summary>
        /// Does nothing unless application errors are enabled and a parent exists. The error key
        /// combines a fixed prefix with FromRowId and ToRowId, so each split pair has its own
        /// entry, and passing false clears that entry. The message is formatted with the parent's
        /// caption.
        /// </summary>
        internal void SetToLargeError(bool ToLarge) {
            if ((this.RowManager.UseApplicationErrors 
                        && (this.Parent != null))) {
                RegisterApplicationErrorUnit.TApplicationErrors App = RegisterApplicationErrorUnit.TApplicationErrors.GetInstance(RegisterApplicationErrorUnit.TApplicationErrors.__n7120e915c90b5e9552865110.__nb235c1e93c71e7796b98d39c);
                RegisterApplicationErrorUnit.TValidationType Type = RegisterApplicationErrorUnit.TValidationType.vtError;
                App.UpdateErrorStatus((("{B2D28336-041E-4E3F-8F16-E5027225EAE7}" + this.FRowAttribute.FFromRowId) 
                            + this.FRowAttribute.FToRowId), "{61F9D936-A40D-4CB9-8D37-31316C22AC80}", ToLarge, Type, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SplitRowAmountError"), new object[] {
                            ((TCustomVisualRow)(this.Parent)).Caption}), "", null, null, false);
            }
        }
        
        /// <summary>
        /// Only indexes 0 and 1 are checked, and a value counts as too large when it overshoots the
        /// negated parent value in its own sign. For example, with a parent of -100, a split of 150
        /// is above 100 and is flagged, while a split of -50 against a parent of 100 is not below
        /// -100, so it is accepted.
        /// </summary>
        internal void UpdateErrorState() {
            if (this.FRowAttribute.FSplitKind == TSplitKind.skAmount) {
                if ((this.Parent != null)) {
                    TCustomVisualRow row = ((TCustomVisualRow)(this.Parent));
                    bool ToLarge;
                    if ((((this.Values[0] > 0) 
                                && (this.Values[0] > -(row.Values[0]))) 
                                || ((this.Values[1] > 0) 
                                && (this.Values[1] > -(row.Values[1])))) 
                                || ((this.Values[0] < 0) 
                                && (this.Values[0] < -(row.Values[0]))) 
                                || ((this.Values[1] < 0) 
                                && (this.Values[1] < -(row.Values[1])))) {
                        ToLarge = true;
                    }
                    else {
                        ToLarge = false;
                    }
                    this.SetToLargeError(ToLarge);
                }
            }
        }
        
        protected internal override TRowAttributeList GetRowAttributes() {
            return this.FRowAttribute.RowAttributes;
        }
        
        /// <summary>
        /// Copies only the row, interval, account and sum kinds from Value into the attribute's own
        /// list.
        /// </summary>
        protected internal override void SetRowAttributes([InAttribute()] TRowAttributeList Value) {
            this.FRowAttribute.RowAttributes.Assign(Value, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
        }
        
        /// <summary>
        /// The Disposed_ guard makes cleanup run once. FDestroying is set first, so children see
        /// this row as destroying. Observers are told the values go from the current visual values
        /// to EmptyValues, and an amount-split error is cleared before the base teardown.
        /// </summary>
        public override void Destroy() {
            if (!(this.Disposed_)) {
                this.FDestroying = true;
                this.FRowAttribute.RowAttributes.UpdateAttributeObservers(this, "", new TValueChangedNotification(((AccountVisualRows.TVisualRowManager)(this.RowManager)).AttributeValueChangedNotification), this.VisualValues, AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues);
                this.FRowAttribute.FValueObservers.RemoveObserver(new TValueChangedNotification(this.ValueChangedNotification));
                this.FRowAttribute.FObservers.RemoveObserver(new TChangedNotification(this.ChangedNotification));
                if (this.FRowAttribute.FSplitKind == TSplitKind.skAmount) {
                    this.SetToLargeError(false);
                }
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Expects Parent to be a TCustomVisualDataRow, whose DataRow is passed on together with
        /// the split kind and the two row ids.
        /// </summary>
        public override TCustomVisualRowProxy CreateRowProxy() {
            return new TSplitRowProxy(((TCustomVisualDataRow)(this.Parent)).DataRow, this.FRowAttribute.FSplitKind, this.FRowAttribute.FFromRowId, this.FRowAttribute.FToRowId);
        }
        
        /// <summary>
        /// Replays this row's full contribution to the given observer as a change from EmptyValues
        /// to the current visual values.
        /// </summary>
        public override void RefreshAttributeObservers([InAttribute()] string AttributeId, [InAttribute()] TValueChangedNotification Observer) {
            base.RefreshAttributeObservers(AttributeId, Observer);
            this.FRowAttribute.RowAttributes.UpdateAttributeObservers(this, AttributeId, Observer, AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, this.VisualValues);
        }
        
        public override string GetAlternateCaption() {
            return this.FAlternateCaption;
        }
        
        public override bool IsValueRow() {
            return this.VisualValues.HasValues();
        }
        
        [Browsable(false)]
        public TSplitRowAttribute RowAttribute {
            get {
                return this.FRowAttribute;
            }
        }
        
        static TSplitRow() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
        }
        
        /// <summary>
        /// Looks up aRowId in the data row manager and takes its caption in the row manager's
        /// language; if the row is missing, it falls back to the SplitCaptionUnknownRow text. That
        /// result is put into aText with Format, so with an aText of "Split of %s" and a row
        /// captioned "Sales", Caption becomes "Split of Sales".
        /// </summary>
        private static void SetAlternateCaption([InAttribute()] TSplitRow Self, [InAttribute()] AccountVisualRows.TVisualRowManager aRowManager, string aRowId, string aText) {
            CustomDataRows.TCustomDataRow DataRow = aRowManager.DataRowManager.FindRow(aRowId);
            if ((DataRow != null)) {
                Self.FAlternateCaption = DataRow[Self.RowManager.Language];
            }
            else {
                Self.FAlternateCaption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SplitCaptionUnknownRow");
            }
            Self.Caption = Borland.Vcl.Units.SysUtils.Format(aText, new object[] {
                        Self.FAlternateCaption});
        }
    }
}

/*
 * Keeps a back-and-forward history of navigator entries for one view manager. New entries are
 * appended after the current position, discarding anything ahead of it, and Prev and Next move the
 * position and ask that entry to navigate the manager. Entries that report themselves invalid are
 * pruned around the current position each time the enabled checks run. TViewNavigator is the
 * abstract entry: subclasses decide validity, equality and how to navigate, and each instance gets
 * a GUID string identifier that ReplaceItem matches on.
 */
namespace ViewNavigatorUnit {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    [Borland.Delphi.TUnitNameAttribute("ViewNavigatorUnit")]
    public class TViewNavigatorList : System.IDisposable {
        internal ValsaRen.TMEPViewManager FViewManager;
        internal Borland.Vcl.TObjectList FList;
        /// <summary>
        /// Index of the current entry. It is -1 when the list is empty and can be out of range
        /// until Validate corrects it.
        /// </summary>
        internal int FCurrentIndex;
        /// <summary>
        /// True while Go runs. It blocks re-entry and makes InsertItem discard new items.
        /// </summary>
        internal bool FGo_Active;
        protected internal bool Disposed_;
        /// <summary>
        /// Removes invalid entries next to the current position. An out-of-range index first moves
        /// to the last entry. Invalid entries at and below the current one are then deleted until a
        /// valid one is current, followed by invalid entries just after it and a run just before
        /// it, stopping at the first valid one. Entries farther away stay until they become
        /// adjacent. Example: [A, B bad, C, D bad, E] at index 2 becomes [A, C, E] at index 1,
        /// still on C.
        /// </summary>
        internal void Validate() {
            if (((this.FCurrentIndex < 0) 
                        || (this.FCurrentIndex >= this.FList.Count))) {
                this.FCurrentIndex = (this.FList.Count - 1);
            }
            for (; ((this.FCurrentIndex >= 0) 
                        && (((ViewNavigatorUnit.TViewNavigator)(this.FList[this.FCurrentIndex])).IsValid() != true)); this.FCurrentIndex = (this.FCurrentIndex - 1)) {
                this.FList.Delete(this.FCurrentIndex);
            }
            for (; ((this.FCurrentIndex < (this.FList.Count - 1)) 
                        && (((ViewNavigatorUnit.TViewNavigator)(this.FList[(this.FCurrentIndex + 1)])).IsValid() != true)); ) {
                this.FList.Delete((this.FCurrentIndex + 1));
            }
            for (int Index = (this.FCurrentIndex - 1); (Index >= 0); Index = (Index - 1)) {
                if ((((ViewNavigatorUnit.TViewNavigator)(this.FList[Index])).IsValid() != true)) {
                    this.FList.Delete(Index);
                    this.FCurrentIndex = (this.FCurrentIndex - 1);
                }
                else {
                    break;
                }
            }
        }
        
        /// <summary>
        /// Navigates the manager to the current entry, so callers must leave FCurrentIndex on an
        /// existing entry. The flag blocks nested calls, and because InsertItem frees items while
        /// it is set, navigators added during the move are not recorded; one example is a navigator
        /// sent through the manager's mvcAddViewNavigator command. The flag is cleared even if
        /// navigation throws.
        /// </summary>
        internal void Go() {
            if ((this.FGo_Active == false)) {
                this.FGo_Active = true;
                try {
                    ((TViewNavigator)(this.FList[this.FCurrentIndex])).Go(this.FViewManager);
                }
                finally {
                    this.FGo_Active = false;
                }
            }
        }
        
        /// <summary>
        /// Both checks validate first, so they answer for the pruned list. An empty list gives
        /// index -1, and both checks return false.
        /// </summary>
        internal bool GetNextEnabled() {
            this.Validate();
            return (this.FCurrentIndex < (this.FList.Count - 1));
        }
        
        internal bool GetPrevEnabled() {
            this.Validate();
            return (this.FCurrentIndex > 0);
        }
        
        public TViewNavigatorList(ValsaRen.TMEPViewManager aViewManager) {
            this.FViewManager = aViewManager;
            this.FList = new Borland.Vcl.TObjectList();
        }
        
        /// <summary>
        /// Frees the inner list once; later calls do nothing.
        /// </summary>
        public virtual void Dispose() {
            if (!this.Disposed_) {
                this.FList.Free();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Null items are ignored. An item equal to the current entry replaces it only when its
        /// ReplaceIfEqual returns true, and is freed otherwise. Any other item cuts off every entry
        /// after the current one and is appended as the new current entry: [A, B, C] at index 0
        /// plus D gives [A, D] at index 1.
        /// </summary>
        public void InsertItem(TViewNavigator Item) {
            if ((Item != null)) {
                if ((this.FGo_Active == true)) {
                    Item.Free();
                }
                else {
                    if (((this.FList.Count > 0) 
                                && (this.FCurrentIndex >= 0) 
                                && (((ViewNavigatorUnit.TViewNavigator)(this.FList[this.FCurrentIndex])).Equal(Item) == true))) {
                        if ((Item.ReplaceIfEqual() != false)) {
                            this.FList[this.FCurrentIndex] = Item;
                        }
                        else {
                            Item.Free();
                        }
                    }
                    else {
                        for (int I = (this.FList.Count - 1); (I > this.FCurrentIndex); I = (I - 1)) {
                            this.FList.Delete(I);
                        }
                        this.FList.Add(Item);
                        this.FCurrentIndex = (this.FList.Count - 1);
                    }
                }
            }
        }
        
        /// <summary>
        /// Puts the item in place of the first entry whose Identifier matches ordinally. Setting
        /// Index to Count ends the loop after that match, and nulling Item marks it as placed, so
        /// an item with no match is freed at the end. The current index is left unchanged.
        /// </summary>
        public void ReplaceItem(TViewNavigator Item, string aIdentifier) {
            if ((Item != null)) {
                for (int Index = 0; (Index < this.FList.Count); Index = (Index + 1)) {
                    if ((System.String.CompareOrdinal(((ViewNavigatorUnit.TViewNavigator)(this.FList[Index])).Identifier, aIdentifier) 
                                == 0)) {
                        this.FList[Index] = Item;
                        Item = null;
                        Index = this.FList.Count;
                    }
                }
                if ((Item != null)) {
                    Item.Free();
                }
            }
        }
        
        /// <summary>
        /// Moves only when enabled, and since the check prunes the list first, the step starts from
        /// a valid position.
        /// </summary>
        public void Prev() {
            if (this.PrevEnabled) {
                this.FCurrentIndex = (this.FCurrentIndex - 1);
                this.Go();
            }
        }
        
        public void Next() {
            if (this.NextEnabled) {
                this.FCurrentIndex = (this.FCurrentIndex + 1);
                this.Go();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool PrevEnabled {
            get {
                return this.GetPrevEnabled();
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool NextEnabled {
            get {
                return this.GetNextEnabled();
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TViewNavigatorList() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ViewNavigatorUnit.Units.ViewNavigatorUnit).TypeHandle);
        }
    }
    [Borland.Delphi.TUnitNameAttribute("ViewNavigatorUnit")]
    public abstract class TViewNavigator {
        internal string FIdentifier;
        public abstract bool IsValid();
        public abstract bool Equal(TViewNavigator ViewNavigator);
        public abstract void Go(ValsaRen.TMEPViewManager ViewManager);
        /// <summary>
        /// Each instance gets a newly created GUID string as its Identifier, which ReplaceItem
        /// compares ordinally.
        /// </summary>
        public TViewNavigator() {
            System.Guid aGuid;
            Borland.Vcl.Units.SysUtils.CreateGUID(out aGuid);
            this.FIdentifier = Borland.Vcl.Units.SysUtils.GUIDToString(aGuid);
        }
        
        /// <summary>
        /// Returns false by default, so InsertItem keeps the existing equal entry and frees the new
        /// one. A subclass returning true makes the new item take the existing entry's place.
        /// </summary>
        public virtual bool ReplaceIfEqual() {
            return false;
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Identifier {
            get {
                return this.FIdentifier;
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TViewNavigator() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ViewNavigatorUnit.Units.ViewNavigatorUnit).TypeHandle);
        }
    }
}

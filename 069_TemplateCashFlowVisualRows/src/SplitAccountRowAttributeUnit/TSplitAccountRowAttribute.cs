/*
 * Splits part of an account's per-year values out of one data row into another row. Each split
 * uses a pair of attributes that share one unique id: a "from" attribute in the source row's
 * account interval, which subtracts the split from the account, and a "to" attribute in the target
 * row, which observes the account and shows the split amount as a child row. Split creates or
 * updates the pair and RemoveSplit deletes every attribute with the id across the row manager. The
 * pair find each other through the manager's attribute iteration. Account, list and value
 * notifications keep FValues and the account binding current. The pair data is written to XML with
 * WriteData.
 */
namespace SplitAccountRowAttributeUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using RowUnit;
  using RowAttributeUnit;
  using CustomVisualRows;
  using CustomDataRows;
  using AccountRows;
  using AccountRowManagerTypes;
  using RowAccountUnit;
  using AccountVisualRows;
  using AccountRowManagerXml;
  using AccountRowIntervalUnit;
  using SplitAccountRowAttributeFormUnit;

  [Borland.Delphi.TUnitName("SplitAccountRowAttributeUnit")]
    public partial class TSplitAccountRowAttribute : RowAttributeUnit.TCustomRowAttribute, System.IDisposable {
      /// <summary>
      /// Set just before an attribute is torn down so that CheckAccount, CheckAccountCaption and
      /// RebuildRow ignore it during removal.
      /// </summary>
      internal bool FDestroying;
      internal string FAccountId;
      /// <summary>
      /// Values shown for this split, recomputed by UpdateValues from the account's values. They
      /// start empty and are forwarded to FValueObservers through OnValuesChanged.
      /// </summary>
      internal TARMValues FValues;
      /// <summary>
      /// Fixed split amount per year. It is used for every year whose split-all flag is false.
      /// </summary>
      internal TARMValues FSplitValues;
      /// <summary>
      /// Per-year flag meaning "move the whole account value" instead of the fixed amount. It may
      /// be null or shorter than FSplitValues, and missing entries read as false.
      /// </summary>
      internal bool[] FSplitAll;
      internal TChangedObserverList FObservers;
      internal TValueChangedObserverList FValueObservers;
      internal TSplitAccountRowAttributeKind FSplitKind;
      /// <summary>
      /// Key shared by the from and to attributes of one split, created as a braced GUID string.
      /// </summary>
      internal string FUniqueId;
      internal TRowAccount FRowAccount;
      internal TRowAccountList FRowAccountList;
      internal RowAttributeUnit.TRowAttributeList FRowAttributes;
      /// <summary>
      /// Scratch result slot that IterateAttributeCallback fills for FindRowAttributePair.
      /// </summary>
      internal TSplitAccountRowAttribute FSearchAttribute;
      protected internal bool Disposed_;

      /// <summary>
      /// Removes one attribute with the given unique id from a list. FDestroying is set first so
      /// callbacks raised while detaching and notifying racDestroying skip this attribute. Only the
      /// instance found is detached, so a missing id changes nothing.
      /// </summary>
      [Borland.Delphi.TMethod(4)]
          internal static void RemoveAttribute(ge Self, RowAttributeUnit.TRowAttributeList Attributes, AccountRows.TDataRow DataRow, string UniqueId) {
            TSplitAccountRowAttribute attribute;
            RowAttributeUnit.IRowAttribute aiAttribute = TSplitAccountRowAttribute.FindAttribute(Attributes, UniqueId);
            if ( null != aiAttribute ) {
              attribute = (TSplitAccountRowAttribute)aiAttribute.GetInstance();
              attribute.FDestroying = true;
              attribute.DoneAccount();
              attribute.DoNotify(TRowAttributeCommand.racDestroying);
              Attributes.Remove(aiAttribute);
            }
          }

        /// <summary>
        /// Walks four owner levels up from the account list to its data row. Any exception on the
        /// way, such as a null owner or a failed cast, yields null instead.
        /// </summary>
        internal static TDataRow GetDataRowOwner(RowAccountUnit.TRowAccountList aRowAccounts) {
          TDataRow result;
          try {
            result = (AccountRows.TDataRow)((AccountRowIntervalUnit.TRowIntervalInfoList)aRowAccounts.Owner.Owner).Owner.Owner;
          }
          catch(System.Exception) {
            result = null;
          }
          return result;
        }

        /// <summary>
        /// Binds the attribute to an account and its list and subscribes to both value and change
        /// notifications. It then computes FValues from the account's current values at once.
        /// </summary>
        internal void InitAccount(RowAccountUnit.TRowAccount aRowAccount, RowAccountUnit.TRowAccountList aRowAccountList) {
          this.FRowAccount = aRowAccount;
          this.FRowAccountList = aRowAccountList;
          this.FRowAccount.AddObserver(new TValueChangedNotification(AccountValueChangedNotification));
          this.FRowAccount.AddObserver(new TChangedNotification(this.AccountChangedNotification));
          this.UpdateValues(this.FRowAccount.Values);
        }

        /// <summary>
        /// Reverse of InitAccount, and a no-op when not bound. FValues is cleared before
        /// unsubscribing. Fresh delegates over the same methods are passed, and .NET delegates
        /// compare equal by target and method.
        /// </summary>
        internal void DoneAccount() {
          if ( null != this.FRowAccount ) {
            this.UpdateValues(null);
            this.FRowAccount.RemoveObserver(new TChangedNotification(this.AccountChangedNotification));
            this.FRowAccount.RemoveObserver(new TValueChangedNotification(AccountValueChangedNotification));
            this.FRowAccount = null;
            this.FRowAccountList = null;
          }
        }

        /// <summary>
        /// Builds the shown values year by year. Example: with MaxYears 3 and a split-all array of
        /// length 5, years 0..4 are filled. Years flagged split-all copy the account value, and the
        /// others copy SplitValues[i]. A null input leaves newValues empty, so FValues is cleared.
        /// </summary>
        internal void UpdateValues(TARMValues aValues) {
          TARMValues newValues = new TARMValues(new Currency[0]);
          if ( null != aValues ) {
            for(int i = 0, stop = Borland.Vcl.Units.Math.MaxIntValue(new int[] {this.FSplitValues.MaxYears, this.FSplitAll?.Length ?? 0}) - 1; i <= stop; i++) {
              if ( this[i] ) {
                newValues[i] = aValues[i];
              }
              else {
                newValues[i] = this.SplitValues[i];
              }
            }
          }
          // The temporary array is freed only after Assign has copied it into FValues.
          this.FValues.Assign(newValues, -1);
          newValues.Free();
        }

        /// <summary>
        /// Looks for the partner attribute: same unique id, opposite split kind. The result is null
        /// when no row manager exists or nothing matches.
        /// </summary>
        internal TSplitAccountRowAttribute FindRowAttributePair() {
          this.FSearchAttribute = null;
          TDataRowManager aRowManager = ((TDataRowManager)this.GetRowManager());
          if ( null != aRowManager ) {
            // Only attributes carrying this type's id string are visited, so the cast in the
            // callback applies to this class.
            aRowManager.IterateAttributes("{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}", new TIterateAttributeCallback(this.IterateAttributeCallback), null, null);
          }
          return this.FSearchAttribute;
        }

        /// <summary>
        /// A match is stored in FSearchAttribute and signalled by returning false. Every other
        /// attribute returns true.
        /// </summary>
        internal bool IterateAttributeCallback([System.Runtime.InteropServices.In] object aOwner, [System.Runtime.InteropServices.In] RowAttributeUnit.IRowAttribute Attribute, [System.Runtime.InteropServices.In] object Data) {
          TSplitAccountRowAttribute aRowAttribute = (TSplitAccountRowAttribute)Attribute.GetInstance();
          if( ( 0 == System.String.CompareOrdinal(aRowAttribute.UniqueId, this.UniqueId)) && ( aRowAttribute.FSplitKind != this.FSplitKind ) ) {
            this.FSearchAttribute = aRowAttribute;
            return false;
          }
          return true;
        }

        /// <summary>
        /// ccChanged with data whose old owner is the current list means the account moved to
        /// another list. Only the stored list is updated then, with no notification. Any other
        /// change is forwarded to observers. ccRemoved from the account itself detaches this
        /// attribute. ccRemoved from the bound list deletes the whole split by unique id.
        /// </summary>
        internal void AccountChangedNotification([System.Runtime.InteropServices.In] TChangedCommand Command, [System.Runtime.InteropServices.In] object Sender, [System.Runtime.InteropServices.In] object Data) {
          switch (Command) {
            case TChangedCommand.ccChanged:
              if( ( null != Data ) && object.Equals(((TRowAccountNotifyData)Data).OldOwner, this.FRowAccountList) ) {
                this.FRowAccountList = ((TRowAccountNotifyData)Data).NewOwner;
              }
              else {
                this.FObservers.NotifyObservers(TChangedCommand.ccChanged, this, null);
              }
              break;
            case TChangedCommand.ccRemoved:
              if( Sender is TRowAccount ) {
                this.DoneAccount();
                this.FObservers.NotifyObservers(TChangedCommand.ccChanged, this, null);
              }
              else {
                if( ( Sender is TRowAccountList ) && object.Equals(Sender, this.FRowAccountList) ) {
                  TSplitAccountRowAttribute.RemoveSplit(((TDataRowManager)this.GetRowManager()), this.FUniqueId);
                }
              }
              break;
          }
        }

        internal void AccountValueChangedNotification([System.Runtime.InteropServices.In] object Sender, [System.Runtime.InteropServices.In] TARMValues OldValues, [System.Runtime.InteropServices.In] TARMValues NewValues) {
          this.UpdateValues(NewValues);
        }

        /// <summary>
        /// Wired to FValues.OnValuesChanged in the constructor, so value observers receive this
        /// attribute as sender.
        /// </summary>
        internal void ARMValuesChangedEvent([System.Runtime.InteropServices.In] TARMValues OldValues, [System.Runtime.InteropServices.In] TARMValues NewValues) {
          this.FValueObservers.NotifyObservers(this, OldValues, NewValues, null);
        }

        /// <summary>
        /// Runs only when the list differs. FValues is copied first because UpdateValues(null)
        /// clears it. The copy is fed back after the attributes are replaced, which recomputes the
        /// values from it.
        /// </summary>
        internal void UpdateRowAttributes(RowAttributeUnit.TRowAttributeList aRowAttributes) {
          if ( !aRowAttributes.Equal(this.FRowAttributes) ) {
            TARMValues tmpValues = new TARMValues(this.FValues);
            this.UpdateValues(null);
            this.FRowAttributes.Assign(aRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
            this.UpdateValues(tmpValues);
            tmpValues.Free();
          }
        }

        internal int RowAttributeNotify([System.Runtime.InteropServices.In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data) {
          return DoNotify(Command, ref Data);
        }

        /// <summary>
        /// Indices past the end of the flag array, or any index when it is null, read as false.
        /// </summary>
        internal bool GetSplitAll([System.Runtime.InteropServices.In] int Index) {
          if ( Index < (this.FSplitAll?.Length ?? 0) ) {
            return this.FSplitAll[Index];
          }
          return false;
        }

        /// <summary>
        /// Grows the array to Index + 1 when needed and keeps the old flags. Example: length 2 and
        /// Index 4 gives a new length-5 array with entries 0 and 1 copied and 2 to 4 false. The
        /// array may be shared with other attributes, as Split and CreateCopy assign the same
        /// reference. Growth replaces it for this instance only.
        /// </summary>
        internal void SetSplitAll([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] bool Value) {
          if ( Index >= (this.FSplitAll?.Length ?? 0) ) {
            bool[] newSplitAll = new bool[Index + 1];
            if( null != this.FSplitAll ) {
              System.Array.Copy(this.FSplitAll, newSplitAll, System.Math.Min(this.FSplitAll.Length, Index + 1));
            }
            this.FSplitAll = newSplitAll;
          }
          this.FSplitAll[Index] = Value;
        }

        /// <summary>
        /// Each new instance gets a fresh unique id. Split and CreateCopy overwrite it when pairing
        /// or copying. FValues and FSplitValues start empty.
        /// </summary>
        public TSplitAccountRowAttribute(TRowAttributeKind aKind, string aAccountId, TSplitAccountRowAttributeKind aSplitKind) : base(aKind) {
          this.FAccountId = aAccountId;
          this.FSplitKind = aSplitKind;
          this.FUniqueId = System.Guid.NewGuid().ToString("B")  ;
          this.FObservers = new TChangedObserverList();
          this.FValueObservers = new TValueChangedObserverList();
          this.FValues = new TARMValues(new Currency[0]);
          this.FValues.OnValuesChanged = new TARMValuesChangedEvent(ARMValuesChangedEvent);
          this.FSplitValues = new TARMValues(new Currency[0]);
          this.FRowAttributes = new TRowAttributeList();
          this.FRowAttributes.OnNotify += new TRowAttributeNotifier(this.RowAttributeNotify);
        }

        /// <summary>
        /// Detaches from the account before telling observers about ccRemoved. The observer lists
        /// are freed only after that notification. FreeAndNil works on object locals, so each field
        /// is read back and ends up null.
        /// </summary>
        public virtual void Dispose() {
          if( !this.Disposed_ ) {
            this.DoneAccount();
            this.FObservers.NotifyObservers(TChangedCommand.ccRemoved, this, null);
            object values = this.FValues;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref values);
            this.FValues = values as TARMValues;
            object splitValues = this.FSplitValues;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref splitValues);
            this.FSplitValues = splitValues as TARMValues;
            object rowAttributes = this.FRowAttributes;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref rowAttributes);
            this.FRowAttributes = rowAttributes as TRowAttributeList;
            object valueObservers = this.FValueObservers;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref valueObservers);
            this.FValueObservers = valueObservers as TValueChangedObserverList;
            object observers = this.FObservers;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref observers);
            this.FObservers = observers as TChangedObserverList;
            this.Disposed_ = true;
          }
        }

        /// <summary>
        /// From an account row, the row's account, its list and the parent data row go to the
        /// dialog. From an existing split row, the attribute's bound account and list go instead,
        /// with null for the row.
        /// </summary>
        public static void SplitWithDlg(TVisualRowManager aRowManager, TCustomVisualRow SelectedRow) {
          if( SelectedRow is TVisualAccountRow ) {
            TVisualAccountRow VAR = ((TVisualAccountRow)SelectedRow);
            TSplitAccountRowAttributeForm.ShowDlg(TSplitAccountRowAttributeForm.gf.uo, aRowManager, VAR.RowAccountList, VAR.RowAccount, ((TCustomVisualDataRow)VAR.Parent));
          }
          else {
            if( SelectedRow is TSplitAccountRow ) {
              TSplitAccountRow SAR = ((TSplitAccountRow)SelectedRow);
              TSplitAccountRowAttributeForm.ShowDlg(TSplitAccountRowAttributeForm.gf.uo, aRowManager, SAR.FRowAttribute.FRowAccountList, SAR.FRowAttribute.FRowAccount, null);
            }
          }
        }

        /// <summary>
        /// Creates or updates a split of aRowAccount into aToRow. The from attribute lives in the
        /// account interval's attribute list and is found by account id, so one exists per account
        /// per interval. KeepUniqueId, when not empty, replaces its id so an existing to attribute
        /// can be found again. Both sides receive the same split values and the same flag array
        /// reference.
        /// </summary>
        public static void Split(TRowAccountList aRowAccounts, TRowAccount aRowAccount, TDataRow aToRow, TARMValues aSplitValues, bool[] aSplitAll, string KeepUniqueId) {
          RowAttributeUnit.TRowAttributeList rowAttributes;
          TDataRow fromRow = TSplitAccountRowAttribute.GetDataRowOwner(aRowAccounts);
          rowAttributes = ((AccountRowIntervalUnit.TRowAccountInterval)aRowAccounts.GetRowAccountIntervalOwner().GetInstance()).RowAttributes;
          RowAttributeUnit.IRowAttribute aiRowAttribute = TSplitAccountRowAttribute.FindAccountAttribute(rowAttributes, aRowAccount.AccountId);
          if ( null == aiRowAttribute ) {
            aiRowAttribute = new TSplitAccountRowAttribute(TRowAttributeKind.rakAccount, aRowAccount.AccountId, TSplitAccountRowAttributeKind.sarakFromRow);
            rowAttributes.Add(aiRowAttribute);
          }
          TSplitAccountRowAttribute aRowAttribute = (TSplitAccountRowAttribute)aiRowAttribute.GetInstance();
          if ( !System.String.IsNullOrEmpty(KeepUniqueId) ) {
            aRowAttribute.FUniqueId = KeepUniqueId;
          }
          string aAttributeId = aRowAttribute.FUniqueId;
          aRowAttribute.FSplitValues.Assign(aSplitValues, -1);
          aRowAttribute.FSplitAll = aSplitAll;
          // The to side is looked up by unique id in the target row's own attribute list, not in
          // an account interval.
          rowAttributes = aToRow.RowAttributes;
          aiRowAttribute = TSplitAccountRowAttribute.FindAttribute(rowAttributes, aAttributeId);
          if ( null == aiRowAttribute ) {
            // A new to attribute takes the target row's default interval attributes and binds to
            // the account before it is added. The found or new instance is then re-read and given
            // the values and id.
            aiRowAttribute = new TSplitAccountRowAttribute(TRowAttributeKind.rakAccount, aRowAccount.AccountId, TSplitAccountRowAttributeKind.sarakToRow);
            aRowAttribute = (TSplitAccountRowAttribute)aiRowAttribute.GetInstance();
            aRowAttribute.RowAttributes.Assign(aToRow.AccountIntervals.DefaultRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
            aRowAttribute.InitAccount(aRowAccount, aRowAccounts);
            rowAttributes.Add(aiRowAttribute);
          }
          aRowAttribute = (TSplitAccountRowAttribute)aiRowAttribute.GetInstance();
          aRowAttribute.FSplitValues.Assign(aSplitValues, -1);
          aRowAttribute.FSplitAll = aSplitAll;
          aRowAttribute.FUniqueId = aAttributeId;
          // A target found with no FRowAccount is attached to the account here first.
          if ( null == aRowAttribute.FRowAccount ) {
            aRowAttribute.InitAccount(aRowAccount, aRowAccounts);
          }
          // Only the to side is bound to the account and computes FValues. The from side adjusts
          // the account through CheckAccount instead. Both rows then announce ccChildAdded so
          // views rebuild.
          aRowAttribute.UpdateValues(aRowAttribute.FRowAccount.Values);
          fromRow.NotifyObservers(TChangedCommand.ccChildAdded, fromRow);
          aToRow.NotifyObservers(TChangedCommand.ccChildAdded, aToRow);
        }

        /// <summary>
        /// Maps an account id to its from attribute's unique id, then removes every attribute with
        /// that id through the manager-wide overload. Nothing happens when the interval has no such
        /// attribute.
        /// </summary>
        public static void RemoveSplit(TRowAccountList aRowAccounts, string aAccountId) {
          RowAttributeUnit.TRowAttributeList rowAttributes = ((AccountRowIntervalUnit.TRowAccountInterval)aRowAccounts.GetRowAccountIntervalOwner().GetInstance()).RowAttributes;
          RowAttributeUnit.IRowAttribute aiRowAttribute = TSplitAccountRowAttribute.FindAccountAttribute(rowAttributes, aAccountId);
          if ( null != aiRowAttribute ) {
            string aAttributeId = ((TSplitAccountRowAttribute)aiRowAttribute.GetInstance()).FUniqueId;
            aiRowAttribute = null;
            TSplitAccountRowAttribute.RemoveSplit(TSplitAccountRowAttribute.GetDataRowOwner(aRowAccounts).RowManager, aAttributeId);
          }
        }

        /// <summary>
        /// Visits every row from GetNextRow(null) until it returns null. For each data row it
        /// removes matching attributes from the row list, where to attributes live, and from each
        /// account interval, where from attributes live. EndUpdate sits in finally so the update
        /// batch is closed even if a removal throws.
        /// </summary>
        public static void RemoveSplit(TDataRowManager aRowManager, string aUniqueId) {
          TRow aRow;
          if( null != aRowManager ) {
            aRowManager.BeginUpdate();
            try {
              aRow = aRowManager.GetNextRow(null);
              if( null != aRow ) {
                for(; ; ) {
                  if( aRow is TDataRow && ( ((TDataRow)aRow).RowAttributes != null ) ) {
                    TSplitAccountRowAttribute.RemoveAttribute(TSplitAccountRowAttribute.ge.un, ((TDataRow)aRow).RowAttributes, ((TDataRow)aRow), aUniqueId);
                    for(int i = 0, stop = ((TDataRow)aRow).AccountIntervals.Count - 1; i <= stop; i++) {
                      if( ((TDataRow)aRow).AccountIntervals[i].RowAttributes != null ) {
                        TSplitAccountRowAttribute.RemoveAttribute(TSplitAccountRowAttribute.ge.un, ((TDataRow)aRow).AccountIntervals[i].RowAttributes, ((TDataRow)aRow), aUniqueId);
                      }
                    }
                  }
                  aRow = aRowManager.GetNextRow(aRow);
                  if ( null == aRow ) {
                    break;
                  }
                }
              }
            }
            finally {
              aRowManager.EndUpdate();
            }
          }
        }

        /// <summary>
        /// Scans from the end and returns the last attribute that has this type's id string and the
        /// given unique id, or null. The type id is tested first, so the cast applies only to
        /// instances of this class.
        /// </summary>
        public static RowAttributeUnit.IRowAttribute FindAttribute(RowAttributeUnit.TRowAttributeList Attributes, string UniqueId) {
          RowAttributeUnit.IRowAttribute result = null;
          for(int i = Attributes.Count - 1; i >= 0; i--) {
            if( ( 0 == System.String.CompareOrdinal(Attributes[i].GetId(), "{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}") ) && ( 0 == System.String.CompareOrdinal(((TSplitAccountRowAttribute)Attributes[i].GetInstance()).FUniqueId, UniqueId) ) ) {
              result = Attributes[i];
              break;
            }
          }
          return result;
        }

        /// <summary>
        /// Same backward scan as FindAttribute, but it matches on account id. Of several matches it
        /// returns the last one.
        /// </summary>
        public static RowAttributeUnit.IRowAttribute FindAccountAttribute(RowAttributeUnit.TRowAttributeList Attributes, string aAccountId) {
          RowAttributeUnit.IRowAttribute result = null;
          for(int i = Attributes.Count - 1; i >= 0; i--) {
            if( ( 0 == System.String.CompareOrdinal(Attributes[i].GetId(), "{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}") ) && ( 0 == System.String.CompareOrdinal(((TSplitAccountRowAttribute)Attributes[i].GetInstance()).FAccountId, aAccountId) ) ) {
              result = Attributes[i];
              break;
            }
          }
          return result;
        }

        /// <summary>
        /// When an account with this from attribute's account id is added, the to partner is
        /// rebound to the new account and list. It is then sent racValueChanged so its values
        /// refresh.
        /// </summary>
        public override void AccountAdded(TBaseRowAccount aRowAccount, TBaseRowAccountList aRowAccountList) {
          if( this.FSplitKind == TSplitAccountRowAttributeKind.sarakFromRow && ( 0 == System.String.CompareOrdinal(((TRowAccount)aRowAccount).AccountId, this.FAccountId) ) ) {
            TSplitAccountRowAttribute Attribute = this.FindRowAttributePair();
            if( null != Attribute ) {
              Attribute.DoneAccount();
              Attribute.InitAccount(((TRowAccount)aRowAccount), ((TRowAccountList)aRowAccountList));
              object notifyData = null;
              Attribute.RowAttributeNotify(Attribute, TRowAttributeCommand.racValueChanged, ref notifyData);
            }
          }
        }

        /// <summary>
        /// Only a live from attribute for the same account changes the values. Split-all years
        /// become 0, and other years lose the fixed split amount: 100 with a split of 30 becomes
        /// 70. It returns true in every case.
        /// </summary>
        public override bool CheckAccount([System.Runtime.InteropServices.In] TBaseRowAccount Account, TARMValues AdjustValues, object RowManager) {
          if( ( !this.FDestroying ) && ( 0 == System.String.CompareOrdinal(((TRowAccount)Account).AccountId, this.FAccountId) ) && this.FSplitKind == TSplitAccountRowAttributeKind.sarakFromRow ) {
            for(int i = 0, stop = Borland.Vcl.Units.Math.MaxIntValue(new int[] {this.FSplitValues.MaxYears, this.FSplitAll?.Length ?? 0}) - 1; i <= stop; i++) {
              if( this[i] ) {
                AdjustValues[i] = (Currency)0;
              }
              else {
                AdjustValues[i] = AdjustValues[i] - this.SplitValues[i];
              }
            }
          }
          return true;
        }

        /// <summary>
        /// For a live from attribute, the partner's data row description in the manager's language
        /// is formatted into a suffix. Example: "Rent" becomes "Rent (" + formatted text + ")". The
        /// caption is unchanged when the partner or its row is missing.
        /// </summary>
        public override void CheckAccountCaption([System.Runtime.InteropServices.In] TBaseRowAccount Account, ref string Caption, object RowManager) {
          base.CheckAccountCaption(Account, ref Caption, RowManager);
          if( ( !this.FDestroying ) && ( 0 == System.String.CompareOrdinal(((TRowAccount)Account).AccountId, this.FAccountId) ) && ( this.FSplitKind == TSplitAccountRowAttributeKind.sarakFromRow ) ) {
            TSplitAccountRowAttribute tmpOriginalAttribute = this.FindRowAttributePair();
            if( null != tmpOriginalAttribute ) {
              TCustomDataRow tmpOriginalRow = ((TCustomDataRow)tmpOriginalAttribute.GetDataRow());
              if( null != tmpOriginalRow ) {
                string TmpDescription = tmpOriginalRow[((TCustomVisualRowManager)RowManager).Language];
                Caption = Caption + " (" + Borland.Vcl.Units.SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.SplitAccountCaptionFromRow, new object[] {TmpDescription}) + ")";
              }
            }
          }
        }

        public override string GetId() {
          return "{25EFFAEA-1AF9-46D7-A418-EC0B2CDDA8DB}";
        }

        public override string GetAccountId() {
          return this.FAccountId;
        }

        public override string GetDescription() {
          return "Split account";
        }

        /// <summary>
        /// Equality string and Equal both use the unique id only, so the from and to attributes of
        /// one split compare equal.
        /// </summary>
        public override string GetEqualString() {
          return this.FUniqueId;
        }

        public override TRowAttributeOptions GetOptions() {
          return TRowAttributeOptions.raoAccount | TRowAttributeOptions.raoDontSaveAsTemplate;
        }

        /// <summary>
        /// The copy keeps the unique id and the account binding without subscribing to the
        /// account's notifications. It shares the same split-all array reference.
        /// </summary>
        public override RowAttributeUnit.IRowAttribute CreateCopy() {
          RowAttributeUnit.IRowAttribute Result = new TSplitAccountRowAttribute(this.Kind, this.FAccountId, this.FSplitKind);
          TSplitAccountRowAttribute copy = (TSplitAccountRowAttribute)Result.GetInstance();
          copy.FSplitValues.Assign(this.FSplitValues, -1);
          copy.FSplitAll = this.FSplitAll;
          copy.FValues.Assign(this.FValues, -1);
          copy.FRowAccount = this.FRowAccount;
          copy.FRowAccountList = this.FRowAccountList;
          if( this.FRowAttributes != null ) {
            copy.FRowAttributes.Assign(this.FRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
          }
          copy.FUniqueId = this.FUniqueId;
          return Result;
        }

        /// <summary>
        /// True only for another instance of this class with the same unique id. Kind and values
        /// are not compared.
        /// </summary>
        public override bool Equal(RowAttributeUnit.IRowAttribute CompareInfo) {
          object obj = CompareInfo.GetInstance();
          int flags;
          if ( !(obj is TSplitAccountRowAttribute) ) {
            flags = 0;
          }
          else {
            flags = (0 == System.String.CompareOrdinal(((TSplitAccountRowAttribute)obj).FUniqueId, this.FUniqueId)) ? 1 : 0;
          }
          return ( 0 != flags );
        }

        /// <summary>
        /// Only a live to attribute adds rows, and only in the after-accounts or hidden rebuild
        /// states. If it is unbound, it searches the partner's data row accounts for its account id
        /// and binds to the first match. No child row is created when no account is bound.
        /// </summary>
        public override void RebuildRow(TRow aRow, TRowAttributeRebuildState aState, ref int aAccountItemPos) {
          if( ( aState == TRowAttributeRebuildState.rarsAfterAccounts ) || ( aState == TRowAttributeRebuildState.rarsHidden ) ) {
            if( ( this.FSplitKind == TSplitAccountRowAttributeKind.sarakToRow ) && ( !this.FDestroying ) ) {
              TAccountProxy aProxy;
              CustomVisualRows.TCustomVisualDataRow mRow = ((CustomVisualRows.TCustomVisualDataRow)aRow);
              if( null == this.FRowAccount ) {
                TSplitAccountRowAttribute tmpOriginalAttribute = this.FindRowAttributePair();
                if( null != tmpOriginalAttribute ) {
                  TObjectList tmpAccounts = new TObjectList();
                  ((AccountRows.TDataRow)tmpOriginalAttribute.GetDataRow()).GetAccounts(tmpAccounts);
                  for(int i = 0, stop = tmpAccounts.Count - 1; i <= stop; i++) {
                    aProxy = ((TAccountProxy)tmpAccounts.get_Items(i));
                    if( 0 == System.String.CompareOrdinal(aProxy.RowAccount.AccountId, this.FAccountId) ) {
                      this.InitAccount(aProxy.RowAccount, aProxy.RowAccountList);
                      break;
                    }
                  }
                  tmpAccounts.Free();
                }
              }
              if( null != this.FRowAccount ) {
                TSplitAccountRow splitRow = new TSplitAccountRow(mRow.RowManager, this);
                TRow mAccountRow = splitRow;
                // After the accounts, the split row is inserted at aAccountItemPos and the
                // position is advanced so later insertions follow it. In the hidden state it is
                // appended. In both cases its values are added to the row's values.
                if( aState == TRowAttributeRebuildState.rarsAfterAccounts ) {
                  aRow.InsertChild(aAccountItemPos++, mAccountRow);
                }
                else {
                  aRow.AddChild((mAccountRow));
                }
                mRow.Values.AddValues(splitRow.Values);
              }
            }
          }
        }

        /// <summary>
        /// Writes the split kind as "from" or "to" and throws for any other kind. It then writes
        /// the account id, unique id, nested attributes and split values.
        /// </summary>
        public override void WriteData(IXMLRowAttributeType XMLNode, [System.Runtime.InteropServices.In] TDataRowManagerStates State) {
          string tmpSplitKind;
          switch (this.FSplitKind) {
            case TSplitAccountRowAttributeKind.sarakFromRow:
              tmpSplitKind = "from";
              break;
            case TSplitAccountRowAttributeKind.sarakToRow:
              tmpSplitKind = "to";
              break;
            default:
              throw new System.Exception("TSplitAccountRowAttribute.WriteData: Invalid Kind");
          }
          XMLNode.SetAttribute("split-kind", tmpSplitKind);
          XMLNode.SetAttribute("account-id", this.FAccountId);
          XMLNode.SetAttribute("unique-id", this.FUniqueId);
          this.FRowAttributes.Write(XMLNode.RowAttributes, State, false);
          this.FSplitValues.Write(XMLNode.AddChild("split-values", -1));
          TStringList tmpStringList = new TStringList();
          // Only the indices of true flags are listed. Example: flags [true, false, true] give the
          // text "0,2". The split-all node is omitted when no flag is set.
          for(int i = 0, stop = ((this.FSplitAll?.Length ?? 0)) - 1; i <= stop; i++) {
            if( this.FSplitAll[i] ) {
              tmpStringList.Add(Borland.Vcl.Units.SysUtils.IntToStr(i));
            }
          }
          if( tmpStringList.Count > 0 ) {
            Borland.Vcl.IXMLNode splitAllNode = XMLNode.AddChild("split-all", -1);
            splitAllNode.SetText(tmpStringList.CommaText);
          }
          tmpStringList.Free();
        }

        /// <summary>
        /// Two menu entries are offered, built with true and with false.
        /// </summary>
        public override void GetRightClickMenuItems(TList List) {
          List.Add(new TSplitAccountRowAttributeMenuItem(true));
          List.Add(new TSplitAccountRowAttributeMenuItem(false));
        }

        public override void UpdateRightClickMenuItems(TPopupMenu PopupMenu, TList Rows, object aRowManager) {
          for(int i = 0, stop = PopupMenu.Items.Count - 1; i <= stop; i++) {
            // Every popup item of the split menu item type refreshes its state from the manager
            // and the selected rows. Rows are cast through object to the drag list type.
            if( PopupMenu.Items.get_Items(i) is TSplitAccountRowAttributeMenuItem ) {
              ((TSplitAccountRowAttributeMenuItem)(PopupMenu.Items.get_Items(i))).UpdateState(((TCustomVisualRowManager)aRowManager), ((TCustomVisualRowDragList)(object)Rows));
            }
          }
        }

        /// <summary>
        /// Returns the first data row whose account intervals hold an attribute with this unique
        /// id, which is where the from side is placed. Row-level attributes are not searched.
        /// Returns null if there is no such row.
        /// </summary>
        public TDataRow GetOriginalDataRow(TDataRowManager aRowManager) {
          TRow aRow;
          aRow = aRowManager.GetNextRow(null);
          while( null != aRow ) {
            if( aRow is TDataRow ) {
              for(int i = 0, stop = ((TDataRow)aRow).AccountIntervals.Count - 1; i <= stop; i++) {
                if( TSplitAccountRowAttribute.FindAttribute(((TDataRow)aRow).AccountIntervals[i].RowAttributes, this.FUniqueId) != null ) {
                  return ((TDataRow)aRow);
                }
              }
            }
            aRow = aRowManager.GetNextRow(aRow);
          }
          return null;
        }

        [System.ComponentModel.Browsable(false)]
        public RowAttributeUnit.TRowAttributeList RowAttributes {
          get {
            return this.FRowAttributes;
          }
        }

        [System.ComponentModel.Browsable(false)]
        public string AccountId {
          get {
            return this.FAccountId;
          }
        }

        [System.ComponentModel.Browsable(false)]
        public string UniqueId {
          get {
            return this.FUniqueId;
          }
        }

        [System.ComponentModel.Browsable(false)]
        public TARMValues SplitValues {
          get {
            return this.FSplitValues;
          }
        }

        /// <summary>
        /// Indexer over the split-all flags: reads past the end give false and writes grow the
        /// array.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("SplitAll")]
        [System.ComponentModel.Browsable(false)]
        public bool this[[System.Runtime.InteropServices.In] int Index] {
          get {
            return this.GetSplitAll(Index);
          }
          [param: System.Runtime.InteropServices.In]
          set {
            this.SetSplitAll(Index, value);
          }
        }

        /// <summary>
        /// Forces the class constructor of the unit type to run before this class is used.
        /// </summary>
        static TSplitAccountRowAttribute() {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
        }
      }
}

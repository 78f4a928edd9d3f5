/*
 * Defines TItemMd, the node type of the navigation tree: each node carries menu, default, signing,
 * visibility, documentation-amount and stage flags, read from and written to XML child elements as
 * "t"/"f" or integer text. Idle walks the tree children-first to refresh each node's error, data,
 * signed and approved flags, and at the root GetTotalSubStatus aggregates statuses through the
 * shared StatusRules object. Execute records a node as the latest item on itself and every TItemMd
 * ancestor, expands its parents and shows a view for it. Static finders search the tree
 * depth-first by caption, Id, attached-file id or stage, and FillPrintTree builds a print tree
 * from each stage's start menu.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvUtilsUnit;
using BaseAppStorageUnit;
using AuditStorageUnit;
using LogNetUnit;
using CommandQueueUnit;
using ItemMdQueueCommand;
using AuditViewNavigatorUnit;
using NavigationViewTypesUnit;
using ExternalDocumentUnit;
using AttachedFileExtenderUnit;
using DocumentGeneratorModelUnit;
using WordProcessorModelUnit;
using CountrySpecificBaseUnit;
using AuditWpRoutinesUnit;
using SignatureFrameUnit;
using PrintTreeUnit;

namespace MvNavigationTreeUnit
{
  [TUnitName("MvNavigationTreeUnit")]
  public partial class TItemMd : TMd
  {
    internal bool FIsMenu;
    internal bool FIsDefault;
    /// <summary>
    /// Written by StatusRules.PopLevel in GetTotalSubStatus, so after an Idle pass at the root it
    /// holds the aggregate of this node and its visible subtree, not just this node's own status.
    /// </summary>
    internal TStatus FStatus;
    internal TItemType FItemType;
    internal bool FSignable;
    internal string FActiveStageStr;
    internal bool FVisible;
    internal bool FExpanded;
    /// <summary>
    /// FDataExist, FErrorExist, FSigned and FApproved are not persisted to XML; Idle recomputes
    /// them from the virtual HasData, HasErrors, IsSigned and IsApproved checks on each pass.
    /// </summary>
    internal bool FDataExist;
    internal bool FErrorExist;
    internal TTypeOfSignMent FSigned;
    /// <summary>
    /// Kept as an address string and resolved through the ModelManager on each read, so the node
    /// holds no object reference to the latest item.
    /// </summary>
    internal string FLatestItemAddress;
    internal bool FSmallDocumentation;
    internal TAmountOfDocumentationSet FAmountOfDocumentation;
    internal bool FVisibleInMinimalDocumentation;
    internal bool FTellanexDocumentationDependent;
    /// <summary>
    /// Three-state override of visibility: vsOn and vsOff force the item shown or hidden, vsNotSet
    /// leaves the decision to the amount-of-documentation rule in GetVisible.
    /// </summary>
    internal TVisible FManuallyChecked;
    internal bool FApproved;
    internal bool FSetActivePage;

    /// <summary>
    /// Sets Changed only on a real change, so re-applying the current state does not mark the model
    /// as modified.
    /// </summary>
    internal void SetExpanded([In] bool Value)
    {
      if (Value != FExpanded)
      {
        FExpanded = Value;
        Changed = true;
      }
    }

    /// <summary>
    /// Returns null when no address is stored, when the storage unit cannot be found from this
    /// model, or when the address no longer resolves; the cast assumes the address points at a
    /// TItemMd.
    /// </summary>
    internal TItemMd GetLatestItemMd()
    {
      TAuditStorageUnit AppStorageUnit;
      TItemMd Result = null;
      if (CompareStrings(FLatestItemAddress, "") != 0)
      {
        AppStorageUnit = (TAuditStorageUnit) TMvUtil.GetAppStorageUnitFromModel(this);
        if (AppStorageUnit != null)
          Result = (TItemMd) AppStorageUnit.ModelManager.GetModelWithAddress(FLatestItemAddress);
      }
      return Result;
    }

    /// <summary>
    /// The value is pushed up through every TItemMd owner by recursion, so the root and every
    /// ancestor end up with the same latest-item address; null clears the address on the whole
    /// chain.
    /// </summary>
    internal void SetLatestItemMd([In] TItemMd Value)
    {
      if (Value != null)
        FLatestItemAddress = Value.GetAddress().GetAsString();
      else
        FLatestItemAddress = "";
      if ((Owner != null) && (Owner is TItemMd))
        ((TItemMd) Owner).LatestItemMd = Value;
    }

    /// <summary>
    /// Walks up from this node and expands each TItemMd owner but leaves this node's own Expanded
    /// flag untouched.
    /// </summary>
    internal void ExpandParents()
    {
      var Item = this;
      while ((Item != null) && (Item.Owner != null) && (Item.Owner is TItemMd))
      {
        Item = ((TItemMd) Item.Owner);
        Item.Expanded = true;
      }
    }

    /// <param name="AppStorageUnit">
    /// Use MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(TItemMd Self) to get this
    /// parameter.
    /// </param>
    internal virtual void GetTotalSubStatus(TBaseAppStorageUnit AppStorageUnit, TStatusRules StatusRules)
    {
      // Opens a fresh level in the status rules; the PopLevel in finally closes it even if a child
      // throws, so the level stack stays balanced.
      StatusRules.PushLevel();
      bool FSubItemNeedSignature = false;
      try
      {
        // The node's own status goes into the new level first; children contribute only when this
        // node is visible, so a hidden node hides its whole subtree from the aggregate.
        StatusRules.AddStatus(GetItemStatus(AppStorageUnit), DataExist);
        if (GetVisible(AppStorageUnit))
        {
          for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
          {
            ((TItemMd) GetModel(__index)).GetTotalSubStatus(AppStorageUnit, StatusRules);
          }
        }
      }
      finally
      {
        // PopLevel writes the combined result of this level into FStatus and the signature flag,
        // overwriting the status loaded from XML.
        StatusRules.PopLevel(ref FStatus, ref FSubItemNeedSignature);
      }
      // Reports the combined status to the enclosing level, which is how each subtree's result
      // reaches its parent and finally the root.
      StatusRules.AddStatus(FStatus, FSubItemNeedSignature);
    }

    /// <summary>
    /// Precedence, checked in order: hidden gives stNone, an error gives stError, a non-signable
    /// item gives stNone, then double-signed, signed, approved and not approved. Example: visible,
    /// no error, signable, tosmNotSigned and approved yields stApproved.
    /// </summary>
    TStatus GetItemStatus(TBaseAppStorageUnit AppStorageUnit)
    {
      TStatus Result = TStatus.stNone;
      if (GetVisible(AppStorageUnit))
      {
        if (ErrorExist)
          Result = TStatus.stError;
        else if (Signable)
        {
          if (Signed == TTypeOfSignMent.tosmSigned)
            Result = TStatus.stSigned;
          else if (Signed == TTypeOfSignMent.tosmDblSigned)
            Result = TStatus.stDblSigned;
          else if (Approved)
            Result = TStatus.stApproved;
          else
            Result = TStatus.stNotApproved;
        }
      }
      return Result;
    }

    internal bool GetSignable() => FSignable;

    /// <summary>
    /// Notifies observers on a real change but does not set Changed, unlike SetExpanded and
    /// SetManuallyChecked.
    /// </summary>
    internal void SetSignable(bool Value)
    {
      if (Value != FSignable)
      {
        FSignable = Value;
        NotifyObservers(new TObserverMessage(TObserverEvent.oeUpdated, GetAddress(),
            "Menu item updated"));
      }
    }

    /// <summary>
    /// Defaults for the Idle refresh; subclasses that hold data or can report errors override
    /// these.
    /// </summary>
    internal virtual bool HasData(TBaseAppStorageUnit AppStorageUnit) => false;

    internal virtual bool HasErrors(TBaseAppStorageUnit AppStorageUnit) => false;

    /// <summary>
    /// Only signable items with a non-empty Mv address that resolves to a model are checked. Both
    /// the client and the audit responsible signed gives tosmDblSigned, exactly one gives
    /// tosmSigned, none gives tosmNotSigned.
    /// </summary>
    internal virtual TTypeOfSignMent IsSigned(TBaseAppStorageUnit AppStorageUnit)
    {
      TTypeOfSignMent Result = TTypeOfSignMent.tosmNotSigned;
      if (Signable)
      {
        string MvAddress = GetMvAddress();
        if (CompareStrings(MvAddress, "") != 0)
        {
          // Casts to TAuditStorageUnit, so the storage unit passed in must be one.
          TMd MvModel = ((TAuditStorageUnit) AppStorageUnit).ModelManager.GetModelWithAddress(MvAddress);
          if (MvModel != null)
          {
            bool ClientSigned = TSignatureFrame.ClientRespSigned(MvModel);
            bool CybeNogned = TSignatureFrame.AuditRespSigned(MvModel);
            if (ClientSigned && CybeNogned)
              Result = TTypeOfSignMent.tosmDblSigned;
            else if (ClientSigned || CybeNogned)
              Result = TTypeOfSignMent.tosmSigned;
            else
              Result = TTypeOfSignMent.tosmNotSigned;
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Same lookup as IsSigned: false unless the item is signable and its Mv address resolves, and
    /// then the signature frame decides.
    /// </summary>
    internal virtual bool IsApproved(TBaseAppStorageUnit AppStorageUnit)
    {
      bool Result = false;
      if (Signable)
      {
        string MvAddress = GetMvAddress();
        if (CompareStrings(MvAddress, "") != 0)
        {
          var MvModel = ((TAuditStorageUnit) AppStorageUnit).ModelManager.GetModelWithAddress(MvAddress);
          if (MvModel != null)
            Result = TSignatureFrame.ApprovedBySigned(MvModel);
        }
      }
      return Result;
    }

    internal void SetManuallyChecked([In] TVisible Value)
    {
      if (FManuallyChecked != Value)
      {
        FManuallyChecked = Value;
        // Fires only when the value changes; SetVisibleManually, by contrast, notifies and sets
        // Changed every time.
        NotifyObservers(new TObserverMessage(TObserverEvent.oeUpdated, GetAddress(),
            "Item visibile updated"));
        Changed = true;
      }
    }

    /// <summary>
    /// With no TopItem the search starts at GetRootItem for the given storage unit, or for the
    /// active storage unit when that is null too.
    /// </summary>
    internal static TItemMd FindNodeItemFromCaption(string aCaption, TItemMd TopItem = null,
        TBaseAppStorageUnit AppStorageUnit = null)
    {
      if (TopItem == null)
        TopItem = TItemMd.GetRootItem(AppStorageUnit);
      return FindNodeItemFromCaptionInternal(aCaption, TopItem);
    }

    /// <summary>
    /// Pre-order depth-first search: the node itself is tested before its children, and the first
    /// match in child order wins. Comparison is ordinal and case-sensitive.
    /// </summary>
    static TItemMd FindNodeItemFromCaptionInternal(string aCaption, TItemMd ParentNode)
    {
      TItemMd Result = null;
      if (ParentNode != null)
      {
        if (CompareStrings(ParentNode.Caption, aCaption) == 0)
          Result = ParentNode;
        else
        {
          for (int __index = 0, __top = ParentNode.ModelCount() - 1; __index <= __top; __index++)
          {
            Result = FindNodeItemFromCaptionInternal(aCaption, (TItemMd) ParentNode.GetModel(__index));
            if (Result != null)
              break;
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Treats null as the empty string, so CompareStrings(null, "") returns 0; ordinal comparison
    /// makes "Abc" and "abc" differ.
    /// </summary>
    static int CompareStrings(string S1, string S2) => string.CompareOrdinal(S1 ?? "", S2 ?? "");

    /// <summary>
    /// Supplies the metaclass that the ChildTextValue and AppendTextNode calls of the XML
    /// constructor and ToXmlElement require.
    /// </summary>
    static TMd.MetaClass MetaOf(object Obj) =>
        (TMd.MetaClass) Borland.Delphi.Units.System.GetMetaFromObject(Obj);

    /// <summary>
    /// Asks the main form to process its current field, if a main form exists, so pending input is
    /// handled before the view changes.
    /// </summary>
    protected internal void PostData()
    {
      if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null)
        AuditAppUnit.Units.AuditAppUnit.NewMainForm.ProcessField();
    }

    /// <summary>
    /// Convenience overload that passes an empty active-stage string to the full constructor.
    /// </summary>
    public TItemMd([In] string Caption, string Guid, bool IsMenu = false, bool IsDefault = false,
        bool Signable = true, TVisible IsManuallyChecked = TVisible.vsNotSet)
      : this(Caption, "", Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
    {
    }

    /// <summary>
    /// Visible, the status and the item type are left at their field defaults here; only the XML
    /// constructor reads them.
    /// </summary>
    public TItemMd([In] string Caption, [In] string ActiveStageStr, string Guid, bool IsMenu = false,
        bool IsDefault = false,
        bool Signable = true, TVisible IsManuallyChecked = TVisible.vsNotSet)
      : base(Guid, Caption)
    {
      FActiveStageStr = ActiveStageStr;
      FIsMenu = IsMenu;
      FIsDefault = IsDefault;
      FSignable = Signable;
      FManuallyChecked = IsManuallyChecked;
      FSmallDocumentation = false;
      FDataExist = false;
      FErrorExist = false;
      FSigned = TTypeOfSignMent.tosmNotSigned;
      FApproved = false;
      FExpanded = false;
      FLatestItemAddress = "";
      FTellanexDocumentationDependent = false;
      FAmountOfDocumentation = TAmountOfDocumentationSet.doNone;
    }

    /// <summary>
    /// This constructor should be named Create, but Delphi will automatically call
    /// this in the constructor of each derived class. To compensate for this the names
    /// of the derived creators must also be different. This means that for UI-
    /// definitions, the CreateFromDialog in the derived class must have a different
    /// name, so that the Create will not be valid in the derived class.
    /// </summary>
    [TIdentifier("CreateXml")]
    public TItemMd(IXMLNode ModelElement, string FileVersion,
        [In] TMd.__n61fe8b8c67aa6043a72eb7fa InitEmpty = TMd.__n61fe8b8c67aa6043a72eb7fa.ieNotEmpty)
      : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.ieNotEmpty)
    {
      // Each boolean is true only when the child text is exactly "t"; any other text, including a
      // missing element, gives false.
      FIsMenu = CompareStrings(ChildTextValue(MetaOf(this), ModelElement,
          "is-menu"), "t") == 0;
      FIsDefault = CompareStrings(ChildTextValue(MetaOf(this), ModelElement,
          "is-default"), "t") == 0;
      FSignable = CompareStrings(ChildTextValue(MetaOf(this), ModelElement,
          "signable"), "t") == 0;
      FActiveStageStr = ChildTextValue(MetaOf(this), ModelElement, "active-stage");
      FVisible = CompareStrings(ChildTextValue(MetaOf(this), ModelElement,
          "visible"), "t") == 0;
      FExpanded = CompareStrings(ChildTextValue(MetaOf(this), ModelElement,
          "expanded"), "t") == 0;
      FSmallDocumentation = CompareStrings(ChildTextValue(MetaOf(this),
          ModelElement, "small-doc"), "t") == 0;
      // When the minimalvisible-doc element is empty the value comes from the country-specific
      // globals for this item's "id"; ToXmlElement does not write minimalvisible-doc, so reading
      // its own output always takes this path.
      if (CompareStrings(ChildTextValue(MetaOf(this), ModelElement,
          "minimalvisible-doc"), "") == 0)
        FVisibleInMinimalDocumentation = TBaseCountrySpecific.Globals.Instance.AddVisibleInMinimalDoc(
            ChildTextValue(MetaOf(this), ModelElement, "id"));
      else
        FVisibleInMinimalDocumentation = CompareStrings(ChildTextValue(MetaOf(this),
            ModelElement, "minimalvisible-doc"), "t") == 0;
      // Status, item type and manually-checked are stored as integer text, parsed with StrToInt
      // and narrowed through a byte cast to the enumeration.
      FStatus = (TStatus)((byte)(SysUtils.StrToInt(ChildTextValue(MetaOf(this), ModelElement,
          "status"))));
      FItemType = (TItemType)((byte)(SysUtils.StrToInt(ChildTextValue(MetaOf(this), ModelElement,
          "item-type"))));
      FManuallyChecked = (TVisible)((byte)(SysUtils.StrToInt(ChildTextValue(MetaOf(this), ModelElement,
          "manually-checked"))));
      FTellanexDocumentationDependent = CompareStrings(ChildTextValue(MetaOf(this),
          ModelElement, "tellanex-doc-dependent"), "t") == 0;
      FAmountOfDocumentation = TBaseCountrySpecific.ConvertAmountOfDoc(TBaseCountrySpecific.Globals.Instance,
          ChildTextValue(MetaOf(this), ModelElement, "amount-of-doc"));
    }

    /// <summary>
    /// Writes the same element names the XML constructor reads, after the base class has written
    /// its part; runtime flags such as DataExist, Signed and the latest-item address are not saved.
    /// </summary>
    public override IXMLNode ToXmlElement(IXMLNode ParentElement,
        TWriteXmlParam Param = null)
    {
      IXMLNode Result = base.ToXmlElement(ParentElement, Param);
      AppendTextNode(MetaOf(this), Result, "is-menu", StrUtils.IfThen(FIsMenu, "t", "f"));
      AppendTextNode(MetaOf(this), Result, "is-default", StrUtils.IfThen(FIsDefault, "t", "f"));
      AppendTextNode(MetaOf(this), Result, "signable", StrUtils.IfThen(FSignable, "t", "f"));
      AppendTextNode(MetaOf(this), Result, "active-stage", FActiveStageStr);
      AppendTextNode(MetaOf(this), Result, "visible", StrUtils.IfThen(FVisible, "t", "f"));
      AppendTextNode(MetaOf(this), Result, "expanded", StrUtils.IfThen(FExpanded, "t", "f"));
      AppendTextNode(MetaOf(this), Result, "small-doc", StrUtils.IfThen(FSmallDocumentation, "t",
          "f"));
      AppendTextNode(MetaOf(this), Result, "status",
          SysUtils.IntToStr((sbyte)((byte)(FStatus))));
      AppendTextNode(MetaOf(this), Result, "item-type",
          SysUtils.IntToStr((sbyte)((byte)(FItemType))));
      AppendTextNode(MetaOf(this), Result, "manually-checked",
          SysUtils.IntToStr((sbyte)((byte)(FManuallyChecked))));
      AppendTextNode(MetaOf(this), Result, "tellanex-doc-dependent",
          StrUtils.IfThen(FTellanexDocumentationDependent, "t",
              "f"));
      AppendTextNode(MetaOf(this), Result, "amount-of-doc",
          TBaseCountrySpecific.ConvertAmountOfDoc(TBaseCountrySpecific.Globals.Instance, FAmountOfDocumentation));
      return Result;
    }

    /// <summary>
    /// Order matters: pending field input is posted first, then this item becomes the latest item
    /// and its parents are expanded, and only then is the view shown and the navigator entry
    /// recorded.
    /// </summary>
    public virtual void Execute()
    {
      TLog.Msg(TLog.Globals.Instance, "{2E233FB2-06FA-4BE5-B2BC-AC58112D45FB}", TLogLevel.llNormal,
          TLogType.ltNone, "=> TItemMd.Execute");
      PostData();
      LatestItemMd = this;
      ExpandParents();
      var AppStorageUnit = (TAuditStorageUnit) TMvUtil.GetAppStorageUnitFromModel(this);
      if (AppStorageUnit != null)
      {
        if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null)
        {
          // This assignment is a stop for the start page in AuditApp
          AuditAppUnit.Units.AuditAppUnit.AuditApp.ShowStartPage = false;
          // The view is shown for a new empty model from the AuditManager, and the navigator list
          // records the storage unit id with this item's address.
          AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(
              AppStorageUnit.AuditManager.InsertEmptyModel(), null);
          AuditAppUnit.Units.AuditAppUnit.AuditApp.NavigatorList.InsertItem(new TAuditViewNavigator(
              AppStorageUnit.StorageUnit.Id,
              GetAddress().GetAsString()));
        }
      }
      TLog.Msg(TLog.Globals.Instance, "{8825233F-BC47-4AF0-9AF6-CF7D5A39406D}", TLogLevel.llNormal,
          TLogType.ltNone, "TItemMd.Execute =>");
    }

    /// <summary>
    /// the View will not be initialized before this method returns.<br/>
    /// Use this for initializing that must be done after the form's
    /// initialization.<br/>
    /// Do not use too much time in this routine, because it will
    /// lock the user for a period.
    /// </summary>
    public void PostExecute()
    {
      // Defers work to a queued command carrying this item and its storage unit, so it runs after
      // the current call returns.
      AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand(new TItemMdQueueCommand(
          TMvUtil.GetAppStorageUnitFromModel(this), this));
    }

    /// <summary>
    /// Hooks with neutral defaults; GenerateParentFormModelsInStage calls FormDataNeeded for its
    /// side effect and ignores the result.
    /// </summary>
    public virtual TMd FormDataNeeded() => null;

    public virtual void RightMuseButtonClick()
    {
    }

    public virtual bool Locked() => false;

    public virtual bool IsActive() => false;

    /// <summary>
    /// vsOff always hides the item. vsOn shows it; vsNotSet defers to the amount-of-documentation
    /// rule. In either case a Tellanex-dependent item stays hidden while Tellanex documentation is
    /// not in use.
    /// </summary>
    public virtual bool GetVisible(TBaseAppStorageUnit AppStorageUnit)
    {
      // vsOff wins over everything else. Example: vsNotSet, VisibleAmountOfDocumentation true,
      // TellanexDocumentationDependent true and GetUseTellanexDocumentation false gives false;
      // with GetUseTellanexDocumentation true it gives true.
      if (FManuallyChecked == TVisible.vsOff)
        return false;
      return ((FManuallyChecked == TVisible.vsOn) || ((FManuallyChecked == TVisible.vsNotSet) &&
          TBaseCountrySpecific.VisibleAmountOfDocumentation(TBaseCountrySpecific.Globals.Instance, this))) &&
          !((FTellanexDocumentationDependent) && (!AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseTellanexDocumentation(
          AppStorageUnit)));
    }

    /// <summary>
    /// Both trees use plain visibility unless a subclass overrides these.
    /// </summary>
    public virtual bool GetVisibleInSigningTree(TBaseAppStorageUnit AppStorageUnit) =>
        GetVisible(AppStorageUnit);

    public virtual bool GetVisibleInPrintTree(TBaseAppStorageUnit AppStorageUnit) =>
        GetVisible(AppStorageUnit);

    /// <summary>
    /// Always sets an explicit vsOn or vsOff; nothing here returns the item to vsNotSet.
    /// </summary>
    public void SetVisibleManually([In] bool Value)
    {
      if (Value)
        FManuallyChecked = TVisible.vsOn;
      else
        FManuallyChecked = TVisible.vsOff;
      NotifyObservers(new TObserverMessage(TObserverEvent.oeUpdated, GetAddress(),
          "Item visibile updated"));
      Changed = true;
    }

    /// <summary>
    /// Checks the status of the Top itemMd in the Tree. Get the top itemMd from
    /// TAuditAppUnit.AuditApp.GetTopItemMd. Items should not be checked if they are
    /// not visible.
    /// </summary>
    /// <param name="AppStorageUnit">
    /// Use MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(TItemMd Self) to get this
    /// parameter.
    /// </param>
    public virtual void Idle(TBaseAppStorageUnit AppStorageUnit)
    {
      // Children are refreshed before this node's own flags, so by the time the root aggregates,
      // every visible descendant has current flags.
      if (AppStorageUnit != null)
      {
        for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
        {
          // Any non-TItemMd child aborts the whole pass with an exception naming its class and the
          // parent caption.
          if (GetModel(__index) is TItemMd)
            ((TItemMd) GetModel(__index)).Idle(AppStorageUnit);
          else
            throw new Exception("Internal error: The class \"" + TMd.ClassName(MetaOf(GetModel(__index))) +
                "\" may not be part of the navigation tree. Parent is " + base.Caption);
        }
        FErrorExist = HasErrors(AppStorageUnit);
        FDataExist = HasData(AppStorageUnit);
        FSigned = IsSigned(AppStorageUnit);
        FApproved = IsApproved(AppStorageUnit);
        // Only the root, whose owner is not a TItemMd, runs the aggregation; afterwards the shared
        // StatusRules is replaced with a new instance so the next pass starts with empty levels.
        if ((Owner == null) || (!(Owner is TItemMd)))
        {
          GetTotalSubStatus(AppStorageUnit, MvNavigationTreeUnit.Units.MvNavigationTreeUnit.StatusRules);
          MvNavigationTreeUnit.Units.MvNavigationTreeUnit.StatusRules = new TStatusRules();
        }
      }
    }

    /// <summary>
    /// A default non-menu item returns itself. A menu first follows its first default child menu
    /// and returns that child's result even if null, otherwise it returns the first non-null result
    /// among its children; failing both, a default menu returns itself. Example: non-default menu A
    /// with default submenu B holding no defaults returns B.
    /// </summary>
    public TItemMd FindDefaultItem()
    {
      TItemMd LocalItem;
      TItemMd Result = null;
      if ((!(IsMenu)) && (FIsDefault))
        Result = this;
      else
      {
        if (FIsMenu)
        {
          for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
          {
            LocalItem = (TItemMd) GetModel(__index);
            if ((LocalItem.IsMenu) && (LocalItem.IsDefault))
              return LocalItem.FindDefaultItem();
          }
          for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
          {
            Result = ((TItemMd) GetModel(__index)).FindDefaultItem();
            if (Result != null)
              return Result;
          }
        }
        if ((IsMenu) && (FIsDefault))
          Result = this;
      }
      return Result;
    }

    /// <returns> false if no matching menu was found. </returns>
    public bool InsertIntoMenu(TItemMd NewItem)
    {
      TItemMd Item;
      bool Result = false;
      for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
      {
        Item = ((TItemMd) GetModel(__index));
        if ((Item != null) && (CompareStrings(GetExpectedMenuParent(Item),
            GetExpectedMenuParent(NewItem)) == 0))
        {
          // Existing children from this index move down one place, which puts NewItem ahead of the
          // matched item.
          InsertModel(__index, NewItem, true);
          Result = true;
          NotifyObservers(new TObserverMessage(TObserverEvent.oeUpdated, GetAddress(),
              "Item visibile updated"));
          break;
        }
      }
      return Result;
    }

    /// <summary>
    /// Compares Ids ordinally, so two distinct objects with the same Id count as equal.
    /// </summary>
    public virtual bool IsEqual(TItemMd ItemMd) => (CompareStrings(base.Id,
        ItemMd.Id) == 0);

    public virtual string GetMvAddress() => "";

    /// <summary>
    /// Default print node carrying the caption with StateIndex 0; ProcessTreeForPrint calls this
    /// for every visible item and groups by IsHeadline.
    /// </summary>
    public virtual TPrintNode FactoryPrintNode()
    {
      var Result = new TPrintNode(base.Caption, true, 0,
        "");
      Result.StateIndex = 0;
      return Result;
    }

    /// <summary>
    /// Attachment is allowed exactly when the base model reports it writable, unless overridden.
    /// </summary>
    public virtual bool OkToAttach() => base.OkToWrite;

    /// <summary>
    /// Converts the stage enumeration to its string form and defers to the string overload.
    /// </summary>
    public bool IsNodeInStage(TActiveStage stage) => IsNodeInStage(TNavigationViewTypesConverter.
        ConvertToStr(stage));

    /// <summary>
    /// Recursive function that returns true if this node or one of its parents is in
    /// the stage.
    /// </summary>
    public bool IsNodeInStage([In] string stage)
    {
      // Walks up through TItemMd owners and stops at the first node whose stage string matches,
      // ordinal and case-sensitive.
      if (CompareStrings(FActiveStageStr, stage) == 0)
        return true;
      else if ((Owner != null) && (Owner is TItemMd))
        return ((TItemMd) Owner).IsNodeInStage(stage);
      else
        return false;
    }

    /// <summary>Recursive function that expands it parents</summary>
    public void ExpandNodeInPath()
    {
      Expanded = true;
      if ((Owner != null) && (Owner is TItemMd))
        ((TItemMd) Owner).ExpandNodeInPath();
    }

    /// <summary>Recursive function that expands all its children</summary>
    public void ExpandAll()
    {
      Expanded = true;
      for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
      {
        ((TItemMd) GetModel(__index)).ExpandAll();
      }
    }

    /// <summary>Recursive function that collapses all its children</summary>
    public void CollapseAll()
    {
      Expanded = false;
      for (int __index = 0, __top = ModelCount() - 1; __index <= __top; __index++)
      {
        ((TItemMd) GetModel(__index)).CollapseAll();
      }
    }

    /// <summary>
    /// If this node has no stage of its own then its form and its parents forms are
    /// generated.
    /// </summary>
    public void GenerateParentFormModelsInStage()
    {
      // Walking up stops at the first node that has its own stage, and that node's FormDataNeeded
      // is not called. Example: leaf and parent without a stage under a grandparent with one calls
      // FormDataNeeded on leaf and parent only.
      if (CompareStrings(FActiveStageStr, "") == 0)
      {
        FormDataNeeded();
        if ((Owner != null) && (Owner is TItemMd))
          ((TItemMd) Owner).GenerateParentFormModelsInStage();
      }
    }

    [Browsable(false)]
    public bool IsDefault
    {
      get => FIsDefault;
    }

    [Browsable(false)]
    public bool IsMenu
    {
      get => FIsMenu;
      set => FIsMenu = value;
    }

    [Browsable(false)]
    public TStatus Status
    {
      get => FStatus;
      set => FStatus = value;
    }

    /// <summary>
    /// This is the type for this item. The root item must be set manually after the
    /// model has been loaded.
    /// </summary>
    [Browsable(false)]
    public TItemType ItemType
    {
      get => FItemType;
      set => FItemType = value;
    }

    /// <summary>
    /// Reads resolve the stored address; writes propagate to every TItemMd ancestor through
    /// SetLatestItemMd.
    /// </summary>
    [Browsable(false)]
    public TItemMd LatestItemMd
    {
      get => GetLatestItemMd();
      [param: In] set => SetLatestItemMd(value);
    }

    [Browsable(false)]
    public bool Signable
    {
      get => GetSignable();
      set => SetSignable(value);
    }

    [Browsable(false)]
    public string ActiveStageStr
    {
      get => FActiveStageStr;
    }

    /// <summary>
    /// If true, then this itemMd should never open a small page for documentation
    /// before a question is expected.
    /// </summary>
    [Browsable(false)]
    public bool SmallDocumentation
    {
      get => FSmallDocumentation;
      set => FSmallDocumentation = value;
    }

    /// <summary>
    /// The amount of documentation that shall be printed for this item (normal/small,
    /// ...)
    /// </summary>
    [Browsable(false)]
    public TAmountOfDocumentationSet AmountOfDocumentation
    {
      get => FAmountOfDocumentation;
      set => FAmountOfDocumentation = value;
    }

    /// <summary>
    /// When true, then this itemMd will be visible if UseTellanexDocumentation is true.
    /// </summary>
    [Browsable(false)]
    public bool TellanexDocumentationDependent
    {
      get => FTellanexDocumentationDependent;
      set => FTellanexDocumentationDependent = value;
    }

    /// <summary>
    /// If vsOn, then this item will be visible in the Navigation tree (unless
    /// TellanexDocumentationDependent = true and UseTellanexDocumentation = false).
    /// </summary>
    [Browsable(false)]
    public TVisible ManuallyChecked
    {
      get => FManuallyChecked;
      [param: In] set => SetManuallyChecked(value);
    }

    [Browsable(false)]
    public bool DataExist
    {
      get => FDataExist;
    }

    [Browsable(false)]
    public bool ErrorExist
    {
      get => FErrorExist;
    }

    [Browsable(false)]
    public TTypeOfSignMent Signed
    {
      get => FSigned;
    }

    [Browsable(false)]
    public bool Approved
    {
      get => FApproved;
    }

    [Browsable(false)]
    public bool Expanded
    {
      get => FExpanded;
      [param: In] set => SetExpanded(value);
    }

    [Browsable(false)]
    public bool SetActivePage
    {
      get => FSetActivePage;
      set => FSetActivePage = value;
    }

    /// <summary>
    /// Find the Item Md with the file reference. Use TMvUtil.GetLayoutInfoRoot to get
    /// aRootItem.
    /// </summary>
    /// <returns>
    /// An item with a file reference (TAttachedFile.UniqueId) index. Or null if nothing
    /// was found.
    /// </returns>
    public static TItemMd FindItemMdWithAttacheFile(string aUniqueId,
        TBaseAppStorageUnit AppStorageUnit)
    {
      TItemMd RootItemMd;
      TItemMd Result = null;
      if (AppStorageUnit != null)
      {
        RootItemMd = ((TAuditStorageUnit) AppStorageUnit).GetTreeModel(false);
        if (RootItemMd != null)
          Result = FindItemMdWithAttacheFileFromNode(aUniqueId, RootItemMd);
      }
      return Result;
    }

    /// <summary>
    /// Recuresive function that find the Item Md with the file reference in the
    /// aItemMd tree. Use TMvUtil.GetLayoutInfoRoot to get aRootItem.
    /// </summary>
    /// <returns>
    /// An item with a file referens (TAttachedFile.UniqueId) index. Or null if nothing
    /// was found.
    /// </returns>
    public static TItemMd FindItemMdWithAttacheFileFromNode(string aUniqueId, TItemMd ParentItemMd)
    {
      TItemMd Result = null;
      TAttachedFilesExtender AttachedFilesExtender;
      TExternalDocument ExternalDocument;
      // The node's own attached files are tested before its children, so an ancestor that carries
      // the file is returned in preference to a descendant.
      if (ParentItemMd != null)
      {
        AttachedFilesExtender = TMvUtil.GetAttachedFilesExtender(ParentItemMd);
        if ((AttachedFilesExtender != null) && (AttachedFilesExtender.Count > 0))
        {
          // Every attached file is scanned, and a match returns this item. Without a match the
          // children are searched.
          for (int Index = AttachedFilesExtender.Count - 1; Index >= 0; Index -= 1)
          {
            ExternalDocument = AttachedFilesExtender[Index].GetExternalDocument();
            if ((ExternalDocument != null) && (CompareStrings(ExternalDocument.UniqueId, aUniqueId) == 0))
              Result = ParentItemMd;
          }
        }
        if (Result == null)
        {
          for (int __index = 0, __top = ParentItemMd.ModelCount() - 1; __index <= __top; __index++)
          {
            Result = FindItemMdWithAttacheFileFromNode(aUniqueId, ((TItemMd) ParentItemMd.GetModel(__index)));
            if (Result != null)
              break;
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Pre-order search by Id with ordinal comparison; the first match in child order is returned.
    /// </summary>
    public static TItemMd FindItemMdFromGuid([In] string Guid, TItemMd ParentItemMd)
    {
      TItemMd Result = null;
      if (ParentItemMd != null)
        if (CompareStrings(ParentItemMd.Id, Guid) == 0)
          Result = ParentItemMd;
        else
        {
          for (int __index = 0, __top = ParentItemMd.ModelCount() - 1; __index <= __top; __index++)
          {
            Result = FindItemMdFromGuid(Guid, (TItemMd) ParentItemMd.GetModel(__index));
            if (Result != null)
              break;
          }
        }
      return Result;
    }

    /// <summary>
    /// Same search starting from the tree model returned by GetTreeModel(false) for the given
    /// storage unit.
    /// </summary>
    public static TItemMd FindItemMdFromGuid([In] string Guid, TBaseAppStorageUnit AppStorageUnit)
    {
      TItemMd RootItemMd;
      TItemMd Result = null;
      if (AppStorageUnit != null)
      {
        RootItemMd = ((TAuditStorageUnit) AppStorageUnit).GetTreeModel(false);
        if (RootItemMd != null)
          Result = FindItemMdFromGuid(Guid, RootItemMd);
      }
      return Result;
    }

    /// <summary>
    /// Finds the item with the given caption in the navigation tree.
    /// </summary>
    public static TItemMd FindNodeItem(string aCaption, TBaseAppStorageUnit AppStorageUnit = null)
    {
      TItemMd Result = null;
      // An empty or null caption returns null without searching.
      if (CompareStrings(aCaption, "") != 0)
        Result = FindNodeItemFromCaption(aCaption, null, AppStorageUnit);
      return Result;
    }

    /// <summary>
    /// Use this function to find either a page with a program or a stage.
    /// </summary>
    public static TItemMd FindProgramOrStageItemFromText(TItemMd StartItem, string Text)
    {
      TItemMd Result = null;
      if (StartItem != null)
        if (StartItem.IsMenu && (SysUtils.AnsiSameText(StartItem.ActiveStageStr, Text)))
          Result = StartItem;
        else
        {
          for (int __index = 0, __top = StartItem.ModelCount() - 1; __index <= __top; __index++)
          {
            Result = FindProgramOrStageItemFromText((TItemMd) StartItem.GetModel(__index), Text);
            if (Result != null)
              break;
          }
        }
      return Result;
    }

    /// <summary>
    /// Search the full itemMd tree in all documentation stages.
    /// </summary>
    public static TItemMd FindStartItemForStage(TItemMd StartItem, [In] string StageText)
    {
      TItemMd Result = null;
      if (StartItem != null)
        if (StartItem.IsMenu && (SysUtils.AnsiSameText(StartItem.ActiveStageStr, StageText)))
          Result = StartItem;
        else
        {
          for (int __index = 0, __top = StartItem.ModelCount() - 1; __index <= __top; __index++)
          {
            Result = FindProgramOrStageItemFromText(
                (TItemMd) StartItem.GetModel(__index), StageText);
            if (Result != null)
              break;
          }
        }
      return Result;
    }

    /// <summary>
    /// Visits each stage from asFundamentalData upward by stepping the enumeration's byte value,
    /// stopping before asOrder, so it relies on that enumeration order. Each stage's start menu is
    /// found and its visible items are added under aPrintTreeRoot.
    /// </summary>
    public static void FillPrintTree(TBaseAppStorageUnit AppStorageUnit, ref TPrintTreeRoot
      aPrintTreeRoot)
    {
      var Tree = ((TAuditStorageUnit) AppStorageUnit);
      var stage = TActiveStage.asFundamentalData;
      do
      {
        var procItem = FindStartItemForStage(Tree.GetTreeModel(false),
          TNavigationViewTypesConverter.ConvertToStr(stage));
        ProcessTreeForPrint(procItem, aPrintTreeRoot);
        stage = (TActiveStage)((byte)stage + 1);
      } while (stage != TActiveStage.asOrder);
    }

    /// <summary>
    /// An invisible item is skipped with its whole subtree. For a non-headline item a group node
    /// with the same caption collects the children; with any children the item's own node is
    /// inserted first and the group added, otherwise the group is freed and the bare node added. A
    /// headline node collects its children directly.
    /// </summary>
    static void ProcessTreeForPrint(TItemMd aItemMd, TPrintNode aPrintNode)
    {
      if ((aItemMd != null) && aItemMd.GetVisibleInPrintTree(
          AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit))
      {
        TPrintNode LocalPrintNode = aItemMd.FactoryPrintNode();
        if ((LocalPrintNode != null) && (LocalPrintNode.IsHeadline == false) &&
          (!(IsWpWithPureWp(aItemMd))))
        {
          var PrintNode = new TPrintNode(LocalPrintNode.Caption, true, 0,
            "");
          PrintNode.StateIndex = 0;
          for (int __index = 0, __top = aItemMd.ModelCount() - 1; __index <= __top; __index++)
          {
            ProcessTreeForPrint((TItemMd) aItemMd.GetModel(__index), PrintNode);
          }
          if (PrintNode.Count > 0)
          {
            PrintNode.Insert(0, LocalPrintNode);
            if (!(IsWpWithPureWp(aItemMd)))
              aPrintNode.Add(PrintNode);
          }
          else
          {
            object FreedNode = PrintNode;
            SysUtils.FreeAndNil(ref FreedNode); PrintNode = FreedNode as TPrintNode;
            if (!(IsWpWithPureWp(aItemMd)))
              aPrintNode.Add(LocalPrintNode);
          }
        }
        else if (LocalPrintNode != null)
        {
          for (int __index = 0, __top = aItemMd.ModelCount() - 1; __index <= __top; __index++)
          {
            ProcessTreeForPrint((TItemMd) aItemMd.GetModel(__index), LocalPrintNode);
          }
          if (!(IsWpWithPureWp(aItemMd)))
            aPrintNode.Add(LocalPrintNode);
        }
      }
    }

    /// <summary>
    /// True only for a TWpItemMd whose document generator model exists and whose template attribute
    /// has MakePureWp set; every other item gives false.
    /// </summary>
    static bool IsWpWithPureWp(TItemMd _aItemMd)
    {
      bool Result = default;
      if (_aItemMd is TWpItemMd)
      {
        Result = false;
        TDocumentGeneratorModel DocGenModel;
        TWordProcessorModel WpModel;
        ((TWpItemMd) (_aItemMd)).GetModels(out DocGenModel, out WpModel);
        if (DocGenModel != null)
        {
          var WpAttribute = TWpRoutines.GetWpTemplateAttribute(DocGenModel);
          if (WpAttribute.MakePureWp)
            Result = true;
        }
      }
      return Result;
    }

    /// <summary>
    /// Grouping key used by InsertIntoMenu: the category id for action items, the caption for
    /// menus, and the empty string for anything else.
    /// </summary>
    static string GetExpectedMenuParent(TItemMd aItem)
    {
      if (aItem is TActionItemMd)
        return ((TActionItemMd) aItem).FCategoryId;
      else if (aItem.IsMenu)
        return aItem.Caption;
      else
        return "";
    }

    /// <summary>
    /// Just returns the root item in either the tree containing the application tree or
    /// the accounting data item. Application trees have: Top, and accounting data trees:
    /// Base.
    /// </summary>
    public static TItemMd GetRootItem(TBaseAppStorageUnit AppStorageUnit = null)
    {
      // Falls back to the application's active storage unit when none is passed; unlike the
      // finders, this asks for GetTreeModel(true).
      TAuditStorageUnit StorageUnit;
      if (AppStorageUnit != null)
        StorageUnit = ((TAuditStorageUnit) AppStorageUnit);
      else
        StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      if (StorageUnit != null)
        return StorageUnit.GetTreeModel(true);
      else
        return null;
    }
  }
}

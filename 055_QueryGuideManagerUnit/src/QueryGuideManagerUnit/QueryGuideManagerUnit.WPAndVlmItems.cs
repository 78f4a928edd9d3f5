//Delphi.NET-source file: QueryGuideManagerUnit.Pas
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
#pragma warning disable 108

namespace QueryGuideManagerUnit
{

[TUnitName("QueryGuideManagerUnit")]
public partial class TQueryGuideWPItem : QueryGuideManagerUnit.TQueryGuideItem
{
    /// <summary>
    /// WpId falls back to -1 when the caller omits it, and ShowText starts out true. FItemType is
    /// set to aoitWP so that code holding only the base type can tell this item is a word-processor
    /// item.
    /// </summary>
    public TQueryGuideWPItem(QueryGuideManagerUnit.TQueryGuideItem Parent, DelfAddressUnit.IDelfAddress DelfAddress, [In] string TemplateName, [DefaultParameterValue(-1)] int WpId) : base(Parent)
    {
        // TQueryGuideWPItem
        FItemType = TAOItemType.aoitWP;
        FWpId = WpId;
        FTemplateName = TemplateName;
        FShowText = true;
        FDelfAddress = DelfAddress;
    }
    
    /// <summary>
    /// Address of the item's document, exposed read-only through the Address property.
    /// </summary>
    internal DelfAddressUnit.IDelfAddress FDelfAddress;
    internal int FWpId;
    internal string FTemplateName;
    internal bool FShowText;
    /// <summary>
    /// The result is a constant false, whatever the item's fields hold.
    /// </summary>
    public bool CheckIfWPItemIsCompiled()
    {
        return false;
    }

    /// <summary>
    /// Select
    /// </summary>
    public override void Select()
    {
        QueryGuideManagerUnit.TQueryGuideManager QueryGuideManager;
        
        // The manager singleton holds the storage-unit manager that tracks which storage unit is
        // current.
        QueryGuideManager = QueryGuideManagerUnit.TQueryGuideManager.GetInstance();
        // The current storage unit is replaced only when it differs from this item's root unit, so
        // selecting an item that is already in the current unit makes no set call. This runs
        // before observers are notified, so they see the root's unit as current.
        if (!object.Equals(QueryGuideManager.FStorageUnitManagerComponent.GetCurrentStorageUnit(false), Root.FStorageUnit))
            QueryGuideManager.FStorageUnitManagerComponent.SetCurrentStorageUnit(Root.FStorageUnit);
        
        // The root records this item as its active sub-item before the evSelect event goes out.
        Root.FActiveSubItem = this;
        QueryGuideManagerUnit.TQueryGuideManager.GetInstance().UpdateObservers(TAOEventType.evSelect, this);
    }

    public override string ToString()
    {
        string Result = "";
        // Every word-processor item returns the same localized caption, loaded by resource key.
        // The template name and WpId play no part in it.
        Result = Borland.Delphi.Units.System.LoadResString(typeof(QueryGuideManagerUnit.Units.QueryGuideManagerUnit), "QueryGuideManagerUnit:cWordProcessor");
        return Result;
    }

    public override void Build()
    {
    }

    /// <summary>
    /// Compile Word Processor item
    /// </summary>
    public override void Compile([In] bool Recursive)
    {
        // Forwards to the base compile with the same Recursive flag, so whether child items are
        // also compiled depends on the base implementation.
        base.Compile(Recursive);
    }

    /// <summary>
    /// Print Word Processor item document
    /// </summary>
    public override void Print([In] bool PdfExport)
    {
        base.Print(PdfExport);
    }

    /// <summary>
    /// Browsable(false) keeps these properties out of designer property grids.
    /// </summary>
    [Browsable(false)]
    public DelfAddressUnit.IDelfAddress Address
    {
        get
        {
            return FDelfAddress;
        }
    }

    [Browsable(false)]
    public bool ShowText
    {
        get
        {
            return FShowText;
        }
        set
        {
            FShowText = value;
        }
    }

    [Browsable(false)]
    public string TemplateName
    {
        get
        {
            return FTemplateName;
        }
    }

    [Browsable(false)]
    public int WpId
    {
        get
        {
            return FWpId;
        }
    }
}

internal partial class TAODelfStackObject : DelfTypesUnit.TDelfStackObject
{
    /// <summary>
    /// Holds a form address and a command so the matching manager call can run later, when
    /// ExecuteCommand is invoked.
    /// </summary>
    public TAODelfStackObject(DelfAddressUnit.IDelfAddress FormAddress, DelfInterfaceUnit.TNotifyAppCommand Command)
    {
        FFormAddress = FormAddress;
        fCommand = Command;
    }

    /// <summary>
    /// ExecuteCommand
    /// </summary>
    public override void ExecuteCommand()
    {
        // Only the create-form and delete-form commands reach the manager singleton, each with the
        // stored address. Any other command value falls through and does nothing.
        switch (fCommand)
        {
        case DelfInterfaceUnit.TNotifyAppCommand.nacCreateForm :
            QueryGuideManagerUnit.TQueryGuideManager.GetInstance().DelfFormCreated(FFormAddress);
            break;
        case DelfInterfaceUnit.TNotifyAppCommand.nacDeleteForm :
            QueryGuideManagerUnit.TQueryGuideManager.GetInstance().DelfFormDeleted(FFormAddress);
            break;
        }
    }

    public DelfAddressUnit.IDelfAddress FFormAddress;
    public DelfInterfaceUnit.TNotifyAppCommand fCommand;
}

[TUnitName("QueryGuideManagerUnit")]
public partial class TQueryGuideVlmItem : QueryGuideManagerUnit.TQueryGuideItem
{
    /// <summary>
    /// Mirrors the word-processor item: VlmId defaults to -1, ShowText starts true, and the item
    /// type is aoitVlm.
    /// </summary>
    public TQueryGuideVlmItem(QueryGuideManagerUnit.TQueryGuideItem Parent, DelfAddressUnit.IDelfAddress DelfAddress, [In] string TemplateName, [DefaultParameterValue(-1)] int VlmId) : base(Parent)
    {
        // TQueryGuideVlmItem
        FItemType = TAOItemType.aoitVlm;
        FVlmId = VlmId;
        FTemplateName = TemplateName;
        FDelfAddress = DelfAddress;
        FShowText = true;
    }
    
    internal int FVlmId;
    internal string FTemplateName;
    internal bool FShowText;
    internal DelfAddressUnit.IDelfAddress FDelfAddress;
    /// <summary>
    /// Select
    /// </summary>
    public override void Select()
    {
        QueryGuideManagerUnit.TQueryGuideManager QueryGuideManager;
        
        QueryGuideManager = QueryGuideManagerUnit.TQueryGuideManager.GetInstance();
        // Same rule as the word-processor item. The storage unit is switched only when it differs
        // from the root's, then the active sub-item is set and observers get evSelect.
        if (!object.Equals(QueryGuideManager.FStorageUnitManagerComponent.GetCurrentStorageUnit(false), Root.FStorageUnit))
            QueryGuideManager.FStorageUnitManagerComponent.SetCurrentStorageUnit(Root.FStorageUnit);
        
        Root.FActiveSubItem = this;
        QueryGuideManagerUnit.TQueryGuideManager.GetInstance().UpdateObservers(TAOEventType.evSelect, this);
    }

    public override string ToString()
    {
        // All form items share one localized caption, taken from a resource key.
        return Borland.Delphi.Units.System.LoadResString(typeof(QueryGuideManagerUnit.Units.QueryGuideManagerUnit), "QueryGuideManagerUnit:cForm");
    }

    public override void Build()
    {
    }

    /// <summary>
    /// Compile Form item
    /// </summary>
    public override void Compile([In] bool Recursive)
    {
        base.Compile(Recursive);
    }

    /// <summary>
    /// Print Form item document
    /// </summary>
    public override void Print([In] bool PdfExport)
    {
        base.Print(PdfExport);
    }

    [Browsable(false)]
    public bool ShowText
    {
        get
        {
            return FShowText;
        }
        set
        {
            FShowText = value;
        }
    }

    [Browsable(false)]
    public string TemplateName
    {
        get
        {
            return FTemplateName;
        }
    }

    [Browsable(false)]
    public int VlmId
    {
        get
        {
            return FVlmId;
        }
    }

    [Browsable(false)]
    public DelfAddressUnit.IDelfAddress DelfAddress
    {
        get
        {
            return FDelfAddress;
        }
    }
}

}

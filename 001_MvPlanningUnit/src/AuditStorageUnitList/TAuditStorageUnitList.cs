/*
 * Keeps an ordered collection of audit storage units and tracks which one is active. Each change
 * is announced through AuditApp.NotifyObservers as a Pre and Post message pair, so observers see
 * the state before and after. Units enter through Add, InsertAuditStorage or lazily through
 * ForceActive, which creates and activates one when none is active. Delete removes by position
 * and, when the removed unit was active, closes all views and moves the active choice to a
 * neighbour. Lookups by storage unit Id all go through the linear scan in IndexOf.
 */
namespace AuditStorageUnitList
{
using System;
using System.ComponentModel;

using System.Windows.Forms;

[Borland.Delphi.TUnitNameAttribute("AuditStorageUnitList")]
public partial class TAuditStorageUnitList : System.IDisposable
{
  /// <summary>
  /// Active unit, or null when none has been chosen or the last unit was deleted; whenever it is
  /// not null it is also an entry of FAuditStorageUnits.
  /// </summary>
  internal AuditStorageUnit.TAuditStorageUnit FActive;
  internal Borland.Vcl.TObjectList FAuditStorageUnits;
  protected internal bool Disposed_;

  internal AuditStorageUnit.TAuditStorageUnit GetItem( int I)
  {
    return (AuditStorageUnit.TAuditStorageUnit)FAuditStorageUnits.get_Items(I);
  }

  internal int GetCount()
  {
    return FAuditStorageUnits.Count;
  }

  internal AuditStorageUnit.TAuditStorageUnit GetActive()
  {
    return FActive;
  }

  /// <summary>
  /// Never returns null. When no unit is active, it creates one, runs the factory on it, sends
  /// PreAuditStorageUnitAdd and PreActiveStorageUnitChanged, appends it, calls Init, then sends the
  /// two matching Post messages. FActive is set first, so observers handling the Pre messages
  /// already find it as Active even though it is not yet in the list.
  /// </summary>
  internal AuditStorageUnit.TAuditStorageUnit GetForceActive()
  {
    if( FActive == null)
    {
      FActive = new AuditStorageUnit.TAuditStorageUnit();
      AuditAppUnit.Units.AuditAppUnit.AuditApp.UserControlHandlerFactory( FActive);
      AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PreAuditStorageUnitAdd", FActive);
      AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PreActiveStorageUnitChanged", FActive);
      FAuditStorageUnits.Add( FActive);
      FActive.Init();
      AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PostAuditStorageUnitAdd", FActive);
      AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PostActiveStorageUnitChanged", FActive);
    }
    return FActive;
  }

  public TAuditStorageUnitList()
  {
    FAuditStorageUnits = new Borland.Vcl.TObjectList();
  }

  /// <summary>
  /// Disposed_ makes repeated calls harmless; only the first one frees the list.
  /// </summary>
  public virtual void Dispose()
  {
    if( !Disposed_)
    {
      FAuditStorageUnits.Free();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Unlike InsertAuditStorage, this runs neither UserControlHandlerFactory nor Init and leaves
  /// Active unchanged; it only appends between the Pre and Post add messages and returns the same
  /// instance.
  /// </summary>
  public AuditStorageUnit.TAuditStorageUnit Add( AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
  {
    AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PreAuditStorageUnitAdd", AuditStorageUnit);
    FAuditStorageUnits.Add( AuditStorageUnit);
    AuditStorageUnit.TAuditStorageUnit A = AuditStorageUnit;
    AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PostAuditStorageUnitAdd", AuditStorageUnit);
    return A;
  }

  public void Delete( int I)
  {
    LogNetUnit.TLog.MsgIf( LogNetUnit.TLog.ev.bmb, "{958457AA-1C41-413A-92D0-256DEEF51030}", LogNetUnit.TLogLevel.llNormal, System.Object.Equals( FActive, this[ I]), LogNetUnit.TLogType.ltInfo, ("TAuditStorageUnitList.Delete active " + Borland.Vcl.Units.SysUtils.IntToStr( I)) , ("TAuditStorageUnitList.Delete not active " + Borland.Vcl.Units.SysUtils.IntToStr( I)) );
    // Stays "Error" if any step below throws, so the END entry logged in finally shows whether the
    // delete completed.
    string A = "Error";
    try
    {
      // Observers receive the unit while it is still in the list.
      AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PreAuditStorageUnitDelete", this[ I]);
      if( System.Object.Equals( FActive, this[ I]))
      {
        // Views are closed and the change is announced while the unit is still active; FActive is
        // cleared before the entry is removed.
        ViewUtils.TViewUtils.CloseAllViews();
        AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PreActiveStorageUnitChanged", this[ I]);
        FActive = null;
        FAuditStorageUnits.Delete( I);
        // Active moves to the unit that slid into slot I, else to the new last unit, else to null.
        // Example: with 3 units, deleting active index 2 leaves Count 2, which is not above 2, so
        // index 1 becomes active; deleting index 0 instead activates the unit formerly at index 1.
        if( Count > I)
        FActive = this[ I];
        else if( Count > 0)
        FActive = this[ I - 1];
        else
        FActive = null;
        AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PostActiveStorageUnitChanged", FActive);
      }
      else
      FAuditStorageUnits.Delete( I);
      LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{1515C25D-FC54-463B-B260-EBEC1831707D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PostAuditStorageUnitDelete");
      // Sender is null because the deleted unit is no longer in the list.
      AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PostAuditStorageUnitDelete", null);
      A = "Ok";
    }    //End TRY
    finally
    {
      LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{9F6F1813-2447-4CFE-B0AC-B925D900FE7D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditStorageUnitList.Delete END [" + A + "]");
    }

  }    //Delete
  /// <summary>
  /// Resolves the position through the unit's StorageUnit.Id, so the first unit carrying that Id is
  /// the one deleted.
  /// </summary>
  public void Delete( AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
  {

    Delete( IndexOf( AuditStorageUnit.StorageUnit.Id));
  }    //Delete
  /// <summary>
  /// Finds AuditStorageUnit on StorageUnitId.
  /// </summary>
  public AuditStorageUnit.TAuditStorageUnit Find([DataModelTypes.TStorageUnitId] int StorageUnitId)
  {
    int I = IndexOf( StorageUnitId);
    if ( I == -1)
    return null;
    else
    return this[ I];
  }

  /// <summary>
  /// Linear scan from index 0 that returns the first match, or -1. With Count 0, stop is -1 and the
  /// loop is skipped; otherwise stop is raised to Count so the do-while ends after the last index.
  /// </summary>
  public int IndexOf( [DataModelTypes.TStorageUnitId] int StorageUnitId)
  {
    int I, stop;
    int Result = -1;
    int FStart = 0;
    stop = FAuditStorageUnits.Count - 1;
    I = FStart;
    if ( stop >= I)
    {
      stop ++;
      do
      {
        if(this[ I].StorageUnit.Id == StorageUnitId)
        {
          Result = I;
          break;
        }
        I ++;
      }
      while (! ( I  == stop )) ;
    }
    return Result;
  }  //IndexOf

  /// <summary>
  /// Creates a fresh unit on every call with the same setup steps as ForceActive, but leaves the
  /// active unit unchanged.
  /// </summary>
  public AuditStorageUnit.TAuditStorageUnit InsertAuditStorage()
  {
    AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = new AuditStorageUnit.TAuditStorageUnit();
    AuditAppUnit.Units.AuditAppUnit.AuditApp.UserControlHandlerFactory( AuditStorageUnit);
    AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PreAuditStorageUnitAdd", AuditStorageUnit);
    FAuditStorageUnits.Add( AuditStorageUnit);
    AuditStorageUnit.Init();
    AuditAppUnit.Units.AuditAppUnit.AuditApp.NotifyObservers( "PostAuditStorageUnitAdd", AuditStorageUnit);
    return AuditStorageUnit;
  }    //InsertAuditStorage
  /// <summary>
  /// IndexerName exposes the indexer as Items; Browsable(false) keeps these read-only properties
  /// out of designer property grids.
  /// </summary>
  [System.Runtime.CompilerServices.IndexerName("Items")]
  [System.ComponentModel.Browsable( false)]
  public AuditStorageUnit.TAuditStorageUnit this[ int I]
  { 
    
    get
    {
      return GetItem(I);
    }    //Get_Items
    
  }    //Items
  [System.ComponentModel.Browsable( false)]
  public int Count
  {
    
    get
    {
      return GetCount();
    }    //Get_Count
    
  }    //Count
  [System.ComponentModel.Browsable( false)]
  public AuditStorageUnit.TAuditStorageUnit Active
  {
    
    get
    {
      return GetActive();
    }    //Get_Active
    
  }    //Active
  /// <summary>
  /// Reading this property can create and activate a unit and notify observers; Active queries
  /// without side effects.
  /// </summary>
  [System.ComponentModel.Browsable( false)]
  public AuditStorageUnit.TAuditStorageUnit ForceActive
  {
    
    get
    {
      return GetForceActive();
    }    //Get_ForceActive
    
  }    //ForceActive
  /// <summary>
  /// Free and the members after it forward to Borland.Delphi.TObjectHelper to supply the usual
  /// Delphi TObject methods.
  /// </summary>
  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }    //Free
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }    //ClassType
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string ClassName( fr Self)
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }    //TAuditStorageUnitList.ClassName
  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool ClassNameIs( fr Self, [System.Runtime.InteropServices.In] string Name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }    //TAuditStorageUnitList.ClassNameIs
  [Borland.Delphi.TMethodAttribute(4u)]
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent( fr Self)
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }    //TAuditStorageUnitList.ClassParent
  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Type ClassInfo( fr Self)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }    //TAuditStorageUnitList.ClassInfo
  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool InheritsFrom( fr Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }    //TAuditStorageUnitList.InheritsFrom
  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Reflection.MemberInfo MethodAddress( fr Self, [System.Runtime.InteropServices.In] string AName)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }    //TAuditStorageUnitList.MethodAddress
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string MethodName( fr Self, System.Reflection.MemberInfo ACode)
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }    //TAuditStorageUnitList.MethodName
  public object FieldAddress( [System.Runtime.InteropServices.In] string AName)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }    //FieldAddress
  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }    //Dispatch
  /// <summary>
  /// Forces the static constructor of the AuditStorageUnitList.Units.AuditStorageUnitList type to
  /// run before this class is first used.
  /// </summary>
  static TAuditStorageUnitList()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
  }    //Create

}    //TAuditStorageUnitList

}    //Namespace AuditStorageUnitList

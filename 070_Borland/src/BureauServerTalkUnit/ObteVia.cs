/*
 * Forwards operation-status calls to the operation-status facade held by the shared
 * TBureauFacadeHandler, and this class is itself shared through GetInstance. Every member first
 * calls InitTalk(false), which creates the facades when any is missing. If that reports failure,
 * the member does nothing or returns a fallback: an empty string, false, -1 or a variant made from
 * 1. After each forwarded call, CheckForException asks the facade for its latest exception message
 * and throws a plain Exception carrying it when the message is non-empty. Bool results become
 * WordBool, with -1 for true and 0 for false.
 */
namespace BureauServerTalkUnit {
  using System;
  using System.ComponentModel;
  using Borland.Vcl.Units;
  using Borland.Delphi;
  using Borland.Vcl;
  using BureauServerNetToComAPI;

  [TUnitName("BureauServerTalkUnit")]
  public partial class TBureauOperationStatusFacadeTalk {
    internal static TBureauOperationStatusFacadeTalk FFacadeTalk;

    /// <summary>
    /// Runs after each forwarded call; a null or empty message means no error, so the caller's
    /// result is returned as is.
    /// </summary>
    internal void CheckForException() {
      string ExceptionMessage=GetLatestExceptionMessage();
      if ( !String.IsNullOrEmpty(ExceptionMessage) )
        throw new Exception(ExceptionMessage);
    }

    /// <summary>
    /// Calls InitTalk(false) again on its own, so it returns an empty string instead of using the
    /// facade when InitTalk reports failure.
    /// </summary>
    internal string GetLatestExceptionMessage() {
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) return TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.GetLatestExceptionMessage();
      else return SysUtils.EmptyStr;
    }

    [Browsable(false)]
    internal string ClientGuid { 
      // Returns an empty string when InitTalk fails; otherwise it returns the facade value, unless
      // the exception check throws.
      get {
        string Result;
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.ClientGuid;
          CheckForException();
        } else Result=SysUtils.EmptyStr;
        return Result;
      }
      // When InitTalk fails, the value is dropped silently and no exception is raised.
      set {
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.ClientGuid=value;
          CheckForException();
        }
      }
    }

    [Browsable(false)]
    internal string AdministratorSignature { 
      get {
        string Result;
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.AdministratorSignature;
          CheckForException();
        } else Result=SysUtils.EmptyStr;
        return Result;
      }
      set {
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.AdministratorSignature=value;
          CheckForException();
        }
      }
    }

    [Browsable(false)]
    internal int SystemTypeId { 
      // Write-only: the value can be set but cannot be read back through this class.
      set {
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.SystemTypeId=value;
          CheckForException();
        }
      }
    }

    [Browsable(false)]
    [OleVariant] internal object OperationTypes { 
      [return: OleVariant]
      get {
        object Result;
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          Result=ComToDotNetHelpersUnit.TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.OperationTypes);
          CheckForException();
        } else {
          Result=OleVariantHelper.op_Implicit(1);
        }
        return Result;
      }
    }

    [Browsable(false)]
    internal int OperationTypeId { 
      // Returns -1 when InitTalk fails.
      get {
        int Result;
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.OperationTypeId;
          CheckForException();
        } else Result=-1;
        return Result;
      }
      set {
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.OperationTypeId=value;
          CheckForException();
        }
      }
    }

    [Browsable(false)]
    [OleVariant] internal object Operations { 
      [return: OleVariant]
      get {
        object Result;
        if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
          Result=ComToDotNetHelpersUnit.TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.Operations);
          CheckForException();
        } else {
          Result=OleVariantHelper.op_Implicit(1);
        }
        return Result;
      }
    }

    /// <summary>
    /// Like Name and Ssn, returns an empty string when InitTalk fails.
    /// </summary>
    public string ClientNumber()
    {
      string Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.ClientNumber();
        CheckForException();
      } else Result=SysUtils.EmptyStr;
      return Result;
    }

    public string Name()
    {
      string Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.Name();
        CheckForException();
      } else Result=SysUtils.EmptyStr;
      return Result;
    }

    public string Ssn()
    {
      string Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.Ssn();
        CheckForException();
      } else Result=SysUtils.EmptyStr;
      return Result;
    }

    /// <summary>
    /// Both TDateTime values are cast to DateTime before the facade call. False is returned both
    /// when InitTalk fails and when the facade answers false.
    /// </summary>
    public bool SuggestFiscalYear(TDateTime StartDate, TDateTime EndDate)
    {
      bool Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.SuggestFiscalYear((DateTime)StartDate, (DateTime)EndDate);
        CheckForException();
      } else Result=false;
      return Result;
    }

    public string CurrentFiscalYearName()
    {
      string Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.CurrentFiscalYearName();
        CheckForException();
      } else Result=SysUtils.EmptyStr;
      return Result;
    }

    /// <summary>
    /// A result of 0 can mean either that the facade answered false or that InitTalk failed.
    /// </summary>
    public WordBool NextFiscalYearExists()
    {
      WordBool Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=(WordBool)(short)( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.NextFiscalYearExists() ? -1 : 0 );
        CheckForException();
      } else Result=(WordBool)0;
      return Result;
    }

    public WordBool PreviousFiscalYearExists()
    {
      WordBool Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=(WordBool)(short)( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.PreviousFiscalYearExists() ? -1 : 0 );
        CheckForException();
      } else Result=(WordBool)0;
      return Result;
    }

    /// <summary>
    /// When InitTalk fails, the move is not forwarded and no error is raised.
    /// </summary>
    public void MoveNextFiscalYear()
    {
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.MoveNextFiscalYear();
        CheckForException();
      }
    }

    public void MovePreviousFiscalYear()
    {
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.MovePreviousFiscalYear();
        CheckForException();
      }
    }

    /// <summary>
    /// newStatus is passed on as true for any non-zero WordBool, so -1 and 1 both give true. The
    /// facade's answer comes back as -1 or 0.
    /// </summary>
    public WordBool SetOperationStatus(int Id, WordBool newStatus)
    {
      WordBool Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=(WordBool)(short)( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.SetOperationStatus(Id, (short)newStatus!=0) ? -1 : 0 );
        CheckForException();
      } else Result=(WordBool)0;
      return Result;
    }

    /// <summary>
    /// Comment goes to the facade unchanged; 0 means either that the facade returned false or that
    /// InitTalk failed.
    /// </summary>
    public WordBool SetOperationAdditionalInfo(int Id, string Comment)
    {
      WordBool Result;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=(WordBool)(short)( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.SetOperationAdditionalInfo(Id, Comment) ? -1 : 0 );
        CheckForException();
      } else Result=(WordBool)0;
      return Result;
    }

    /// <summary>
    /// ErrorMessage is set to empty first, so the out parameter is assigned even when InitTalk
    /// fails. The facade receives it by ref and may replace it, and IsActivated maps any non-zero
    /// value to true.
    /// </summary>
    public WordBool SetCheckpointActivated(int Id, WordBool IsActivated, out string ErrorMessage)
    {
      WordBool Result;
      ErrorMessage=SysUtils.EmptyStr;
      if ( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).InitTalk(false) ) {
        Result=(WordBool)(short)( TBureauFacadeHandler.GetInstance(TBureauFacadeHandlerClass.This).OperationStatusFacade.SetCheckpointActivated(Id, (short)IsActivated!=0, ref ErrorMessage) ? -1 : 0 );
        CheckForException();
      } else Result=(WordBool)0;
      return Result;
    }

    /// <summary>
    /// Lazily creates the single shared instance on the first call and returns it on every later
    /// call.
    /// </summary>
    public static TBureauOperationStatusFacadeTalk GetInstance(TBureauOperationStatusFacadeTalkClass Self)
    {
      TBureauOperationStatusFacadeTalk Result;
      try {
        if ( FFacadeTalk==null )
          FFacadeTalk=new TBureauOperationStatusFacadeTalk();
      }
      finally {
        Result=FFacadeTalk;
      }
      return Result;
    }

    public TBureauOperationStatusFacadeTalk()
    {
    }
  }

  /// <summary>
  /// Holds the single instance This that callers pass to GetInstance; the private constructor
  /// allows no other instance.
  /// </summary>
  public class TBureauOperationStatusFacadeTalkClass {
    public static readonly TBureauOperationStatusFacadeTalkClass This=new TBureauOperationStatusFacadeTalkClass();
    
    private TBureauOperationStatusFacadeTalkClass() {}
  }
}

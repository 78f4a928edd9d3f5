/*
 * Keeps one shared handler that owns three COM facade objects, for basic, operation and
 * operation-status calls. Callers reach it through GetInstance and call InitTalk before using a
 * facade property. When a call fails with an EOleException, the caller can pass it to
 * HandleComException, which logs it and rebuilds all three facades. The facade properties return
 * only the current fields and create nothing themselves.
 */
namespace BureauServerTalkUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using BureauServerNetToComAPI;
  using CYVEVIAMessagesUnit;
  using NJServerConnectionStrings.Units;
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

  /// <remarks>
  ///  Each Facade represents a group of methods that is contained inside a common
  ///  namespace, that is, The [BureauServer] namespace contains a group of methods
  ///  that are common to the Bureau server business.
  /// </remarks>
  [TUnitName("BureauServerTalkUnit")]
  public partial class TBureauFacadeHandler {
    /// <summary>
    /// The shared handler returned by GetInstance; it stays null until the first call.
    /// </summary>
    internal static TBureauFacadeHandler FInstance;

    internal IBureauBasicFacade FBasicFacade;

    internal IBureauOperationFacade FOperationFacade;

    internal IBureauOperationStatusFacade FOperationStatusFacade;

    /// <summary>
    /// Rebuilds all three facades together when ForceRestart is set or any one is null, so a partly
    /// filled set is never kept. Any creation failure is replaced by an exception built from the
    /// bureau error format string. Otherwise the result is true only when all three fields are
    /// non-null.
    /// </summary>
    public bool InitTalk([DefaultParameterValue(false)]bool ForceRestart)
    {
      bool Result;
      try {
        if ( ForceRestart || ( FBasicFacade==null ) || ( FOperationFacade==null ) || ( FOperationStatusFacade==null ) ) {
          FBasicFacade=new BureauBasicFacadeClass();
          FOperationFacade=new BureauOperationFacadeClass();
          FOperationStatusFacade=new BureauOperationStatusFacadeClass();
        }
      }
      catch ( Exception ) {
        throw new Exception(SysUtils.Format(NJServerConnectionStrings.InitBureauErrorStr, new object[] {NJServerConnectionStrings.NJBureauComServerStr}));
      }
      finally {
        Result= !( FBasicFacade==null || FOperationFacade==null || FOperationStatusFacade==null );
      }
      return Result;
    }

    public bool HandleComException(Exception E)
    {
      // Only EOleException is handled: it logs an error with code 10999 and forces the facades to
      // be recreated. Any other exception returns false and is left to the caller.
      bool Result= E is EOleException;
      if ( Result ) {
        TMEPMessages.ErrMsg(TErrMsgKind.emError, 10999, SysUtils.Format(NJServerConnectionStrings.ReinitBureauInfoStr, new object[] {NJServerConnectionStrings.NJBureauDBStr, E.Message}), "", "");
        InitTalk(true);
      }
      return Result;
    }

    [Browsable(false)]
    public IBureauBasicFacade BasicFacade { 
      get { return FBasicFacade;}}

    [Browsable(false)]
    public IBureauOperationFacade OperationFacade { 
      get { return FOperationFacade;}}

    [Browsable(false)]
    public IBureauOperationStatusFacade OperationStatusFacade { 
      get { return FOperationStatusFacade;}}

    /// <summary>
    /// Lazily creates the shared handler on the first call and returns that same instance on every
    /// later call.
    /// </summary>
    public static TBureauFacadeHandler GetInstance(TBureauFacadeHandlerClass Self = null)
    {
      TBureauFacadeHandler Result;
      try {
        if ( FInstance==null )
          FInstance=new TBureauFacadeHandler();
      }
      finally {
        Result=FInstance;
      }
      return Result;
    }

    public TBureauFacadeHandler()
    {
    }
  }

  /// <summary>
  /// Holds the single instance This that callers pass to GetInstance; the private constructor
  /// allows no other instance.
  /// </summary>
  public class TBureauFacadeHandlerClass {
    public static readonly TBureauFacadeHandlerClass This=new TBureauFacadeHandlerClass();
    
    private TBureauFacadeHandlerClass() {}
  }
}

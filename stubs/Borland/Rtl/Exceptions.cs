// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): ExceptionHelper (the class helper that
// gives System.Exception Delphi's constructors CreateFmt, CreateRes... and HelpContext) and the RTL's exception
// classes. Exception itself is System.Exception.
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
  public static class ExceptionHelper
  {
    static readonly ConditionalWeakTable<Exception, object> helpContexts = new ConditionalWeakTable<Exception, object>();

    /// <summary>Creates an exception of the class that the class reference stands for, with the message.</summary>
    public static Exception Create(Type cls, string msg)
    {
      if (cls == null || !typeof(Exception).IsAssignableFrom(cls)) cls = typeof(Exception);
      try { return (Exception)Activator.CreateInstance(cls, msg); }
      catch (MissingMethodException)
      {
        var e = (Exception)Activator.CreateInstance(cls, true);
        typeof(Exception).GetField("_message", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(e, msg);
        return e;
      }
    }
    public static Exception Create(TClass cls, string msg) => Create(cls?.InstanceType, msg);
    public static Exception CreateFmt(TClass cls, string msg, params object[] args) => Create(cls, Units.SysUtils.Format(msg, args));
    public static Exception CreateFmt(Type cls, string msg, params object[] args) => Create(cls, Units.SysUtils.Format(msg, args));
    public static Exception CreateRes(TClass cls, string msg) => Create(cls, msg);
    public static Exception CreateResFmt(TClass cls, string msg, params object[] args) => CreateFmt(cls, msg, args);
    public static Exception CreateHelp(TClass cls, string msg, int helpContext) => SetHelp(Create(cls, msg), helpContext);
    public static Exception CreateFmtHelp(TClass cls, string msg, object[] args, int helpContext) => SetHelp(CreateFmt(cls, msg, args), helpContext);
    static Exception SetHelp(Exception e, int ctx) { helpContexts.Remove(e); helpContexts.Add(e, ctx); return e; }
    public static int get_HelpContext(Exception e) => e != null && helpContexts.TryGetValue(e, out var c) ? (int)c : 0;
    public static void set_HelpContext(Exception e, int ctx) => SetHelp(e, ctx);
  }

  public class EAbort : Exception { public EAbort() : this("Operation aborted") { } public EAbort(string msg) : base(msg) { } }
  public class EConvertError : Exception { public EConvertError(string msg) : base(msg) { } }
  public class EAssertionFailed : Exception { public EAssertionFailed(string msg) : base(msg) { } }
  public class EInOutError : Exception { public int ErrorCode; public EInOutError(string msg) : base(msg) { } }
  public class EOSError : Exception { public int ErrorCode; public EOSError(string msg) : base(msg) { } }
  public class EVariantError : Exception { public EVariantError(string msg) : base(msg) { } }
  public class EOleError : Exception { public EOleError(string msg) : base(msg) { } }
  public class EOleSysError : EOleError { public int ErrorCode; public EOleSysError(string msg) : base(msg) { } }
  public class EOleException : EOleSysError { public string Source = "", HelpFile = ""; public EOleException(string msg) : base(msg) { } }
}

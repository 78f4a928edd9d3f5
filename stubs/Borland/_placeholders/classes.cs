// placeholder, replaced at merge: the least of the core and vcl helpers' names that stubs/Borland/Classes needs to compile.
using System;
namespace Borland.Delphi
{
  public class TClass { public RuntimeTypeHandle FInstanceTypeHandle; public Type InstanceType => Type.GetTypeFromHandle(FInstanceTypeHandle); }
  public class __na21253d601aa31a4612b438b : TClass { }
}
namespace Borland.Vcl
{
  public class EConvertError : Exception { public EConvertError(string Msg) : base(Msg) { } }
  public interface IDesignerNotify { }
}

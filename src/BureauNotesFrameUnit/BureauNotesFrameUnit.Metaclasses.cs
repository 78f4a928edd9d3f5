// BureauNotesFrameUnit: the class reference (metaclass) of TOperationAdministrator under the name its methods use.
namespace BureauNotesFrameUnit {
  public class MetaTOperationAdministrator : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTOperationAdministrator() { FInstanceTypeHandle = typeof(TOperationAdministrator).TypeHandle; } }
}

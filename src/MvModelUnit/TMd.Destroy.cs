// MvModelUnit: TMd's Destroy, which the model classes of 001 override (a Delphi destructor); it disposes the model.
namespace MvModelUnit
{
  partial class TMd { public virtual void Destroy() => Dispose(); }
}

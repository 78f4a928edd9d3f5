// 001: whether a text model holds no text, as the APTA printout asks before printing a justification.
namespace MvModelUnit
{
  partial class TStrMd
  {
    public bool IsEmpty => string.IsNullOrEmpty(Value);
  }
}

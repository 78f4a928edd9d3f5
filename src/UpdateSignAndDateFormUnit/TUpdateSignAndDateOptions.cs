// UpdateSignAndDateFormUnit (001): Init, which the template chooser calls on the options before it shows them: every
// choice off and the signature and date empty (fresh 101-byte buffers).
namespace UpdateSignAndDateFormUnit
{
  partial struct TUpdateSignAndDateOptions
  {
    public void Init() { this = default(TUpdateSignAndDateOptions); __Initialize__(); }
  }
}

// AuditMvViewUnit (001): TViewGui's fields behind its GuiType and AnyAuditFormMd (a frame class paired with a form-model class).
namespace AuditMvViewUnit
{
  partial class TViewGui { internal Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 FGuiType; internal AuditFormMdUnit.TAuditFormMd.gb FAnyAuditFormMd; }
}

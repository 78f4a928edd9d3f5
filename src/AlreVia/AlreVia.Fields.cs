// 040_AlreVia: the fields of the report objects, frames and designed-report controls that the first commit's
// code reads and writes but whose declaring halves it lacks (types from the constructors and properties).
using Borland.Vcl;
using ReportTypesUnit;

namespace AlreVia
{
  partial class TCyveviaReport { internal FenvoNix.TCyveviaReportFrame FFrame; }
  partial class TRowObj { internal SelvoLia.TCyveviaRowFrame FFrame; }
  partial class TPrnNewRowObj { internal SelvoLia.TCyveviaRowFrame FFrame; internal TRowSpacing FRowSpacing; internal int FSpacePt; protected internal bool Disposed_; }
  partial class TPrnTextObj
  {
    internal string FText, FFont; public string FUnformatedValueStr; /* public: the shell's (073) Excel export reads it */ internal double FXPos, FTextWidth; internal TTabAlignment FTabAlignment;
    internal bool FFromFld, FEmpty; internal VelriVo.TCyveviaFrame FFrame; public TTextObjType FTextObjType; protected internal bool Disposed_;
  }
  partial class TPrnPageNoObj { internal string FFormat; }
  partial class TPrnFieldObj
  {
    internal IxreVo.ICyveviaAddress FAddress; internal double FXPos, FTextWidth; internal string FFont; internal TTabAlignment FTabAlignment;
    internal FormatListUnit.TFormatFieldData FFormatData; internal bool FTreatAsLabel; internal VelriVo.TCyveviaFrame FFrame; protected internal bool Disposed_;
  }
  partial class TPrnExprObj
  {
    internal MideRex.TCyveviaReportExprEval FExpr; internal double FXPos, FTextWidth; internal string FFont; internal TTabAlignment FTabAlignment;
    internal FormatListUnit.TFormatFieldData FFormatData; internal VelriVo.TCyveviaFrame FFrame; protected internal bool Disposed_;
  }
}
namespace VelriVo
{
  partial class TCyveviaFrame
  {
    internal bool FBorder3D, FRoundEdge; internal int FWidth3D, FBorderWidth, FGrayBackground, FRes;
    internal FrameTypesUnit.TBorderSet FBorders; internal TNotifyEvent FOnChange;
  }
}
namespace FenvoNix
{
  partial class TCyveviaReportFrame
  {
    internal bool FBorder3D, FRoundEdge; internal int FWidth3D, FBorderWidth, FRes;
    internal TBorderOnReportSet FBorders; internal TNotifyEvent FOnChange;
  }
}
namespace SelvoLia
{
  partial class TCyveviaRowFrame { internal TList FCellList; internal TNotifyEvent FOnChange; protected internal bool Disposed_; }
}

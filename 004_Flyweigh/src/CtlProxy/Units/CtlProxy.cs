/*
 * Compares two panel controls by alignment, then by original top, then by original left; it also
 * holds static type references.
 */
namespace CtlProxy.Units {
  
  public sealed class CtlProxy {
    static CtlProxy() {
      Initialize();
    }
    
    internal static int ComparePanel(
      object Item1,object Item2
    ) {
      CtlPanelUnit.TPanelCtrl PanelCtrl1 = Item1 as CtlPanelUnit.TPanelCtrl;
      CtlPanelUnit.TPanelCtrl PanelCtrl2 = Item2 as CtlPanelUnit.TPanelCtrl;
      int Result;
      // When the alignments differ, they alone decide: Item1 at alTop yields 1, and any other
      // alignment yields -1.
      if (PanelCtrl1.Align != PanelCtrl2.Align) {
        Result = (PanelCtrl1.Align == Borland.Vcl.TAlign.alTop) ? 1 : (-1);
      } else {
        // With the same alignment, the top difference decides, e.g. tops 10 and 30 give -20; equal
        // tops fall through to left.
        Result = PanelCtrl1.OriginalTop - PanelCtrl2.OriginalTop;
        if (Result == 0) {
          Result = PanelCtrl1.OriginalLeft - PanelCtrl2.OriginalLeft;
        }
      }
      return Result;
    }
    
    public static void Initialize() {
    }
    #region CtlProxy-inner
    private static class TypeHolder {
      private static TVIFColor
        TVIFColor;
      
      private static TModalPanelButtons
        TModalPanelButtons;
      
      private static TFormProxy
        TFormProxy;
    }
    #endregion
  }
}

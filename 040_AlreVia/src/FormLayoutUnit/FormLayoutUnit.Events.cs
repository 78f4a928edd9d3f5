/*
 * Declares the delegate types for hooks around form layout. Some are render hooks that run before
 * and after a page layout or a single layer and draw on a canvas at a given resolution. Others are
 * query hooks that return text, page margins, orientation or a per-layer bool. There are also a
 * drawing hook for a layer field and a hook that receives a form layout once it has loaded.
 */
namespace FormLayoutUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using PageLayoutUnit;
    using PageLayoutUnit.Units;
    using PageLayerUnit;
    using PageLayerUnit.Units;
    using IxreVo;
    using IxreVo.Units;
    using FormatListUnit;
    using FormatListUnit.Units;
    using DataProviderInterfaceUnit;
    using DataProviderInterfaceUnit.Units;
    using ReportTypesUnit;
    using ReportTypesUnit.Units;
    #region Types

    /// <summary>
    /// Field is typed as object, so a handler must cast it to the field type it expects.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate void TDrawLayerFieldEvent(object Field, TPageLayer PageLayer, TCanvas Canvas, int Dpi, string Text, int AddToTop);

    /// <summary>
    /// The handler receives the function name, an address, a format and the data provider, and
    /// returns the resulting text as a string.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate string TGetExtFuncDataEvent(string FunctionName, ICyveviaAddress CyveviaAddress, TFormatString Format, IDataProvider DataProvider);

    /// <summary>
    /// Default is passed in so a handler has a value to return when it has none of its own.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate string TGetFieldLayerDataEvent(string Form, int Page, string Data, string Default);

    /// <summary>
    /// The margins the layout would use otherwise arrive as Default, so a handler with nothing to
    /// change can return that value.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate TPageMarginsMM TGetPageMarginsEvent(TPageLayout PageLayout, TPageMarginsMM Default);

    /// <summary>
    /// Follows the same pattern as the margins hook, with Default carrying the orientation that
    /// would apply without the handler.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate TPrinterOrientation TGetPageOrientationEvent(TPageLayout PageLayout, TPrinterOrientation Default);

    [TUnitName("FormLayoutUnit")]
    public delegate bool TIsLayerRendableEvent(TPageLayer PageLayer);

    [TUnitName("FormLayoutUnit")]
    public delegate void TPostLoadFormEvent(TFormLayout FormLayout);

    /// <summary>
    /// The pre and post layer hooks share the same parameters: the layer, the target canvas, and
    /// the canvas resolution in dots per inch.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate void TPostRenderLayerEvent(TPageLayer PageLayer, TCanvas Canvas, int Dpi);

    [TUnitName("FormLayoutUnit")]
    public delegate void TPostRenderPageLayoutEvent(TPageLayout PageLayout, TCanvas Canvas, int Dpi);

    /// <summary>
    /// This hook has the same parameter list as TPostRenderLayerEvent above, so the two delegate
    /// types differ only by name.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate void TPreRenderLayerEvent(TPageLayer PageLayer, TCanvas Canvas, int Dpi);

    /// <summary>
    /// Mirrors TPostRenderPageLayoutEvent, with the page layout, the canvas and dots per inch.
    /// </summary>
    [TUnitName("FormLayoutUnit")]
    public delegate void TPreRenderPageLayoutEvent(TPageLayout PageLayout, TCanvas Canvas, int Dpi);
    #endregion // Types
}

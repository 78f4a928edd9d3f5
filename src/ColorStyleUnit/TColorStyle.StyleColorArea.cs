// ColorStyleUnit (001): the colour area that the print dialog names when it asks for the endless grid's active colours
// (the colour methods take it as their untyped Self and do not read it).
namespace ColorStyleUnit { partial class TColorStyle { public enum EStyleColorArea { FormAndGridSurface } } }

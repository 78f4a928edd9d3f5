// TopPanelFrameUnit (001): the top panel frame's class reference (hb.boh) under the name the summary planning model passes as Self.
namespace TopPanelFrameUnit
{
  partial class TTopPanel_Frame { public static hb ScopeSelector => hb.boh; }
}

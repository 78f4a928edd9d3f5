// WPProVar: the page-position streaming and the copy tags (CyveviaObjectsChanges.linkvalue) that the first commit's logo and
// title name and do not declare.
namespace WPProVar
{
    internal class TPagePosStreaming
    {
        public static void Write(Borland.Vcl.TStream S, TPagePos PagePos) { byte b = (byte)PagePos; S.WriteBuffer(b, 1); }
        public static TPagePos Read(Borland.Vcl.TStream S) { byte b = 0; S.ReadBuffer(ref b, 1); return (TPagePos)b; }
    }
    partial class TCyveviaTextLogo { public static class CyveviaObjectsChanges { public const TCreateFromObjectTag linkvalue = TCreateFromObjectTag.Default; } }
    partial class TCyveviaTitle { public static class CyveviaObjectsChanges { public const TCreateFromObjectTag linkvalue = TCreateFromObjectTag.Default; } }
}

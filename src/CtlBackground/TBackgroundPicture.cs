// CtlBackground's background picture of a form page: holds a picture and draws it into an area in the
// placement TFormProxy asks for (tiled, stretched, centred or in a corner).
using Borland.Vcl;
namespace CtlBackground
{
  public partial class TBackgroundPicture
  {
    public TPicture Picture = new TPicture();
    public TBackgroundPicture(object AOwner) { }
    public void Free() { Picture.Free(); }
    public void DrawPicture(TCanvas Canvas, int X, int Y, int Width, int Height, TBackGroundImageStyle Style)
    {
      TGraphic G = Picture.Graphic;
      if (G == null || G.Width <= 0 || G.Height <= 0) return;
      int w = G.Width, h = G.Height;
      switch (Style)
      {
        case TBackGroundImageStyle.bsTile:
          for (int top = Y; top < Y + Height; top += h)
            for (int left = X; left < X + Width; left += w) Canvas.Draw(left, top, G);
          break;
        case TBackGroundImageStyle.bsStretch: Canvas.StretchDraw(new TRect(X, Y, X + Width, Y + Height), G); break;
        case TBackGroundImageStyle.bsCenter: Canvas.Draw(X + (Width - w) / 2, Y + (Height - h) / 2, G); break;
        case TBackGroundImageStyle.bsLeftTop: Canvas.Draw(X, Y, G); break;
        case TBackGroundImageStyle.bsRightTop: Canvas.Draw(X + Width - w, Y, G); break;
        case TBackGroundImageStyle.bsLeftBottom: Canvas.Draw(X, Y + Height - h, G); break;
        default: Canvas.Draw(X + Width - w, Y + Height - h, G); break;
      }
    }
  }
}

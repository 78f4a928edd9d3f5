/*
 * Represents a picture placed at a horizontal position in a report row. The constructor copies the
 * given picture into an owned TPicture, which Dispose frees. Play hands the picture to the
 * report's DrawPicture. Draw stretches it into a rectangle placed from the report margins and the
 * parent row's saved Y position. SortValue returns the X position, so the sorted row list orders
 * pictures from left to right, and TRowObj.Add lets the picture's Height raise the row's ascent.
 */
using System;

namespace AlreVia
{
    [global::Borland.Delphi.TUnitName("AlreVia")]
    public class TPrnPictureObj : global::AlreVia.TPrnObj, global::System.IDisposable
    {
        /// <summary>
        /// An owned copy made with Assign in the constructor, so the caller's picture can change or
        /// be freed without affecting this item.
        /// </summary>
        internal global::Borland.Vcl.TPicture FPicture;
        /// <summary>
        /// Held in metric units. Draw converts it with MetricsToPixels, and it is also the sort
        /// key.
        /// </summary>
        internal double FXPos;
        /// <summary>
        /// Width and Height are added directly to pixel coordinates in Draw. TRowObj.Add also uses
        /// Height as a minimum for the row's ascent.
        /// </summary>
        internal int FWidth;
        internal int FHeight;
        protected internal bool Disposed_;

        public TPrnPictureObj(global::AlreVia.TCyveviaReport aCyveviaReport, global::Borland.Vcl.TPicture Picture, [global::Borland.Delphi.Extended] double XPos, int Width, int Height) : base(aCyveviaReport, false)
        {
            FPicture = new global::Borland.Vcl.TPicture();
            FPicture.Assign(Picture);
            FXPos = XPos;
            FWidth = Width;
            FHeight = Height;
            // Marks the picture for the under-watermark drawing pass of TRowObj.Draw.
            FPrintUnderWatermark = true;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls free the picture only once.
        /// </summary>
        public virtual void Dispose()
        {
            if(!(Disposed_))
            {
                FPicture.Free();
                Disposed_ = true;
            }
        }

        public override void Play(global::AlreVia.TCyveviaReport Page)
        {
            Page.DrawPicture(FPicture, FXPos, FWidth, FHeight);
        }

        /// <summary>
        /// Example: with a left margin offset of 50 px, FXPos converting to 100 px and FWidth 200,
        /// Left is 150 and Right is 349. The top edge is the top margin offset plus
        /// ParentRow.SavedYPos, so ParentRow must have been set beforehand.
        /// </summary>
        public override void Draw(global::Borland.Vcl.TCanvas aCanvas, ushort aPage, ushort aMaxPage, int ExtAndAscent, int Descent, int MaxTopFrameHeight, int MaxBottomFrameHeight)
        {
            int Left = FCyveviaReport.AddToLeftMargin() + FCyveviaReport.MetricsToPixels(FXPos);
            global::Borland.Vcl.TRect ARect = global::Borland.Vcl.Units.Types.Rect(Left, FCyveviaReport.AddToTopMargin() + ParentRow.SavedYPos, Left + FWidth - 1, FCyveviaReport.AddToTopMargin() + ParentRow.SavedYPos + FHeight);
            aCanvas.StretchDraw(ARect, FPicture.Graphic);
        }

        [return: global::Borland.Delphi.Extended]
        public override double SortValue()
        {
            return FXPos;
        }

        [global::Borland.Delphi.Extended]
        [global::System.ComponentModel.Browsable(false)]
        public double XPos
        {
            [return: global::Borland.Delphi.Extended]
            get
            {
                return FXPos;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Width
        {
            get
            {
                return FWidth;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public int Height
        {
            get
            {
                return FHeight;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::Borland.Vcl.TPicture Picture
        {
            get
            {
                return FPicture;
            }
        }
    }
}

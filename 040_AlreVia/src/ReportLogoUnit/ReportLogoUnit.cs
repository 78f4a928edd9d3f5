/*
 * Loads one bitmap logo and draws it onto a canvas at a size measured in 300-dpi units. The
 * settings that say where the file is and how to size it are static fields on TReportLogo, shared
 * by every instance. LoadFile builds path\name.extension and, if that file exists, creates a
 * TReportLogoBMPFile, which reads the bitmap and takes its dpi from a static default. The size
 * getters in TReportLogoFile convert pixel dimensions to 300 dpi and, depending on UserHeightType,
 * rescale them to the user height while keeping the aspect ratio. Draw converts that size back to
 * the target dpi and stretches the bitmap into the resulting rectangle. The static settings must
 * therefore be set before LoadFile and before any sizing or drawing.
 */
using Borland.Delphi.Units;
using ReportCommonUnit;
using ReportTypesUnit;

namespace ReportLogoUnit
{
    [Borland.Delphi.TUnitName("ReportLogoUnit")]
    public partial class TReportLogo : System.IDisposable
    {
        /// <summary>
        /// Shared by all instances. The sizing code in TReportLogoFile reads UserHeightType and
        /// UserHeight300Dpi through the static properties, so changing them alters the size of
        /// every loaded logo.
        /// </summary>
        internal static string FFilePath;
        internal static string FFileName;
        internal static int FYOffset300Dpi;
        internal static int FUserHeight300Dpi;
        internal static TLogoHeightType FUserHeightType;
        internal static ReportTypesUnit.TPagePart FPagePart;
        internal static ReportTypesUnit.TTabAlignment FAlignment;
        /// <summary>
        /// Stays null until LoadFile finds and loads a file. While it is null, every size getter
        /// returns 0 and Draw does nothing.
        /// </summary>
        internal TReportLogoFile FLogoFile;
        protected internal bool Disposed_;
        internal int GetOriginalWidth()
        {
            int result = 0;
            if (FLogoFile != null)
            {
                result = FLogoFile.Width;
            }

            return result;
        }

        internal int GetOriginalHeight()
        {
            int result = 0;
            if (FLogoFile != null)
            {
                result = FLogoFile.Height;
            }

            return result;
        }

        internal int GetOriginalDpi()
        {
            int result = 0;
            if (FLogoFile != null)
            {
                result = FLogoFile.Dpi;
            }

            return result;
        }

        internal int GetWidth300Dpi()
        {
            int result = 0;
            if (FLogoFile != null)
            {
                result = FLogoFile.GetWidth300Dpi();
            }

            return result;
        }

        internal int GetHeight300Dpi()
        {
            int result = 0;
            if (FLogoFile != null)
            {
                result = FLogoFile.GetHeight300Dpi();
            }

            return result;
        }

        public TReportLogo()
        {
            FLogoFile = null;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(FLogoFile);
                Disposed_ = true;
            }
        }

        /// <summary>
        /// If no file exists at the built path, FLogoFile is left unchanged. If loading throws, the
        /// partly built file object is freed and set to null, so the error is swallowed and the
        /// logo is simply absent.
        /// </summary>
        public void LoadFile()
        {
            try
            {
                // Path layout example: FilePath "logos" and FileName "top" give "logos\top."
                // followed by the BMP class's Extension.
                if (Borland.Vcl.Units.SysUtils.FileExists(
                    FFilePath
                    + "\\"
                    + FFileName
                    + "."
                    + ReportLogoUnit.TReportLogoBMPFile.Extension))
                {
                    FLogoFile = new ReportLogoUnit.TReportLogoBMPFile();
                    FLogoFile.LoadFile(
                        FFilePath
                        + "\\"
                        + FFileName
                        + "."
                        + ReportLogoUnit.TReportLogoBMPFile.Extension);
                }
            }
            catch (System.Exception)
            {
                Borland.Delphi.TObjectHelper.Free(FLogoFile);
                FLogoFile = null;
            }
        }

        /// <summary>
        /// X and Y give the top-left corner in device pixels, and Dpi is the resolution of the
        /// target canvas.
        /// </summary>
        public void Draw(Borland.Vcl.TCanvas Canvas, int X, int Y, int Dpi)
        {
            if (FLogoFile != null)
            {
                FLogoFile.Draw(Canvas, X, Y, Dpi);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int OriginalWidth
        {
            get
            {
                return GetOriginalWidth();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int OriginalHeight
        {
            get
            {
                return GetOriginalHeight();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int OriginalDpi
        {
            get
            {
                return GetOriginalDpi();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Width300Dpi
        {
            get
            {
                return GetWidth300Dpi();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Height300Dpi
        {
            get
            {
                return GetHeight300Dpi();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static string FilePath
        {
            get
            {
                return FFilePath;
            }

            set
            {
                FFilePath = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static string FileName
        {
            get
            {
                return FFileName;
            }

            set
            {
                FFileName = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static int YOffset300Dpi
        {
            get
            {
                return FYOffset300Dpi;
            }

            set
            {
                FYOffset300Dpi = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static int UserHeight300Dpi
        {
            get
            {
                return FUserHeight300Dpi;
            }

            set
            {
                FUserHeight300Dpi = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static TLogoHeightType UserHeightType
        {
            get
            {
                ReportLogoUnit.TLogoHeightType result = FUserHeightType;
                return result;
            }

            set
            {
                FUserHeightType = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static ReportTypesUnit.TPagePart PagePart
        {
            get
            {
                return FPagePart;
            }

            set
            {
                FPagePart = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static ReportTypesUnit.TTabAlignment Alignment
        {
            get
            {
                return FAlignment;
            }

            set
            {
                FAlignment = value;
            }
        }

        static TReportLogo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportLogoUnit.Units.ReportLogoUnit).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("ReportLogoUnit")]
    public abstract partial class TReportLogoFile
    {
        /// <summary>
        /// Pixel size and dpi, filled in by a subclass's LoadFile. While FDpi is 0, both 300-dpi
        /// getters return 0.
        /// </summary>
        internal int FWidth;
        internal int FHeight;
        internal int FDpi;
        public abstract void LoadFile(string FilePath);

        public abstract void Draw(Borland.Vcl.TCanvas Canvas, int X, int Y, int Dpi);

        /// <summary>
        /// Example: a 600x300 pixel image at 150 dpi is 1200x600 at 300 dpi. With lhtExact and a
        /// user height of 300, the width becomes round(300 / 600 * 1200) = 600. With lhtMaximum and
        /// a user height of 900, the height 600 does not exceed it, so the width stays 1200. Any
        /// other height type leaves the width unscaled.
        /// </summary>
        internal int GetWidth300Dpi()
        {
            int width = 0;
            if (FDpi > 0)
            {
                // FWidth * 300 is integer arithmetic in an unchecked context, so dimensions above
                // about 7.1 million pixels wrap silently.
                width = unchecked((int)System.Math.Round(unchecked((FWidth * 300) / (double)FDpi)));
                int height = unchecked((int)System.Math.Round(unchecked((FHeight * 300) / (double)FDpi)));
                // && binds tighter than ||, so the test reads Exact OR (Maximum AND height > user
                // height).
                if (ReportLogoUnit.TReportLogo.UserHeightType == ReportLogoUnit.TLogoHeightType.lhtExact
                    || ReportLogoUnit.TReportLogo.UserHeightType
                    == ReportLogoUnit.TLogoHeightType.lhtMaximum
                    && height > ReportLogoUnit.TReportLogo.UserHeight300Dpi)
                {
                    width = unchecked(
                        (int)
                        System.Math.Round(unchecked(ReportLogoUnit.TReportLogo.UserHeight300Dpi / (double)height * width)));
                }
            }

            return width;
        }

        /// <summary>
        /// Uses the same rule as GetWidth300Dpi. lhtExact always returns the user height, and
        /// lhtMaximum caps the height at the user height. With the 600x300 pixel, 150-dpi example,
        /// the result is 600 unscaled, or 300 under lhtExact with a user height of 300.
        /// </summary>
        internal int GetHeight300Dpi()
        {
            int height = 0;
            if (FDpi > 0)
            {
                height = unchecked((int)System.Math.Round(unchecked((FHeight * 300) / (double)FDpi)));
                if (ReportLogoUnit.TReportLogo.UserHeightType == ReportLogoUnit.TLogoHeightType.lhtExact
                    || ReportLogoUnit.TReportLogo.UserHeightType == ReportLogoUnit.TLogoHeightType.lhtMaximum
                    && height > ReportLogoUnit.TReportLogo.UserHeight300Dpi)
                {
                    height = ReportLogoUnit.TReportLogo.UserHeight300Dpi;
                }
            }

            return height;
        }

        [System.ComponentModel.Browsable(false)]
        public int Width
        {
            get
            {
                return FWidth;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Height
        {
            get
            {
                return FHeight;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Dpi
        {
            get
            {
                return FDpi;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Width300Dpi
        {
            get
            {
                return GetWidth300Dpi();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Height300Dpi
        {
            get
            {
                return GetHeight300Dpi();
            }
        }

        static TReportLogoFile()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportLogoUnit.Units.ReportLogoUnit).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitName("ReportLogoUnit")]
    public partial class TReportLogoBMPFile : ReportLogoUnit.TReportLogoFile, System.IDisposable
    {
        internal static string FExtension;
        /// <summary>
        /// LoadFile assigns this dpi to every loaded bitmap. If it is 0, all 300-dpi sizes come out
        /// as 0.
        /// </summary>
        internal static int FDefaultDpi;
        internal Borland.Vcl.TImage FImage;
        protected internal bool Disposed_;
        public TReportLogoBMPFile()
        {
            FImage = null;
        }

        /// <summary>
        /// Frees only the image. The owning TReportLogo frees this object in its own Dispose.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FImage != null)
                {
                    FImage.Free();
                }

                Disposed_ = true;
            }
        }

        /// <summary>
        /// The stream is freed in finally, whether or not the bitmap loads. A loading exception
        /// propagates after that and is caught by TReportLogo.LoadFile, and the size fields are set
        /// only after a successful load.
        /// </summary>
        public override void LoadFile(string FilePath)
        {
            Borland.Vcl.TFileStream stream = new Borland.Vcl.TFileStream(FilePath, 0);
            try
            {
                FImage = new Borland.Vcl.TImage(null);
                FImage.Picture.Bitmap.LoadFromStream(stream);
            }
            finally
            {
                stream.Free();
            }

            FWidth = FImage.Picture.Width;
            FHeight = FImage.Picture.Height;
            FDpi = FDefaultDpi;
        }

        /// <summary>
        /// Converts the 300-dpi size to target pixels. Example: a width of 600 at Dpi 96 gives 600
        /// * 96 / 300 = 192, so Right = X + 192. StretchDraw then scales the bitmap to fill the
        /// rectangle.
        /// </summary>
        public override void Draw(Borland.Vcl.TCanvas Canvas, int X, int Y, int Dpi)
        {
            Borland.Vcl.TRect rect;
            rect.Left = X;
            rect.Top = Y;
            rect.Right = unchecked(
                (int)System.Math.Round(X + unchecked((GetWidth300Dpi() * Dpi) / 300d)));
            rect.Bottom = unchecked(
                (int)System.Math.Round(Y + unchecked((GetHeight300Dpi() * Dpi) / 300d)));
            Canvas.StretchDraw(rect, FImage.Picture.Bitmap);
        }

        [System.ComponentModel.Browsable(false)]
        public static string Extension
        {
            get
            {
                return FExtension;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public static int DefaultDpi
        {
            get
            {
                return FDefaultDpi;
            }

            set
            {
                FDefaultDpi = value;
            }
        }

        /// <summary>
        /// Like the other static constructors in this unit, this forces the unit's class
        /// initializer to run first.
        /// </summary>
        static TReportLogoBMPFile()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportLogoUnit.Units.ReportLogoUnit).TypeHandle);
        }
    }
}

/*
 * Resizes VCL bitmaps, glyphs, image lists and metafile pictures by passing them through
 * System.Drawing. Each scaler saves the VCL bitmap to a stream and loads it as a GDI+ Bitmap, and
 * can make the colour of its bottom-left pixel transparent. It then paints the image with
 * high-quality interpolation onto a canvas prefilled with a background colour and loads the PNG
 * result back into a VCL bitmap. The WMF helpers stretch-draw a metafile onto a square TBitmap for
 * a button, image or stream. The RichEdit helpers set one font size across all the text and park
 * RTF in a stream for a later reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ScaleUtilsUnit.Units;

namespace ScaleUtilsUnit
{
	[TUnitName("ScaleUtilsUnit")]
	public partial class TScaleUtils
	{
		
		
		/// <summary>
		/// Scales Glyph in place to a square whose side is the glyph's width, adjusted from 96 DPI
		/// to the screen DPI and capped at MaxSize; the glyph's height plays no part in the size.
		/// </summary>
		internal static void ScaleGlyph(TBitmap Glyph, int MaxSize, TColor BackgroundColor, bool UseAutoTransparent)
		{
			// Example: a 16-pixel-wide glyph at 144 DPI gives round(16 * 144 / 96) = 24, and with
			// MaxSize 20 the Min below brings it down to 20.
			int NewWidth = (int) System.Math.Round(Glyph.Width * Forms.Screen.PixelsPerInch / 96.0);
			NewWidth = Borland.Vcl.Units.Math.Min(NewWidth, MaxSize);
			System.Drawing.Graphics g = null;
			TMemoryStream TempStream = new TMemoryStream();
			Glyph.SaveToStream(TempStream);
			TempStream.Position = 0;
			Bitmap TempBitmap = new Bitmap(TempStream);
			if (UseAutoTransparent)
			{
				// The pixel at the left end of the bottom row sets the transparent colour; every
				// pixel of that colour then shows the background fill instead.
				System.Drawing.Color TransparentColor = TempBitmap.GetPixel(0, Glyph.Height - 1);
				TempBitmap.MakeTransparent(TransparentColor);
			}
			Bitmap newBitmap = new Bitmap(NewWidth, NewWidth);
			try
			{
				g = System.Drawing.Graphics.FromImage(newBitmap);
				// ColorToRGB turns system colour constants into plain RGB before the channels are
				// split out, so the fill matches the colour actually shown.
				System.Int32 backgroundColor = Borland.Vcl.Units.Graphics.ColorToRGB(BackgroundColor);
				System.Int32 BackgroundR = Borland.Vcl.Units.Windows.GetRValue((uint) backgroundColor);
                System.Int32 BackgroundG = Borland.Vcl.Units.Windows.GetGValue((uint) backgroundColor);
                System.Int32 BackgroundB = Borland.Vcl.Units.Windows.GetBValue((uint) backgroundColor);
				g.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(BackgroundR, BackgroundG, BackgroundB)), new Rectangle(0, 0, NewWidth, NewWidth));
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				// The image is drawn over an opaque fill, so the output has no transparency of its
				// own and transparent pixels end up in the background colour.
				g.DrawImage(TempBitmap, new Rectangle(0, 0, NewWidth, NewWidth));
				TempBitmap.Dispose();
				MemoryStream memStream = new MemoryStream();
				try
				{
					newBitmap.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
					memStream.Seek(0, SeekOrigin.Begin);
					Glyph.LoadFromStream(memStream);
				}
				finally
				{
					memStream.Dispose();
				}
			}
			finally
			{
				newBitmap.Dispose();
			}
		}
		
		/// <summary>
		/// Returns a new stream, rewound to 0, holding the rendered metafile; the caller owns and
		/// frees the stream, while the intermediate TBitmap is freed here.
		/// </summary>
		public static TMemoryStream ConvertWmfToBmpStream(string WMFFileName, int BmpSize)
		{
			TMemoryStream BmpStream = new TMemoryStream();
			TBitmap Bmp = ConvertWmfToBmp(WMFFileName, BmpSize);
			try
			{
				Bmp.SaveToStream(BmpStream);
				BmpStream.Position = 0;
			}
			finally
			{
				Bmp.Free();
			}
			return BmpStream;
		}
		
		/// <summary>
		/// Stretch-draws the metafile into a BmpSize by BmpSize bitmap; the metafile is freed in
		/// the finally block, and the returned bitmap belongs to the caller.
		/// </summary>
		public static TBitmap ConvertWmfToBmp(string WMFFileName, int BmpSize)
		{
			TBitmap Bmp;
			TMetafile Metafile = new TMetafile();
			Bmp = new TBitmap();
			try
			{
				Metafile.LoadFromFile(WMFFileName);
				Bmp.Height = BmpSize;
				Bmp.Width = BmpSize;
				Bmp.Canvas.StretchDraw(Borland.Vcl.Units.Types.Rect(0, 0, Bmp.Width - 1, Bmp.Height - 1), Metafile);
				return Bmp;
			}
			finally
			{
				Metafile.Free();
			}
		}
		
		public static void SetWmfIntoSpeedButton(string WMFFileName, TSpeedButton Button, int Size)
		{
			TBitmap TempBmp = ConvertWmfToBmp(WMFFileName, Size);
			Button.Glyph = TempBmp;
			TempBmp.Free();
		}
		
		public static void SetWmfIntoImage(string WMFFileName, TImage Image, int Size)
		{
			// A Size below 1 means fitting the image: for example, a 48 x 32 TImage gets a 32 x 32
			// bitmap.
			if (Size < 1)
				Size = Borland.Vcl.Units.Math.Min(Image.Width, Image.Height);
			TBitmap TempBmp = ConvertWmfToBmp(WMFFileName, Size);
			Image.Picture.Bitmap = TempBmp;
			TempBmp.Free();
		}
		
		[TMethod(4u)]
		public static TBitmap ScaleImage(TScaleUtils.he Self, TBitmap Bitmap, double ScaleRatio, bool ImageUseAutoTransparent, TColor BackgroundColor)
		{
			// Each side is rounded separately with Math.Round, which rounds halves to even: a 5 x
			// 3 bitmap at ratio 1.5 becomes 8 x 4 (7.5 to 8, 4.5 to 4).
			return ScaleImage(Self, Bitmap, (int) System.Math.Round(Bitmap.Width * ScaleRatio), (int) System.Math.Round(Bitmap.Height * ScaleRatio), ImageUseAutoTransparent, BackgroundColor);
		}
		
		/// <summary>
		/// Returns a new bitmap of exactly Width by Height, so the aspect ratio is whatever the
		/// caller passes; the source bitmap is not modified, and the caller must free the result.
		/// </summary>
		[TMethod(4u)]
		public static TBitmap ScaleImage(TScaleUtils.he Self, TBitmap Bitmap, int Width, int Height, bool UseAutoTransparent, TColor BackgroundColor)
		{
			int NewWidth = Width;
			int NewHeight = Height;
			TBitmap newBmp = new TBitmap();
			System.Drawing.Graphics g = null;
			TMemoryStream TempStream = new TMemoryStream();
			Bitmap.SaveToStream(TempStream);
			TempStream.Position = 0;
			Bitmap TempBitmap = new Bitmap(TempStream);
			if (UseAutoTransparent)
			{
				System.Drawing.Color TransparentColor = TempBitmap.GetPixel(0, Bitmap.Height - 1);
				TempBitmap.MakeTransparent(TransparentColor);
			}
			Bitmap newBitmap = new Bitmap(NewWidth, NewHeight);
			try
			{
				g = System.Drawing.Graphics.FromImage(newBitmap);
				System.Int32 backgroundColor = Borland.Vcl.Units.Graphics.ColorToRGB(BackgroundColor);
				System.Int32 BackgroundR = Borland.Vcl.Units.Windows.GetRValue((uint) backgroundColor);
                System.Int32 BackgroundG = Borland.Vcl.Units.Windows.GetGValue((uint) backgroundColor);
                System.Int32 BackgroundB = Borland.Vcl.Units.Windows.GetBValue((uint) backgroundColor);
				g.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(BackgroundR, BackgroundG, BackgroundB)), new Rectangle(0, 0, NewWidth, NewHeight));
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawImage(TempBitmap, new Rectangle(0, 0, NewWidth, NewHeight));
				TempBitmap.Dispose();
				MemoryStream memStream = new MemoryStream();
				try
				{
					newBitmap.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
					memStream.Seek(0, SeekOrigin.Begin);
					newBmp.LoadFromStream(memStream);
				}
				finally
				{
					memStream.Dispose();
				}
			}
			finally
			{
				newBitmap.Dispose();
			}
			return newBmp;
		}
		
		[TMethod(4u)]
		public static void ScaleImageAutoTransparent(TScaleUtils.he Self, TImage Image, bool ImageUseAutoTransparent)
		{
			// Rescales the picture in place, capped at the image height minus 4 and filled with
			// the parent's colour, so Parent must be set.
			ScaleGlyph(Image.Picture.Bitmap, Image.Height - 4, Image.Parent.Color, ImageUseAutoTransparent);
		}
		
		[TMethod(4u)]
		public static void ScaleImageAutoTransparent(TScaleUtils.he Self, TBitBtn Button, bool ImageUseAutoTransparent)
		{
			ScaleGlyph(Button.Glyph, Button.Height - 4, Button.Parent.Color, ImageUseAutoTransparent);
		}
		
		/// <summary>
		/// Repeats the ScaleGlyph steps inline, with two differences: transparency is applied every
		/// time, and the cap is the button's width minus 4 rather than its height.
		/// </summary>
		[TMethod(4u)]
		public static void ScaleImageAutoTransparent(TScaleUtils.he Self, TSpeedButton Button)
		{
			int NewWidth = (int) System.Math.Round(Button.Glyph.Width * Forms.Screen.PixelsPerInch / 96.0);
			NewWidth = Borland.Vcl.Units.Math.Min(NewWidth, Button.Width - 4);
			System.Drawing.Graphics g = null;
			TMemoryStream TempStream = new TMemoryStream();
			Button.Glyph.SaveToStream(TempStream);
			TempStream.Position = 0;
			Bitmap TempBitmap = new Bitmap(TempStream);
			System.Drawing.Color TransparentColor = TempBitmap.GetPixel(0, Button.Glyph.Height - 1);
			TempBitmap.MakeTransparent(TransparentColor);
			Bitmap newBitmap = new Bitmap(NewWidth, NewWidth);
			try
			{
				g = System.Drawing.Graphics.FromImage(newBitmap);
				TColor BackgroundColor = Button.Parent.Color;
				System.Int32 backgroundColor = Borland.Vcl.Units.Graphics.ColorToRGB(BackgroundColor);
				System.Int32 BackgroundR = Borland.Vcl.Units.Windows.GetRValue((uint) backgroundColor);
                System.Int32 BackgroundG = Borland.Vcl.Units.Windows.GetGValue((uint) backgroundColor);
                System.Int32 BackgroundB = Borland.Vcl.Units.Windows.GetBValue((uint) backgroundColor);
				g.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(BackgroundR, BackgroundG, BackgroundB)), new Rectangle(0, 0, NewWidth, NewWidth));
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				g.DrawImage(TempBitmap, new Rectangle(0, 0, NewWidth, NewWidth));
				TempBitmap.Dispose();
				MemoryStream memStream = new MemoryStream();
				try
				{
					newBitmap.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
					memStream.Seek(0, SeekOrigin.Begin);
					Button.Glyph.LoadFromStream(memStream);
				}
				finally
				{
					memStream.Dispose();
				}
			}
			finally
			{
				newBitmap.Dispose();
			}
		}
		
		/// <summary>
		/// Builds a new image list with no owner, which the caller must free; each image it can
		/// read is rescaled to the new cell size with auto-transparency off and the background
		/// colour filled in.
		/// </summary>
		[TMethod(4u)]
		public static TImageList ScaleImageList(TScaleUtils.he Self, TImageList ImageList, double ScaleRatio, int NoOfStateImages, TColor BackgroundColor)
		{
			TBitmap TempBitmap = new TBitmap();
			TImageList NewImageList;
			try
			{
				NewImageList = new TImageList(null);
				NewImageList.DrawingStyle = TDrawingStyle.dsTransparent;
				// Width goes through ScaleStateImageWidth so that it divides evenly across
				// NoOfStateImages, while the height is simply rounded.
				NewImageList.Width = ScaleStateImageWidth(ImageList.Width, ScaleRatio, NoOfStateImages);
				NewImageList.Height = (int) System.Math.Round(ImageList.Height * ScaleRatio);
				for (int Index = 0; Index < ImageList.Count; Index++)
				{
					// TempBitmap is cleared before each GetBitmap, so one image cannot carry over
					// into the next.
					TempBitmap.Assign(null);
					// Images that GetBitmap fails to return are skipped, so the images after them
					// move to lower indexes in the new list.
					if (ImageList.GetBitmap(Index, TempBitmap))
					{
						TBitmap Bitmap = ScaleImage(Self, TempBitmap, NewImageList.Width, NewImageList.Height, false, BackgroundColor);
						NewImageList.Add(Bitmap, null);
						Bitmap.Free();
					}
				}
			}
			finally
			{
				TempBitmap.Free();
			}
			return NewImageList;
		}
		
		[TMethod(4u)]
		public static void SetFontSizeOnText(TScaleUtils.he Self, TRichEdit RichEdit, int Size)
		{
			// Selecting everything makes the size apply to the whole text; setting SelLength to 0
			// afterwards collapses the selection again.
			RichEdit.SelectAll();
			RichEdit.SelAttributes.Size = Size;
			RichEdit.SelLength = 0;
		}
		
		/// <summary>
		/// Returns the content in a new stream rewound to 0, meant to be handed back to
		/// LoadTempRtfAndFreeStream, which frees it.
		/// </summary>
		[TMethod(4u)]
		public static TStream SaveTempRtf(TScaleUtils.he Self, TRichEdit RichEdit)
		{
			TStream RtfStream = new TMemoryStream();
			RichEdit.Lines.SaveToStream(RtfStream);
			RtfStream.Position = 0;
			return RtfStream;
		}
		
		[TMethod(4u)]
		public static void LoadTempRtfAndFreeStream(TScaleUtils.he Self, TRichEdit RichEdit, TStream Stream)
		{
			// Stream is freed after loading, so the caller must not touch it again; it has to
			// start at the content, as SaveTempRtf leaves it.
			RichEdit.Lines.LoadFromStream(Stream);
			Stream.Free();
		}
		/// <summary>
		/// Free and the members down to Dispatch only forward to TObjectHelper, passing this
		/// instance or Self.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TScaleUtils.he Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TScaleUtils.he Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TScaleUtils.he Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TScaleUtils.he Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TScaleUtils.he Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TScaleUtils.he Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TScaleUtils.he Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the unit class's static constructor first, so unit-level setup is done before any
		/// TScaleUtils member is used.
		/// </summary>
		static TScaleUtils()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
		}
		
		public TScaleUtils()
		{
		}
        /// <summary>
        /// Scales the width multiplied by NoOfStateImages, rounds it, then divides back with
        /// integer division: 16 at ratio 1.3 with 3 states gives round(62.4) = 62 and 62 / 3 = 20,
        /// where plain rounding of 20.8 would give 21. NoOfStateImages must be non-zero, since it
        /// is the divisor.
        /// </summary>
        private static int ScaleStateImageWidth(int Width, double ScaleRatio, int NoOfStateImages)
        {
            return (int)System.Math.Round(Width * ScaleRatio * NoOfStateImages) / NoOfStateImages;
        }
	}
}

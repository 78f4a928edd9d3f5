using System;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	
	/// <summary>
	/// This class holds the paper size tables and the unit converters. Here "Dpi" means 1/72 inch,
	/// the same as a point.
	/// </summary>
	public class AjPaperSize
	{
		public const int DPI = 72;
		public const int PT = 72;
		public const int TWIPS = 1440;

		/// <summary> custom paper size </summary>
		public const int CUSTOM = - 1;
		/// <summary> ISO A3 paper size </summary>
		public const int A3 = 0;
		/// <summary> ISO A4 paper size </summary>
		public const int A4 = 1;
		/// <summary> Letter (USA) paper size </summary>
		public const int LETTER = 2;
		/// <summary> Legal (USA) paper size </summary>
		public const int LEGAL = 3;
		/// <summary> ISO A5 paper size </summary>
		public const int A5 = 4;
		
		/// <summary> the paper size </summary>
		private int paperSize;
		/// <summary> the width of the paper </summary>
		private double width;
		/// <summary> the height of the paper </summary>
		private double height;
		
		public virtual double WidthCm
		{
			get
			{
				// Landscape swaps width and height for standard sizes only. The internalCall flag
				// stops WidthCm and HeightCm from calling each other without end. This flag is per
				// instance and is not thread safe.
				if (!internalCall && landscape && paperSize != CUSTOM)
				{
					internalCall = true;
					double ret = HeightCm;
					internalCall = false;
					return ret;
				}
				int tempVar_paperSize = paperSize; 
				// A custom size returns the stored values as they were given, and Landscape is
				// derived from them.
				if (tempVar_paperSize == CUSTOM) 
				{
					return width;
				}
				return widths[paperSize];
			}
			
		}
		public virtual double HeightCm
		{
			get
			{
				if (!internalCall && landscape && paperSize != CUSTOM)
				{
					internalCall = true;
					double ret = WidthCm;
					internalCall = false;
					return ret;
				}
				int tempVar_paperSize = paperSize; 
				if (tempVar_paperSize == CUSTOM) 
				{
					return height;
				}
				return heights[paperSize];
			}
			
		}
		public virtual double WidthDpi
		{
			get
			{
				return WidthCm / CM * 72.0;
			}
			
		}
		public virtual double HeightDpi
		{
			get
			{
				return HeightCm / CM * 72.0;
			}
			
		}
		public virtual double Height
		{
			get
			{
				return height;
			}
			
		}
		public virtual bool Landscape
		{
			get
			{
				// For a custom size, the setter's value is ignored, and orientation comes from
				// height being less than width.
				if (paperSize != CUSTOM)
				{
					return landscape;
				}
				else
				{
					return height < width;
				}
			}
			
			set
			{
				landscape = value;
			}
			
		}
		public virtual double Width
		{
			get
			{
				return width;
			}
			
		}
		
		/// <summary> millimetres per inch </summary>
		public static double MM;
		/// <summary> centimetres per inch </summary>
		public static double CM;
		static readonly private double[] widths;
		static readonly private double[] heights;
		/// <summary> Indicates whether to use landscape or portrait mode </summary>
		private bool landscape = false;
		/// <summary> Indicates whether a recursive method is already running. If so, it must not call itself recursive again. </summary>
		private bool internalCall = false;
		
		/// <summary> 
		/// Create an instance with a given paper size. E.g. AjPaperSize.A4. 
		/// </summary>
		public AjPaperSize(int size)
		{
			setPaperSize(size);
		}
		
		/// <summary> Check if this is a valid pagesize </summary>
		private int determinePaperSize(double width, double height)
		{
			for (int i = 0; i < widths.Length; i++)
			{
				// A size matches a standard entry in either orientation, using exact double
				// equality. For example, 29.7 x 21.0 matches A4.
				if ((width == widths[i]) && (height == heights[i]) || (height == widths[i]) && (width == heights[i]))
					return i;
			}
			return CUSTOM;
		}
		
		
		/// <summary> Set the size of an user-defined page </summary>
		public virtual void  setPaperSize(double width, double height)
		{
			paperSize = determinePaperSize(width, height);
			if (paperSize == CUSTOM)
			{
				this.width = width;
				this.height = height;
				landscape = false;
			}
			else
			{
				this.width = 0;
				this.height = 0;
				// The width and height are zeroed because standard sizes read from the tables, and
				// orientation is derived from the arguments.
				landscape = height < width;
			}
		}
		
		
		/// <summary> Set the page size </summary>
		public virtual void  setPaperSize(int size)
		{
			// Any value outside A3..A5, including CUSTOM, falls back to A4. This setter does not
			// change landscape.
			if (A3 <= size && size <= A5)
				paperSize = size;
			else
				paperSize = A4;
		}
		
		
		/// <summary> Get the actual size </summary>
		public virtual int getPaperSize()
		{
			return paperSize;
		}
		
		/// <summary> Converter routines </summary>
		/// <summary> Converter: from cm to dpi </summary>
		internal static double getDpiFromCm(double cm)
		{
			// 72 units per inch, so 2.54 cm gives 72.
			return cm / CM * 72.0;
		}
		/// <summary> Converter: from dpi to cm </summary>
		internal static double getCmFromDpi(double dpi)
		{
			return dpi * CM / 72.0;
		}
		/// <summary> Converter: from pt to cm </summary>
		internal static double getCmFromPt(double pt)
		{
			return pt * CM / 72.0;
		}
		/// <summary> Converter: from inch to cm </summary>
		internal static double getCmFromInch(double inch)
		{
			return inch * CM;
		}
		/// <summary> Converter: from mm to cm </summary>
		internal static double getCmFromMm(double mm)
		{
			// The result is the same as dividing mm by 10.
			return mm / MM * CM;
		}
		/// <summary> Converter: Cm to Twips </summary>
		internal static int getTwipsFromCm(double cm)
		{
			return (int) System.Math.Round(cm / CM * 1440.0);
		}
		/// <summary> Converter: Dpi to Twips </summary>
		internal static int getTwipsFromDpi(double dpi)
		{
			return (int) System.Math.Round(dpi * 1440.0 / 72.0);
		}
		/// <summary> Converter: Pt to Twips </summary>
		internal static int getTwipsFromPt(double pt)
		{
			return (int) System.Math.Round(pt * 1440.0 / 72.0);
		}
		/// <summary> Converter: Pt to Dpi </summary>
		internal static int getDpiFromPt(double pt)
		{
			// This only rounds, because points and these units are the same size. Fractional
			// offsets are lost.
			return (int) System.Math.Round(pt * 72.0 / 72.0);
		}
		/// <summary> Converter: Cm to Pt </summary>
		internal static int getPtFromCm(double cm)
		{
			return (int) System.Math.Round(cm * 72.0 / CM);
		}
		/// <summary> Converter: Mm to Pt </summary>
		internal static int getPtFromMm(double mm)
		{
			return (int) System.Math.Round(mm * 72.0 / MM);
		}
		/// <summary> Converter: Inch to Pt </summary>
		internal static int getPtFromInch(double inch)
		{
			return (int) System.Math.Round(inch * 72.0);
		}
		/// <summary> Converter: Dpi to Pt </summary>
		internal static int getPtFromDpi(double dpi)
		{
			return (int) System.Math.Round(dpi * 72.0 / 72.0);
		}
		
		static AjPaperSize()
		{
			MM = 25.4;
			CM = 2.54;
			// The entries are in cm and indexed by the size constants A3, A4, LETTER, LEGAL and
			// A5.
			widths = new double[]{29.7, 21.0, 21.59, 21.59, 14.8};
			heights = new double[]{42.0, 29.7, 27.94, 35.56, 21.0};
		}
	}
}

/*
 * Holds the drawing format of one cell: four borders and four paddings, each with an on flag and a
 * size in points. It also holds vertical justification and a background color with a flag saying
 * whether to use it.
 */
using System.Drawing;

namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public partial class AjCellFormat
    {
        /// <summary>
        /// These are the indexes into lines, lineWidthPt, pad and padPt. Any value outside 0..3
        /// throws IndexOutOfRangeException in the get and set methods.
        /// </summary>
        public const int LEFT_LINE = 0;
        public const int TOP_LINE = 1;
        public const int RIGHT_LINE = 2;
        public const int BOTTOM_LINE = 3;

        public const int TOP_JUSTIFY = 0;
        public const int CENTER_JUSTIFY = 1;
        public const int BOTTOM_JUSTIFY = 2;

        public virtual int VerticalJustify
        {
            get
            {
                return verticalJustify;
            }
            set
            {
                verticalJustify = value;
            }
        }

        public virtual Color BgColor
        {
            get
            {
                return bgColor;
            }
            set
            {
                bgColor = value;
            }
        }

        public virtual bool UseBgColor
        {
            get
            {
                return useBgColor;
            }
            set
            {
                useBgColor = value;
            }
        }

        /// <summary>
        /// Every border and padding side starts off, with stored sizes of 1pt for borders and 2pt
        /// for padding.
        /// </summary>
        internal bool[] lines = new bool[4];
        internal double[] lineWidthPt = new double[]{1d, 1d, 1d, 1d};
        internal bool[] pad = new bool[4];
        internal double[] padPt = new double[]{2d, 2d, 2d, 2d};
        internal Color bgColor;
        internal bool useBgColor;
        internal int verticalJustify;

        public AjCellFormat()
        {
            verticalJustify = TOP_JUSTIFY;
            bgColor = Color.White;
            useBgColor = false;
        }

        /// <summary>
        /// Reports 0 for a border that is off but keeps the stored width. Example:
        /// setLineWidthPt(TOP_LINE, 2) while the top line is off gives 0; after setLineOn(TOP_LINE,
        /// true) it gives 2.
        /// </summary>
        public virtual double getLineWidthPt(int line)
        {
            if (lines[line])
                return lineWidthPt[line];
            else
                return 0d;
        }

        public virtual void setLineWidthPt(int line, double widthPt)
        {
            lineWidthPt[line] = widthPt;
        }

        public virtual bool getLineOn(int line)
        {
            return lines[line];
        }

        public virtual void setLineOn(int line, bool on)
        {
            lines[line] = on;
        }

        /// <summary>
        /// Unlike getLineWidthPt, this returns the stored padding whether or not that side is on,
        /// so callers must check getPadOn themselves.
        /// </summary>
        public virtual double getPadPt(int line)
        {
            return padPt[line];
        }

        public virtual void setPadPt(int line, double value)
        {
            padPt[line] = value;
        }

        public virtual bool getPadOn(int line)
        {
            return pad[line];
        }

        public virtual void setPadOn(int line, bool on)
        {
            pad[line] = on;
        }
    }
}

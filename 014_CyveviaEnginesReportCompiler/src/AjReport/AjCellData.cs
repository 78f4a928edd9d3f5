/*
 * Holds the contents of one table cell, plus its format and two sizes set by internal code. Lists,
 * paragraphs and images are appended in order to cellData, and get_Renamed and size read them back
 * by index. A cell built as covered gets no content list. The other constructor always creates a
 * list and stores the given coveredCells count.
 */
using System.Collections;

namespace Cyvevia.Engines.ReportCompiler.AjReport 
{
    public class AjCellData
    {
        public virtual bool IsCovered
        {
            get
            {
                return isCovered;
            }
        }

        public virtual int CoveredCells
        {
            get
            {
                return coveredCells;
            }
        }

        internal virtual double CellPrintableWidthCm
        {
            get
            {
                return cellPrintableWidthCm;
            }
            set
            {
                cellPrintableWidthCm = value;
            }
        }

        internal virtual double CellHeightWithoutBordersDpi
        {
            get
            {
                return cellHeightWithoutBordersDpi;
            }
            set
            {
                cellHeightWithoutBordersDpi = value;
            }
        }

        public virtual AjCellFormat CellFormat
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        public virtual ArrayList CellData
        {
            get
            {
                return cellData;
            }
        }

        internal AjCellFormat format;
        internal ArrayList cellData;
        internal int coveredCells;
        internal bool isCovered;
        /// <summary>
        /// Both sizes stay 0 until internal code assigns them through the internal properties.
        /// </summary>
        internal double cellPrintableWidthCm = 0d;
        internal double cellHeightWithoutBordersDpi = 0d;

        /// <summary>
        /// A covered cell gets null cellData, so the add methods, get_Renamed and size would throw
        /// NullReferenceException on it. coveredCells is 1 whether or not the cell is covered.
        /// </summary>
        public AjCellData(bool isCovered)
        {
            this.isCovered = isCovered;
            cellData = isCovered ? null : new ArrayList();
            coveredCells = 1;
        }

        /// <summary>
        /// isCovered stays false here, so this constructor always builds a content cell.
        /// </summary>
        public AjCellData(int coveredCells)
        {
            cellData = new ArrayList();
            this.coveredCells = coveredCells;
        }

        public virtual void addList(AjList list)
        {
            cellData.Add(list);
        }

        public virtual void addParagraph(AjParagraph paragraph)
        {
            cellData.Add(paragraph);
        }

        public virtual void addImage(AjImage image)
        {
            cellData.Add(image);
        }

        /// <summary>
        /// The item is cast on the way out. An index outside 0..size()-1 throws
        /// ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        public virtual AjPrintObjectInterface get_Renamed(int item)
        {
            return (AjPrintObjectInterface)cellData[item];
        }

        public virtual int size()
        {
            return cellData.Count;
        }
    }
}

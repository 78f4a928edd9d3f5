using System;
using System.Drawing;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	//	Definition of tables with the following look:
	//
	//	Example :
	//	+----------+----------+
	//	|  Cell 1  |  Cell 2  |
	//	+----------+----------+
	//	|  Cell 3  |  Cell 4  |
	//	+----------+----------+
	//
	//	A table is an AjPrintObject that contains rows that hold cells. A cell on the other
	//	hand can contain many other different objects that implement AjPrintObjectInterface.
	//	AjParagraph as an example.
	//
	//	AjTable holds AjRowDefinition objects, which define the cells of a row, and AjRowData
	//	objects for the header and body rows, which hold the AjCellData of each cell.
	//
	//	Example:
	//	AjTable - 
	//		rows ->		AjRowData
	//						rowIndex     = 0
	//						cellData ->		AjCellData
	//											someStuff
	//										AjCellData
	//											someStuff
	//					AjRowData
	//						rowIndex     = 1
	//						cellData ->		AjCellData
	//											someStuff
	//										AjCellData
	//											someStuff
	//		rowDefinition ->	AjRowDefinition
	//								otherStuff
	//								columndefinition ->		AjCellDefinition
	//															someStuff
	//														AjCellDefinition
	//															someStuff

	/// <summary>
	/// Defines a table built of header and body rows that hold cells.
	/// </summary>
	public class AjTable : AjPrintObjectInterface
	{
		internal System.Collections.ArrayList rowColumnsDefinition;
		internal System.Collections.ArrayList headerRowData;
		internal System.Collections.ArrayList bodyRowData;
		internal bool hardPageBreakBeforeObject = false;
		internal string masterPageStyle = null;
		internal bool keepWithNext = false;
		internal bool breakBetweenRows = true;
		internal double leftMargin = 0;
		internal double tableHeightDpi = 0d;

		/// <summary>
		/// Should the layout enging break the page before painting this object or will it break the page if it doesn't fit on
		/// current page?
		/// </summary>
		public virtual bool HardPageBreakBeforeObject
		{
			get
			{
				return hardPageBreakBeforeObject;
			}

			set
			{
				hardPageBreakBeforeObject = value;
			}

		}
		public virtual double LeftMargin
		{
			get
			{
				return leftMargin;
			}

			set
			{
				leftMargin = value;
			}

		}
		public virtual bool BreakBetweenRows
		{
			get
			{
				return breakBetweenRows;
			}

			set
			{
				breakBetweenRows = value;
			}

		}
		public virtual string MasterPageStyle
		{
			get
			{
				return masterPageStyle;
			}

			set
			{
                    masterPageStyle = value;
                }

            }

        public virtual System.Collections.ArrayList RowColumnsDefinition
        {
            get
            {
                return rowColumnsDefinition;
            }
            } // RowColumnsDefinition
        /// <summary>
        /// This variable holds information about the Table's rows. 
        /// </summary>
        public System.Collections.ArrayList HeaderRowData
        {
            get
            {
                return headerRowData;
            }// HeaderRowData
        }
        public virtual System.Collections.ArrayList BodyRowData
        {
            get
            {
                return bodyRowData;
            }
        }
		
		public AjTable()
		{
			rowColumnsDefinition = new System.Collections.ArrayList();
			headerRowData = new System.Collections.ArrayList();
			bodyRowData = new System.Collections.ArrayList();
		}
		
		public virtual bool getKeepWithNext()
		{
			return keepWithNext;
		}

		public virtual void  setKeepWithNext(bool on)
		{
			keepWithNext = on;
		}

		/// <summary>
		/// Adds a row to the Table's row definition list.
		/// </summary>
		public virtual void  addRowDefinition()
		{
			rowColumnsDefinition.Add(new AjRowDefinition());
		}
        
        /// <summary>
        /// Adds a column definition to the current row in the list.
        /// </summary>
        /// <param name="cellDefinition"></param>
        public virtual void  addColumnDefinition(AjCellDefinition cellDefinition)
        {
            ((AjRowDefinition) rowColumnsDefinition[rowColumnsDefinition.Count - 1]).add(cellDefinition);
        }// addColumnDefinition
        
        /// <summary>
        /// Adds a row for the Header
        /// </summary>
        /// <param name="rowData"></param>
        public virtual void  addHeaderRowData(AjRowData rowData)
        {
            headerRowData.Add(rowData);
        }
        
        /// <summary>
        /// Adds a row for the body
        /// </summary>
        /// <param name="rowData"></param>
        public virtual void  addBodyRowData(AjRowData rowData)
        {
            bodyRowData.Add(rowData);
        }// addBodyRowData
        
        /// <summary>
        /// The row holds cells. Each cell may contain many information layers, information divided by borders and/or empty space.
        /// There will be one height for the top and one for the bottom information layers. , row: is it a #header# or #body# row.
        /// The layers are calculated for each cell. The greatest will be right above or beneath the cell.
        /// This method returns the max height for the top or bottom layer.
        /// </summary>
        /// <param name="above"> Set if the layers are above the cell - /otherwise #false/ /will indicate that the layers is below this cell.</param>
        /// <param name="row"> row number, With respect to all rows together, this is the row number. The null row is the
        ///						first header row. followed by other header rows. Header rows are followed by body rows.</param>
        /// <returns>the max height of top or bottom layer</returns>
        private double maxHeightOfLinesAboveOrBeneathRowDpi(bool above, int row)
        {
            double maxHeight = 0;
            int indexOfRowDefinition;
            AjRowData rowInterest;
            AjCellData cellInterest;
            AjCellFormat cellFormat;

            /// Check first in #header# and then in #body# after row #row#.
            if (row < headerRowData.Count)
                rowInterest = (AjRowData) headerRowData[row];
            else
                rowInterest = (AjRowData) bodyRowData[row - headerRowData.Count];

            // Each data row points into rowColumnsDefinition by index; a row whose index has no
            // definition throws here.
            indexOfRowDefinition = rowInterest.indexOfRowDefinition;
            AjRowDefinition rowDefinition = (AjRowDefinition) rowColumnsDefinition[indexOfRowDefinition];

            // The loop runs over the defined columns, so the row data needs at least as many cells
            // as its definition has columns.
            for (int i = 0; i < rowDefinition.ColumnDefinitionList.Count; i++)
            {
                cellInterest = rowInterest.getCellData(i);
                cellFormat = cellInterest.CellFormat;
                // A cell without its own format falls back to the format of the same column in the
                // row definition.
                if (cellFormat == null)
                {
                    cellFormat = ((AjRowDefinition)rowColumnsDefinition[indexOfRowDefinition]).get_Renamed(i);
                }
                // Line index 1 gives the top border and 3 the bottom one. The tallest line in the
                // row sets the space, e.g. 0.5 pt and 2 pt give the dpi of 2 pt.
                if (above)
                    maxHeight = System.Math.Max(maxHeight, AjPaperSize.getDpiFromPt(cellFormat.getLineWidthPt(1)));
                else
                    maxHeight = System.Math.Max(maxHeight, AjPaperSize.getDpiFromPt(cellFormat.getLineWidthPt(3)));
            }// for

            return maxHeight;
        }// maxHeightOfLinesAboveOrBeneathRowDpi
        
        private int getCellsInRow(int row)
        {
            if (row < headerRowData.Count)
                return ((AjRowData) headerRowData[row]).size();
            else
                return ((AjRowData) bodyRowData[row - headerRowData.Count]).size();
        }// getCellsInRow
        
        private AjRowData getRowData(int row)
        {
            if (row < headerRowData.Count)
                return (AjRowData) headerRowData[row];
            else
                return (AjRowData) bodyRowData[row - headerRowData.Count];
        }// getRowData
        
        private double getPrintableWidthForCellCm(int row, int cell, int coveredCells)
        {
            int indexOfRowDefinition;
            AjRowData rowInterest;
            double retCellSize = 0;
            double retSpacingCm;

            /// Check first in #header# and then in #body# after row #row#.
            if (row < headerRowData.Count)
                rowInterest = (AjRowData) headerRowData[row];
            else
                rowInterest = (AjRowData) bodyRowData[row - headerRowData.Count];
            indexOfRowDefinition = rowInterest.indexOfRowDefinition;

            retSpacingCm = ((AjRowDefinition) rowColumnsDefinition[indexOfRowDefinition]).CellSpacingCm;

            /// Calculate the total size that covers the cell.
            for (int i = cell; i <= cell + coveredCells - 1; i++)
                retCellSize = retCellSize + ((AjRowDefinition) rowColumnsDefinition[indexOfRowDefinition]).get_Renamed(i).WidthCm;

            return retCellSize - retSpacingCm;
        }// getPrintableWidthForCellCm
        
        /// <summary>
        /// The max height for a cell is calculated. A cell may contain many information layers.
        /// Returns the total height that covers the #cell#
        /// </summary>
        /// <param name="g"> Graphics is equivalent to a paper on paper writer  </param>
        /// <param name="row"> row number, With respect to all rows together,  This is the row number. The null row is the
        ///						first header row. Followed by other header rows.  Header rows are followed by body rows.    </param>
        /// <param name="cell"> Cell number, every cell on same row independent of multiple cell spans.    </param>
        /// <param name="page"> Current page    </param>
        /// <param name="noOfPages">Total number of pages for this table  </param>
        /// <returns> height for the whole cell. </returns>
        private double getCellHeightDpi_withoutBorders(Graphics g, int row, int cell, double cellWidthCm, int page, int noOfPages)
        {
            AjRowData rowInterest;
            AjCellData cellInterest;
            AjPrintObjectInterface printObject;
            double height = 0;

            /// Check first in #header# and then in #body# after row #row#.
            if (row < headerRowData.Count)
                rowInterest = (AjRowData) headerRowData[row];
            else
                rowInterest = (AjRowData) bodyRowData[row - headerRowData.Count];

            cellInterest = rowInterest.getCellData(cell);
            // The cell height is the sum of the heights of its objects stacked vertically; an
            // empty cell gives 0.
            for (int i = 0; i < cellInterest.size(); i++)
            {
                printObject = cellInterest.get_Renamed(i);
                height = height + printObject.getHeightDpi(g, 0, cellWidthCm, page, noOfPages);
            }// for

            /// Save value in CellData for speed improvement.
            cellInterest.CellHeightWithoutBordersDpi = height;
            cellInterest.CellPrintableWidthCm = cellWidthCm;

            return height;
        }// getCellHeightDpi_withoutBorders
        
        /// <summary>
        /// Returns the total height (dpi) for the table to be printed in.
        /// </summary>
        /// <param name="g"> Graphics is equivalent to a paper on paper writer </param>
        /// <param name="leftCm"> left margin for the complete table </param>
        /// <param name="widthCm"> total width for the table including left margin </param>
        /// <param name="page">  Current page </param>
        /// <param name="noOfPages"> Total number of pages for this table </param>
        /// <returns> total height (dpi) for the table to be printed in. </returns>
        public virtual double getHeightDpi(Graphics g, double leftCm, double widthCm, int page, int noOfPages)
        {
            throw(new NotImplementedException("AjReport has no rendering support in .Net."));
        }// getHeightDpi
        
        /// <summary>
        /// returns true if part of table can fit on page of height #heightDpi#.
        /// Parameters:
        ///	##heightDpi## Page height (dpi)
        ///	
        /// Return:
        ///	##true## if table can fit vertically on a page of height ##heightDpi##.
        /// </summary>
        /// <param name="heightDpi"></param>
        public virtual bool canSplitVert(double heightDpi)
        {
            AjRowData rowData;
            double totalHeight = 0;

            // The header is counted in full because it repeats on every page; only the first body
            // row has to fit with it.
            for (System.Collections.IEnumerator it = headerRowData.GetEnumerator(); it.MoveNext(); )
            {
                rowData = (AjRowData) it.Current;
                totalHeight = totalHeight + rowData.MaxTopSpaceInRowDpi + rowData.MaxCellHeightInRowDpi + rowData.MaxBottomSpaceInRowDpi;
            }// while

            // A table with no body rows is never split, even if its header fits.
            if (bodyRowData.Count > 0)
            {
                rowData = (AjRowData) bodyRowData[0];
                totalHeight = totalHeight + rowData.MaxTopSpaceInRowDpi + rowData.MaxCellHeightInRowDpi + rowData.MaxBottomSpaceInRowDpi;

                // The test is strict, so a header plus first row exactly as tall as the page does
                // not count as fitting.
                return (totalHeight < heightDpi);
            }

            return false;
        }// canSplitVert
        
        private AjCellDefinition getCellDefinition(AjRowData rowData, int Cell)
        {
            return ((AjRowDefinition) rowColumnsDefinition[rowData.indexOfRowDefinition]).get_Renamed(Cell);
        }// getCellDefinition
        
        private void  drawBackgroundOfCells(Graphics g, AjRowData rowData, double posX_Cm, double posY_Dpi)
        {
            throw(new NotImplementedException("AjReport has no rendering support in .Net."));
        }// drawBackgroundOfCells
        
        private void  drawLinesAroundCells(Graphics g, bool drawTopLine, AjRowData rowData, double posX_Cm, double posY_Dpi)
        {
            throw(new NotImplementedException("AjReport has no rendering support in .Net."));
        }// drawLinesAroundCells
        
        private void  drawCellData(Graphics g, AjRowData rowData, double posX_Cm, double posY_Dpi, int page, int noOfPages)
        {
            throw(new NotImplementedException("AjReport has no rendering support in .Net."));
        }// drawCellData
        
        public virtual double printToReport(Graphics g, double leftCm, double topDpi, double widthCm, int page, int noOfPages)
        {
            throw(new NotImplementedException("AjReport has no rendering support in .Net."));
        }// printToReport
        
        
        
        /// <summary>
        /// Finds the row that has a height greater than the stated #height# (dpi) and splits the cell in two,
        /// and returns a new table (consisting of the last part).
        /// The original table consists of the first part.
        /// </summary>
        /// <param name="heightDpi"> must fit on the page for table to be split.</param>
        public virtual AjPrintObjectInterface splitVert(int heightDpi)
        {
            int row = 0;
            double totalHeight = 0;

            // tableHeightDpi is only set inside this method, so it has to be set beforehand for a
            // split to happen; otherwise null means no split.
            if (tableHeightDpi > heightDpi)
            {
                AjRowData rowData;
                AjTable retTable = new AjTable();

                // Both tables share the same row definition objects, so a change to one definition
                // shows in both parts.
                for (System.Collections.IEnumerator it = rowColumnsDefinition.GetEnumerator(); it.MoveNext(); )
                    retTable.rowColumnsDefinition.Add(it.Current);

                /// Add all header rows to new table.
                for (System.Collections.IEnumerator it = headerRowData.GetEnumerator(); it.MoveNext(); )
                {
                    rowData = (AjRowData) it.Current;
                    totalHeight = totalHeight + rowData.MaxTopSpaceInRowDpi + rowData.MaxCellHeightInRowDpi + rowData.MaxBottomSpaceInRowDpi;
                    retTable.headerRowData.Add(rowData);
                }

                /// Find which row that doesn't fit on the page
                for (row = 0; ((row < bodyRowData.Count) && (totalHeight < heightDpi)); row++)
                {
                    rowData = (AjRowData) bodyRowData[row];
                    tableHeightDpi = totalHeight;

                    totalHeight = totalHeight + rowData.MaxTopSpaceInRowDpi + rowData.MaxCellHeightInRowDpi + rowData.MaxBottomSpaceInRowDpi;
                }

                if (totalHeight > heightDpi)
                {
                    // The loop counter has moved one past the row that overflowed, so it is
                    // stepped back to move that row and all later rows into the new table.
                    row = row - 1;

                    // Removing at the same index shifts the next row into place, so the rows keep
                    // their order in the new table.
                    while (bodyRowData.Count > row)
                    {
                        object tmp = bodyRowData[row];
                        bodyRowData.RemoveAt(row);
                        retTable.bodyRowData.Add(tmp);
                    }// while
                }

                // If every body row fits, the returned table holds only the header and no body
                // rows.
                return retTable; // The rest table
            }
            else
            {
                return null;
            }
        }// splitVert
    }// AjTable
}

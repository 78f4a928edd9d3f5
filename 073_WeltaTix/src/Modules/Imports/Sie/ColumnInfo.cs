/*
 * Describes one report or grid column: its caption, screen width, alignment and the width used
 * when printing.
 */
using Borland.Vcl;

namespace WeltaTix.Modules.Imports.Sie
{
    public class ColumnInfo
    {
        public ColumnInfo(string caption, int width, TAlignment alignment, int printColumnWidth)
        {
            Caption = caption;
            Width = width;
            Alignment = alignment;
            // PrintColumnWidth is the value SieImportTestsReport adds up to place the printed
            // columns.
            PrintColumnWidth = printColumnWidth;
        }

        public string Caption { get; set; }
        public int Width { get; private set; }
        public TAlignment Alignment { get; private set; }
        public int PrintColumnWidth { get; private set; }
    }
}

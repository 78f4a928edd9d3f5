/*
 * Describes one error tab: its captions, column layout and the errors it lists. It starts hidden
 * with empty lists and row printing on until a caller changes them.
 */
using System;
using System.Collections.Generic;


namespace WeltaTix.Modules.Imports.Sie
{
    public class TabInfo
    {
        public String TabCaption { get;set; }
        public String Header { get; set; }
        public String Description { get; set; }
        public Boolean PrintRows { get; set; } = true;
        public List<ColumnInfo> Columns { get;  private set; } = new List<ColumnInfo>();
        public List<ISieImportControlServiceUnit.TSieImportError> Source { get; private set; } = new List<ISieImportControlServiceUnit.TSieImportError>();
        public bool Visible { get; set; } = false;
    }
}

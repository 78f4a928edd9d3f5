/*
 * Holds the per-run text options that TTaBaseReport copies and reads in its page header: index
 * text, an alternative page-1 header, and a caption and text pair for the connected-to line. Init
 * sets three of the four strings to empty.
 */
namespace TaStatementUnit
{
    using Borland.Delphi;

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    [Borland.Delphi.TUnitName("TaStatementUnit")]
    public struct TTaStatementExecuteOptions
    {
        public string IndexText;

        public string AlternativeHeaderText;

        public string ReportConnectedTo_Caption;

        public string ReportConnectedTo_Text;

        public void Init()
        {
            this.IndexText = "";
            this.ReportConnectedTo_Caption = "";
            this.ReportConnectedTo_Text = "";
        }

        static TTaStatementExecuteOptions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
        }
    }
}

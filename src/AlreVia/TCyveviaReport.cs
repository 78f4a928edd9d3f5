// 040's report (040_AlreVia/src/AlreVia/TCyveviaReport.cs) is not in the build yet. 069's TCustomVisualRow.PrintRow
// names it in its signature only: this empty half lets 069's rows build; 040's halves fill it when they join.
namespace AlreVia
{
    public partial class TCyveviaReport { }
}

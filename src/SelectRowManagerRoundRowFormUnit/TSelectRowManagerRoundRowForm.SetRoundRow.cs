// SelectRowManagerRoundRowFormUnit: the step Execute takes when the user answers Yes, which no file declares.
namespace SelectRowManagerRoundRowFormUnit
{
  partial class TSelectRowManagerRoundRowForm
  {
    /// <summary>Makes the selected row the round row of the chosen year, or of every year when one row serves all.</summary>
    internal void SetRoundRow()
    {
      FRowManager.SetSameRoundRow(SameRoundRowCheckBox.Checked);
      if (!SameRoundRowCheckBox.Checked) { FRowManager.SetRoundRow(YearComboBox.ItemIndex, FSelectedRow.DataRow); return; }
      for (int I = 0; I < System.Math.Max(1, FRowManager.ValueColumnCount); I++) FRowManager.SetRoundRow(I, FSelectedRow.DataRow);
    }
  }
}

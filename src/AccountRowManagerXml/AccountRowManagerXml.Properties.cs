// AccountRowManagerXml: the XML data binding's interface properties, which the first commit's classes implement as get_X/set_X
// methods only (the property halves that the Delphi compiler generated).
namespace AccountRowManagerXml
{
  partial class TXMLVisualSettings
  {
    IXMLAttributeSettings IXMLVisualSettings.AttributeSettings { get => get_AttributeSettings(); }
    bool IXMLVisualSettings.ChangeSign { get => get_ChangeSign(); set => set_ChangeSign(value); }
    AccountRowManagerTypes.TDecimals IXMLVisualSettings.Decimals { get => get_Decimals(); set => set_Decimals(value); }
    bool IXMLVisualSettings.ShowSubRows { get => get_ShowSubRows(); set => set_ShowSubRows(value); }
    bool IXMLVisualSettings.ShowValues { get => get_ShowValues(); set => set_ShowValues(value); }
    AccountRowManagerTypes.TValueScale IXMLVisualSettings.ValueScale { get => get_ValueScale(); set => set_ValueScale(value); }
  }
  partial class TXMLAttributeSettings
  {
    IXMLAttributeSetting IXMLAttributeSettings.this[int Index] => get_AttributeSetting(Index);
  }
  partial class TXMLUsedCOAIdType
  {
    string IXMLUsedCOAIdType.this[int Index] => get_Id(Index);
  }
  partial class TXMLUsedCOAType
  {
    string IXMLUsedCOAType.this[int Index] => get_Caption(Index);
  }
  partial class TXMLAttributeMetaData
  {
    string IXMLAttributeMetaData.Id { get => get_Id(); set => set_Id(value); }
    bool IXMLAttributeMetaData.Visible { get => get_Visible(); set => set_Visible(value); }
  }
  partial class TXMLRowAttributeType
  {
    string IXMLRowAttributeType.AccountId { get => get_AccountId(); set => set_AccountId(value); }
    string IXMLRowAttributeType.Description { get => get_Description(); set => set_Description(value); }
    string IXMLRowAttributeType.EqualString { get => get_EqualString(); set => set_EqualString(value); }
    string IXMLRowAttributeType.Id { get => get_Id(); set => set_Id(value); }
    AccountRowManagerTypes.TRowAttributeKind IXMLRowAttributeType.Kind { get => get_Kind(); set => set_Kind(value); }
    IXMLRowAttributesType IXMLRowAttributeType.RowAttributes { get => get_RowAttributes(); }
    string IXMLRowAttributeType.Options { get => get_Options(); set => set_Options(value); }
  }
  partial class TXMLAccountIntervalsType
  {
    IXMLRowAttributesType IXMLAccountIntervalsType.DefaultRowAttributes { get => DefaultRowAttributes; }
    IXMLAccountIntervalType IXMLAccountIntervalsType.this[int Index] => get_AccountInterval(Index);
  }
  partial class TXMLAccountIntervalType
  {
    Borland.Vcl.IXMLNode IXMLAccountIntervalType.IntervalInfos { get => IntervalInfos; }
    IXMLRowAttributesType IXMLAccountIntervalType.RowAttributes { get => RowAttributes; }
  }
  partial class TXMLAttributeMenuItem
  {
    string IXMLAttributeMenuItem.AttributeId { get => get_AttributeId(); set => set_AttributeId(value); }
    string IXMLAttributeMenuItem.MenuName { get => get_MenuName(); set => set_MenuName(value); }
    bool IXMLAttributeMenuItem.Used { get => System.Convert.ToString(GetAttribute("used")) == "true"; set => set_Used(value); }
  }
  partial class TXMLAttributeSetting
  {
    string IXMLAttributeSetting.Id { get => get_Id(); set => set_Id(value); }
    bool IXMLAttributeSetting.Visible { get => get_Visible(); set => set_Visible(value); }
  }
  partial class TXMLDataRowType
  {
    IXMLAccountIntervalsType IXMLDataRowType.AccountIntervals { get => get_AccountIntervals(); }
    string IXMLDataRowType.AdditionalCaptions { get => get_AdditionalCaptions(); set => set_AdditionalCaptions(value); }
    string IXMLDataRowType.AdditionalSumCaptions { get => get_AdditionalSumCaptions(); set => set_AdditionalSumCaptions(value); }
    string IXMLDataRowType.AdditionalTotalSumCaptions { get => get_AdditionalTotalSumCaptions(); set => set_AdditionalTotalSumCaptions(value); }
    string IXMLDataRowType.Caption { get => get_Caption(); set => set_Caption(value); }
    IXMLChartOfAccountsType IXMLDataRowType.ChartOfAccounts { get => get_ChartOfAccounts(); }
    IXMLDataRowsType IXMLDataRowType.DataRows { get => get_DataRows(); }
    bool IXMLDataRowType.HasSum { get => System.Convert.ToString(GetAttribute("sum")) == "true"; set => set_HasSum(value); }
    bool IXMLDataRowType.HasTotalSum { get => System.Convert.ToString(GetAttribute("totalsum")) == "true"; set => set_HasTotalSum(value); }
    string IXMLDataRowType.Id { get => get_Id(); set => set_Id(value); }
    bool IXMLDataRowType.IsSubRow { get => get_IsSubRow(); set => set_IsSubRow(value); }
    IXMLRowAttributesType IXMLDataRowType.RowAttributes { get => get_RowAttributes(); }
    string IXMLDataRowType.SumCaption { get => get_SumCaption(); set => set_SumCaption(value); }
    IXMLRowAttributesType IXMLDataRowType.SumRowAttributes { get => get_SumRowAttributes(); }
    string IXMLDataRowType.TotalSumCaption { get => get_TotalSumCaption(); set => set_TotalSumCaption(value); }
    IXMLRowAttributesType IXMLDataRowType.TotalSumRowAttributes { get => get_TotalSumRowAttributes(); }
  }
  partial class TXMLDataRowsType
  {
    IXMLDataRowType IXMLDataRowsType.this[int Index] => get_DataRow(Index);
  }
  partial class TXMLRowAttributesType
  {
    IXMLRowAttributeType IXMLRowAttributesType.this[int Index] => get_RowAttribute(Index);
  }
  partial class TXMLChartOfAccountsType
  {
    IXMLCOAType IXMLChartOfAccountsType.this[int Index] => get_COA(Index);
  }
  partial class TXMLCOAType
  {
    IXMLAccountIntervalsType IXMLCOAType.AccountIntervals { get => get_AccountIntervals(); }
    string IXMLCOAType.Name { get => get_Name(); set => set_Name(value); }
  }
}

// MvPlanningUnit (001): the budget planning model's two constructors (from its navigation item, from its XML element) that its
// class reference (restated in ReportNameFormUnit.3.cs) calls; the first commit declares the class without them. Both hand
// over to TMvPlanningModel's, as the other planning models' constructors do.
namespace MvPlanningUnit
{
  partial class TMvBudgetPlanningModel
  {
    public TMvBudgetPlanningModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    public TMvBudgetPlanningModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
}

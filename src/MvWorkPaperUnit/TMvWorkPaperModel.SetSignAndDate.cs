// 001: SetSignAndDate through the model's class reference, as the signing utilities call it.
namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel
  {
    public static void SetSignAndDate(MetaTMvWorkPaperModel Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aSign, string aPosition, Borland.Delphi.TDateTime aDate) => SetSignAndDate(AppStorageUnit, aYear, aSign, aPosition, aDate);
  }
}

// TrackingManagerUnit / TrackingConfirmationFormUnit: the class references' singletons (bk, bj).
namespace TrackingManagerUnit { partial class TTrackingManager { partial class z { public static z bk; } } }
namespace TrackingConfirmationFormUnit { partial class TTrackingConfirmationForm { partial class y { public static y bj; } } }
namespace TrackingConfirmationFormUnit
{
  partial class TTrackingConfirmationForm
  {
    /// <summary>CreateNew, as the class reference's option constructor calls it.</summary>
    public TTrackingConfirmationForm(System.ComponentModel.Component AOwner, int Dummy, __n0be0df517a220723ab663310 e) : base(AOwner, Dummy, e) { }
  }
}

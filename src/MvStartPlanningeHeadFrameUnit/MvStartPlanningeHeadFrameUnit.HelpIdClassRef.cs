// MvStartPlanningeHeadFrameUnit (001): the frame's class reference under the obfuscated name (qq) that GetHelpId casts its class type to.
namespace MvStartPlanningeHeadFrameUnit
{
  partial class TMvStartplanningheadFrame { public class qq : Meta { } }
}

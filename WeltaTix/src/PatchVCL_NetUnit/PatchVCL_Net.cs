// PatchVCL_NetUnit.TPatchVCL_Net (App.OnStartup names it; no part holds it): patches VCL.NET's variant support
// before any VCL code runs. The VCL stand-in's variants need no patch.
namespace PatchVCL_NetUnit
{
    public static class TPatchVCL_Net
    {
        public static void PatchVariants() { }
    }
}

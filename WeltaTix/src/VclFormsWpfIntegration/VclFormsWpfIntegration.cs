// Cyvevia.Kernel.VclFormsWpfIntegration (073 names it; no part holds it): the WPF element that hosts the VCL.NET
// views, and the start-up patch App.OnStartup runs before any VCL code.
namespace Cyvevia.Kernel.VclFormsWpfIntegration
{
    /// <summary>Hosts a VCL form inside the WPF window; keyboard focus on it means the VCL active control has it.</summary>
    public class VclFormsHost : System.Windows.Controls.ContentControl
    {
        /// <summary>The VCL control a hosted view embeds itself in (IMEPView.Embed).</summary>
        public Borland.Vcl.TWinControl Container { get; } = new Borland.Vcl.TPanel(null);
    }

    public static class ReplaceIsLibraryHack
    {
        /// <summary>VCL.NET loaded by a non-Delphi exe thinks it runs as a library; the VCL stand-in has no library mode,
        /// so there is nothing to switch.</summary>
        public static void DoTheHack() { }
    }
}

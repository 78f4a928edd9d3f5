/*
 * Declares an internal record holding one reference to a TNjXMLStyleManager.
 */
using System.Runtime.InteropServices;

namespace XMLStyleFormUnit
{
    #region Delphi record StyleManagerFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct StyleManagerFrame
    {
      public NjXMLStyleManagerUnit.TNjXMLStyleManager aXMLStyleManager;
    }

    #endregion


}

/*
 * Declares constructors for TPrinterDevice, built from a TRenderOptions, and for
 * TPrinterDeviceData, which can be created empty or from device, driver and port strings.
 */
using System;
using Borland.Delphi.System;

namespace PrinterDeviceUnit
{
    public partial class TPrinterDevice : IDisposable
    {
        public TPrinterDevice (RenderOptionsUnit.TRenderOptions Options) : base()
        {
        }
    }

    public class TPrinterDeviceData
    {
        public TPrinterDeviceData () : base()
        {
        }

        /// <summary>
        /// All three strings share one type, so swapping the device, driver and port arguments
        /// still compiles.
        /// </summary>
        public TPrinterDeviceData ([System.Runtime.InteropServices.InAttribute()] string Device, [System.Runtime.InteropServices.InAttribute()] string Driver, [System.Runtime.InteropServices.InAttribute()] string Port) : base()
        {
        }
    }
}

/*
 * Exposes two delegate fields that other code calls to fetch a bitmap by name and to set a DLL
 * path. The static constructor resets the stored handle and path, initialises the listed units,
 * and then Initialize binds each delegate to its internal handler; setDLLPath only records the
 * path in DllPath.
 */
using System;
using System.Runtime.CompilerServices;

namespace ImagesUnit.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    public sealed class ImagesUnit
    {
        public static TGetBitmap getBitMap;
        public static TSetDLLPath setDLLPath;
        internal static IntPtr DllHandle;
        internal static string DllPath;
        static ImagesUnit()
        {
            DllHandle = IntPtr.Zero;
            DllPath = "";
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            Initialize();
        }
        internal static void BitMapProc(string aName, ref Borland.Vcl.TBitmap aBitMap)
        {
        }
        internal static void DLLPathProc(string aPath)
        {
            DllPath = aPath;
            return;
        }
        public static void Initialize()
        {
            // Each call to Initialize creates new delegate instances, so calling it again replaces
            // whatever another caller has stored in these public fields.
            getBitMap = new TGetBitmap(BitMapProc);
            setDLLPath = new TSetDLLPath(DLLPathProc);
        }
    }
}

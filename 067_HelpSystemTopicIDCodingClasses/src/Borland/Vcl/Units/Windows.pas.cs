/*
 * Declares the kernel32 OutputDebugString import and a static constructor that forces the class
 * constructors of this unit, the System unit and the Types unit to run, then calls an empty
 * initialization hook.
 */
#pragma warning disable 108
using Borland.Delphi;
using System.Runtime;
using System.Runtime.InteropServices;

#pragma warning disable 
namespace Borland.Vcl.Units
{
    sealed class Windows
    {
        /// <summary>
        /// Passes a string to the attached debugger; CharSet.Auto without exact spelling lets the
        /// runtime choose the ANSI or wide entry point.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="OutputDebugString", SetLastError=true, ExactSpelling=false, CharSet=CharSet.Auto), System.Security.SuppressUnmanagedCodeSecurity]
        static internal extern void OutputDebugString(string lpOutputString);

        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            initialization();
        }

        static internal void initialization()
        {
        }
    };
}

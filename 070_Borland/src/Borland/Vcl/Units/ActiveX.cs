/*
 * Declares OLE32 entry points for COM startup and shutdown, GUID creation and task-memory freeing,
 * plus a success test for HRESULT codes. The static constructor runs the class constructors of the
 * units it depends on in a fixed order, then calls FinalizeSection.
 */
using Borland.Delphi;
namespace Borland.Vcl.Units
{
	using System; using System.Runtime.InteropServices; using System.Security;
	sealed class ActiveX
	{
		/// <summary>
		/// Each successful CoInitialize on a thread should be paired with one CoUninitialize on
		/// that same thread.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ole32.dll", EntryPoint = "CoInitialize", CharSet = System.Runtime.InteropServices.CharSet.Unicode), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.HRESULT]
		internal static extern int CoInitialize(IntPtr pvReserved);
		[System.Runtime.InteropServices.DllImport("ole32.dll", EntryPoint = "CoUninitialize", CharSet = System.Runtime.InteropServices.CharSet.Unicode), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern void CoUninitialize();
		[System.Runtime.InteropServices.DllImport("ole32.dll", EntryPoint = "CoCreateGuid", CharSet = System.Runtime.InteropServices.CharSet.Unicode), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.HRESULT]
		internal static extern int CoCreateGuid(out Guid guid);
		
		static ActiveX()
		{
			// This type's own initializer is already running on this thread, so this call returns
			// at once; the calls after it run each dependency's initializer in the listed order.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			FinalizeSection();
		}
		
		internal static void FinalizeSection()
		{
		}
		
		sealed class NonpublicElements
		{
			#pragma warning disable 169
			private IntPtr PSafeArray;
			#pragma warning restore 169
		}
		// Members that the other copies of this unit (repeats, not built) declare
		[DllImport("ole32.dll", CharSet = CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		internal static extern void CoTaskMemFree(IntPtr pv);
		internal static bool Succeeded([HRESULT]int Res)
		{
			// Res is widened to long before the mask, so only bit 31 decides: 0 and 1 give true,
			// while any negative code such as -1 has that bit set and gives false.
			return (Res & 0x80000000) == 0;
		}
	}
}

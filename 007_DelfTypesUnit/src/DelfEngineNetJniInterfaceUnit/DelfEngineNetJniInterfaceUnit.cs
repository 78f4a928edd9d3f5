/*
 * Declares the managed entry points into the native DelfEngineInterface library and makes the
 * units it depends on initialise first. The static constructor forces the class constructors of
 * the listed units in order, then calls the empty Initialization hook. InitDelfEngine_dll passes
 * the engine a buffer size, three callbacks and two path strings. The two Execute imports share
 * one signature and can write back Count and BufferOverflowCount through their ref parameters.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace DelfEngineNetJniInterfaceUnit
{
	namespace Units
	{
		public sealed class DelfEngineNetJniInterfaceUnit
		{
			static DelfEngineNetJniInterfaceUnit()
			{
				// Forcing the class's own constructor from inside itself returns at once, because
				// the runtime treats a type whose initialiser is already running on this thread as
				// initialised. The same holds for any unit in a cycle back to this one, which may
				// then be seen only partly set up.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEngineNetJniInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfEngineInterfaceUnit.Units.DelfEngineInterfaceUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
				Initialization();
			}

			/// <summary>
			/// With no CharSet given, the two strings go out as ANSI and the bool comes back as a
			/// four-byte Win32 BOOL. The native side may keep the three delegates, so the caller
			/// must hold references to them for as long as the engine can call back, or the garbage
			/// collector may reclaim them.
			/// </summary>
			[System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.InteropServices.DllImport("DelfEngineInterface", EntryPoint = "InitDelfEngine")]
			internal static extern bool InitDelfEngine_dll(int DefaultBuffSize, TNotifyAppCallback NotifyAppCallback, TNotifyAppCnvCallback NotifyAppCnvCallback, TGetOwerflowBuffer GetOwerflowBuffer, string CustomJrePath, string CustomArchivePath);
			/// <summary>
			/// Count and BufferOverflowCount are passed by reference, so the caller's variables
			/// hold whatever the native call leaves in them afterwards. MsgObj is a pointer-sized
			/// value passed as is.
			/// </summary>
			[System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.InteropServices.DllImport("DelfEngineInterface", EntryPoint = "ExecuteDcCommand")]
			internal static extern int ExecuteDcCommand_dll(int Command, nint MsgObj, ref int Count, ref int BufferOverflowCount);
			/// <summary>
			/// The library is loaded and each entry point is bound on its first call, not when the
			/// type loads, so a missing DLL shows up as DllNotFoundException at that call.
			/// </summary>
			[System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.InteropServices.DllImport("DelfEngineInterface", EntryPoint = "ExecuteStrToBinDcCommand")]
			internal static extern int ExecuteStrToBinDcCommand_dll(int Command, nint MsgObj, ref int Count, ref int BufferOverflowCount);
			[System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.InteropServices.DllImport("DelfEngineInterface", EntryPoint = "GetOwerflowBuffer")]
			internal static extern void GetOwerflowBuffer_dll(nint BuffPtr);
			
			// at end of unit Initialization
			public static void Initialization()
			{
			}
			
		}
	}
}

// SyvoRix: the Simple MAPI records (the MAPI SDK layouts) that the unit's wrappers in 035's SMTP_MailClient.cs take,
// and InitMapi, which the wrappers call first: MAPI is there when MAPI32.DLL loads.
using System;
using System.Runtime.InteropServices;

namespace SyvoRix
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct MapiRecipDesc { public uint ulReserved, ulRecipClass; public string lpszName, lpszAddress; public uint ulEIDSize; public IntPtr lpEntryID; }

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct MapiFileDesc { public uint ulReserved, flFlags, nPosition; public string lpszPathName, lpszFileName; public IntPtr lpFileType; }

	[StructLayout(LayoutKind.Sequential)]
	public struct MapiFileTagExt { public uint ulReserved, cbTag; public IntPtr lpTag; public uint cbEncoding; public IntPtr lpEncoding; }

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct MapiMessage
	{
		public uint ulReserved; public string lpszSubject, lpszNoteText, lpszMessageType, lpszDateReceived, lpszConversationID;
		public uint flFlags; public IntPtr lpOriginator; public uint nRecipCount; public IntPtr lpRecips; public uint nFileCount; public IntPtr lpFiles;
	}
}

namespace SyvoRix.Units
{
	internal sealed partial class SyvoRix
	{
		internal static void InitMapi()
		{
			if (!MAPIAvailable) MAPIAvailable = Borland.Vcl.Units.Windows.LoadLibrary("MAPI32.DLL") != IntPtr.Zero;
		}
	}
}

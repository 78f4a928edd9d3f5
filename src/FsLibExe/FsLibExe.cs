using System;
using System.Diagnostics;
using Borland.Vcl;

namespace FsLibExe
{
	/// <summary>Starts an outside program from a command line whose first word (quoted or not) is the program.</summary>
	public static class TExternalProcess
	{
		public static void Execute(string CommandLine, string StartPath)
		{
			_PROCESS_INFORMATION PI = default(_PROCESS_INFORMATION);
			Execute(CommandLine, StartPath, ref PI);
		}

		public static void Execute(string CommandLine, string StartPath, ref _PROCESS_INFORMATION ProcessInfo)
		{
			string s = CommandLine.Trim(), exe, args;
			int i = s.StartsWith("\"") ? s.IndexOf('"', 1) : s.IndexOf(' ');
			if (i < 0) { exe = s.Trim('"'); args = ""; }
			else { exe = s.Substring(s.StartsWith("\"") ? 1 : 0, s.StartsWith("\"") ? i - 1 : i); args = s.Substring(i + 1).Trim(); }
			// The Delphi path routines end folders in '\\'; outside Windows the program and its folder take '/'.
			if (System.IO.Path.DirectorySeparatorChar == '/') { exe = exe.Replace('\\', '/'); StartPath = StartPath?.Replace('\\', '/'); }
			var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, WorkingDirectory = string.IsNullOrEmpty(StartPath) ? Environment.CurrentDirectory : StartPath });
			ProcessInfo.hProcess = (IntPtr)p.Id; // the Win32 stand-in waits on the pid
			ProcessInfo.dwProcessId = (uint)p.Id;
		}
	}
}

namespace FsLibExe.Units
{
	public sealed class FsLibExe
	{
		public static void ExecProcess(string CommandLine, string StartPath) { global::FsLibExe.TExternalProcess.Execute(CommandLine, StartPath); }
	}
}

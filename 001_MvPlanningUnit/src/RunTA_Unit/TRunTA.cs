/*
 * Hands the most recently imported SIE file to the Transaktionsanalys program. The import file
 * name comes from the storage unit, and GetTAPath reads the program's executable and start
 * directory from the registry. The program is then either started as a new process with the file
 * on its command line or, when IsAppRunning reports it already running, sent the same command over
 * a DDE conversation. Files ending in .bks or .pbs get the /ReBokslutFile command instead of
 * /ReFile. Each failed check ends in one numbered error message and nothing else happens.
 */
using BaseAppStorageUnit;
using CompDataUnit;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using FsLibExe.Units;
using CyveviaSystemTypes;
using CYVEVIAMessagesUnit;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace RunTA_Unit
{
    public partial class TRunTA
    {
        /// <summary>
        /// Checks run in a fixed order: file name set, file present, registry entry found,
        /// executable present. The first one that fails picks error 1455, 1456, 1457 or 1458
        /// respectively, and later checks are skipped.
        /// </summary>
        public static void Execute(TBaseAppStorageUnit AppStorageUnit)
        {
            string FileName;
            string TransaktionsAnalysPath = default;
            string TransaktionsAnalysStartPath = default;
            var DDEClientConv = default(TDdeClientConv);
            var Commands = default(TStringList);
            // Default command, replaced just below for closing-of-books files.
            string CommandLine = "/ReFile";

            FileName = TCompData.GetFileImport_FileName(AppStorageUnit);
            // The extension test ignores case, so "C:\Data\Bolag.PBS" gives /ReBokslutFile. It
            // runs before the empty-name check; an empty name has no extension and keeps /ReFile.
            if (SysUtils.AnsiSameText(SysUtils.ExtractFileExt(FileName), ".bks") || SysUtils.AnsiSameText(SysUtils.ExtractFileExt(FileName), ".pbs"))
                CommandLine = "/ReBokslutFile";
            if (FileName != SysUtils.EmptyStr)
            {
                if (SysUtils.FileExists(FileName))
                {
                    // Both ref arguments are filled from the registry; false means the key could
                    // not be opened or ExecPath was empty.
                    if (GetTAPath("Transaktionsanalys", ref TransaktionsAnalysPath, ref TransaktionsAnalysStartPath))
                    {
                        if (SysUtils.FileExists(TransaktionsAnalysPath))
                        {
                            if (!IsAppRunning("Transaktionsanalys"))
                            {
                                // Built as user name, space, command, then the quoted file with no
                                // space before the quote, e.g. <user> /ReFile"C:\x.se".
                                var fullCommandLine = TMEPGlobal.GetInstance().UserName + " " + CommandLine + "\"" + FileName + "\"";
                                try
                                {
                                    // Any exception from starting the process is caught and turned
                                    // into error 1452, so Execute does not throw from this branch.
                                    FsLibExe.Units.FsLibExe.ExecProcess(TransaktionsAnalysPath + " " + fullCommandLine, TransaktionsAnalysStartPath);
                                }
                                catch (Exception)
                                {
                                    TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1452, SysUtils.Format("Fel vid uppstart av %0:S i sökvägen \"%1:S\".", new[] { "Transaktionsanalys", TransaktionsAnalysPath }), "", "");
                                }
                            }
                            else
                            {
                                // For a running instance the command goes out as a one-line DDE
                                // macro instead, without the user name prefix used for a new
                                // process.
                                Commands = new TStringList();
                                try
                                {
                                    CommandLine = CommandLine + "\"" + FileName + "\"";
                                    Commands.Add(CommandLine);
                                    // The main form is the component's owner, but the conversation
                                    // is still freed explicitly in the finally block below.
                                    DDEClientConv = new TDdeClientConv(Borland.Vcl.Units.Forms.Application.MainForm);
                                    try
                                    {
                                        // Manual mode, so the link opens only on the OpenLink call
                                        // and its result can be checked.
                                        DDEClientConv.ConnectMode = TDataMode.ddeManual;
                                        // Service and topic must match what the running program
                                        // serves; if they don't, OpenLink fails and error 1454 is
                                        // shown.
                                        DDEClientConv.SetLink("Transaktionsanalys", "NJDBAppDdeServerConv");
                                        if (DDEClientConv.OpenLink())
                                        {
                                            if (!DDEClientConv.ExecuteMacroLines(Commands, false))
                                            {
                                                TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1453, SysUtils.Format("Internt fel. \"Execute macro lines\" misslyckades.", new[] { "Transaktionsanalys" }), "", "");
                                            }
                                            // Reached after a successful open whether or not the
                                            // macro succeeded, so the link is always closed once
                                            // opened.
                                            DDEClientConv.CloseLink();
                                        }
                                        else
                                        {
                                            TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1454, SysUtils.Format("Internt fel: \"Open link\" misslyckades.", new[] { "Transaktionsanalys" }), "", "");
                                        }
                                    }
                                    finally
                                    {
                                        // Inner finally frees the conversation before the outer
                                        // one frees the command list.
                                        DDEClientConv.Free();
                                    }
                                }
                                finally
                                {
                                    Commands.Free();
                                }
                            }
                        }
                        else
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1458, SysUtils.Format("Det gick inte att starta %0:S. Programmet finns inte kvar här: \"%1:S\".", new[] { "Transaktionsanalys", TransaktionsAnalysPath }), "", "");
                        }
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1457, SysUtils.Format("%0:S finns inte installerad på denna dator.", new[] { "Transaktionsanalys" }), "", "");
                    }
                }
                else
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1456, SysUtils.Format("Den SIE-fil som du tidigare läst in måste finnas kvar på sin tidigare plats för att du ska kunna starta %0:S på detta sätt. Här fanns SIE-filen tidigare: \"%1:S\". (Om filen numera finns sparad på ett annat ställe, kan du ändra den angivna sökvägen på \"Grunduppgifter\", \"Bolagsuppgifter\", fliken \"Övriga uppgifter\".)", new[] { "Transaktionsanalys", FileName }), "", "");
                }
            }
            else
            {
                TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 1455, SysUtils.Format("Du har inte läst in någon SIE-fil. Du måste göra det innan du kan starta %0:S på detta sätt.", new[] { "Transaktionsanalys" }), "", "");
            }
        }

        /// <summary>
        /// Opens a fixed key under HKEY_LOCAL_MACHINE read-only and reads ExecPath and StartPath
        /// from it. Returns true only when the key opens and ExecPath is non-empty; StartPath may
        /// be empty and still counts as success.
        /// </summary>
        public static bool GetTAPath([In] string AppName, ref string ExecPath, ref string StartPath)
        {
            TRegistry Registry;
            bool _GetTAPath = default;
            Registry = new TRegistry(Windows.KEY_READ);
            try
            {
                Registry.RootKey = Windows.HKEY_LOCAL_MACHINE;
                if (Registry.OpenKeyReadOnly("Software\\Renbenor Juridik\\Klientregister\\Transaktionsanalys"))
                {
                    try
                    {
                        // Once the key opens, both ref arguments are overwritten even if the
                        // result ends up false.
                        ExecPath = Registry.ReadString("ExecPath");
                        StartPath = Registry.ReadString("StartPath");
                        if (ExecPath != SysUtils.EmptyStr)
                        {
                            _GetTAPath = true;
                        } /* ENDIF */
                    } /* ENDTRY */
                    finally
                    {
                        // The key is closed before the registry object is freed in the outer
                        // finally.
                        Registry.CloseKey();
                    }
                } /* ENDIF */
            } /* ENDTRY */
            finally
            {
                Registry.Free();
            }
            return _GetTAPath;
        }
    }
}

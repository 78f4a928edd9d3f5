/*
 * Re-imports the SIE file recorded for the active company, but only when its checksum differs from
 * the one stored at the last import. Closing-of-books files (.bks, .pbs) are first extracted by
 * TSieFileReader, whose result replaces the stored name in the block and is deleted in the finally
 * block.
 */
using AuditAppRes.Properties;
using AuditStorageUnit;
using AuditAppUnit;
using BaseAppStorageUnit;
using Borland.Vcl.Units;
using CompDataUnit;
using LogNetUnit;
using CYVEVIAMessagesUnit;
using NavigationViewInterface;
using SieImportUnit;
using Cyvevia.Security;

namespace SieUtilsUnit
{
    public class TSieUtils
    {
        /// <summary>
        /// True when the value Crc32.Crc returns for the block's file name differs from the stored
        /// SieTimeStamp.
        /// </summary>
        internal static bool crc_changed(ref TSieCrcBlock tmp_SieCrcBlock)
        {
            string calc = Crc32.Crc(tmp_SieCrcBlock.SieFileName);

            return tmp_SieCrcBlock.SieTimeStamp != calc;
        }

        /// <summary>
        /// Nothing is imported, and no message is shown, when the stored name or checksum is empty
        /// or the file is missing.
        /// </summary>
        public static void DoUpdateFromSIE()
        {
            TSieCrcBlock SieCrcBlock;
            TAuditStorageUnit StorageUnit;
            bool DelTmp_Import_FileAtEnd = false;
            string CrcFileName = "";


            DelTmp_Import_FileAtEnd = false;

            StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;

            // The navigation view goes back to its default page before any check, even when
            // nothing is imported.
            TNavigationViewServices.NavigationView.SetDefaultPage();
            SieCrcBlock.SieFileName = TCompData.GetFileImport_FileName(StorageUnit);
            SieCrcBlock.SieTimeStamp = TCompData.GetFileImport_CheckSum(StorageUnit);

            try
            {
                // The recorded name is kept here because SieFileName may be replaced by the
                // extracted file below; the import is given this recorded name.
                CrcFileName = SieCrcBlock.SieFileName;
                TLog.Msg(TLog.ev.bmb, "{8E02C3FC-6F5E-4BE2-9A09-177E57BA502F}", TLogLevel.llNormal, TLogType.ltInfo, "TSieUtils.DoUpdateFromSIE Check SIE file - OrginalSieFileName[" + SieCrcBlock.SieFileName + "]");
                if (SieCrcBlock.SieFileName != "" && SysUtils.FileExists(SieCrcBlock.SieFileName) && SieCrcBlock.SieTimeStamp != "")
                {
                    if (SysUtils.AnsiSameText(SysUtils.ExtractFileExt(SieCrcBlock.SieFileName), ".bks") || SysUtils.AnsiSameText(SysUtils.ExtractFileExt(SieCrcBlock.SieFileName), ".pbs"))
                    {
                        // A failed extraction returns at once; the finally block still runs but
                        // deletes nothing because the flag is still false.
                        if (!TSieFileReader.ExtractSieFromClosingOfBooks(ref SieCrcBlock.SieFileName))
                            return;
                        DelTmp_Import_FileAtEnd = true;
                        TLog.Msg(TLog.ev.bmb, "{CDB36B59-5699-4E18-B7CC-E7CAF7D69D80}", TLogLevel.llNormal, TLogType.ltInfo, "TSieUtils.DoUpdateFromSIE Check SIE file - extracted 00A-file[" + SieCrcBlock.SieFileName + "]");
                    } /* ENDIF */

                    if (crc_changed(ref SieCrcBlock))
                        TSieFileReader.Import(StorageUnit, TSieImportType.sitDefault, CrcFileName);
                    else
                        TMEPMessages.ErrMsg(TErrMsgKind.msgStop, 8821, Resources.SieUtils_CrcSame_NoImportOfSameFile, "", "");
                } /* ENDIF */
            } /* ENDTRY */
            finally
            {
                // Only the extracted file is deleted, never the recorded original.
                if (DelTmp_Import_FileAtEnd)
                    SysUtils.DeleteFile(SieCrcBlock.SieFileName);
            }
        }
    }
}

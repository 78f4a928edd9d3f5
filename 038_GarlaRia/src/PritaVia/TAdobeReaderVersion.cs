/*
 * Finds the program Windows associates with PDF files and uses it to open a given PDF, to report
 * that program's path and file version, or to tell whether it is Adobe's reader. UsedPdfReader is
 * the shared lookup: it makes sure a temp.pdf exists in the temp folder, asks FindExecutable for
 * its handler, then deletes the file, returning an empty string on failure. The version, Adobe and
 * installed checks build on its result. LaunchPdfReader runs its own FindExecutable on the
 * caller's file, turns error codes into numbered user messages and starts the handler only on
 * success.
 */
using System;
using System.IO;
using System.Text;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using CyveviaSystemUtils;
using CYVEVIAMessagesUnit;
using GarlaRia;

namespace PritaVia
{
	[Borland.Delphi.TUnitNameAttribute("PritaVia")]
	public partial class TAdobeReaderVersion
	{
		public static void LaunchPdfReader(string aFilePath)
		{
			int SE;
			StringBuilder PdfPath;
			StringBuilder PdfExe;
			string ShortFileName;
			object TempPdfPath;
			object TempPdfExe;
			// A missing file is reported as error 1104 before any shell call is made.
			if (!SysUtils.FileExists(aFilePath)) {
				TMEPMessages.ErrMsg(
					TErrMsgKind.emError,
					1104,
					SysUtils.Format(
						Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
							typeof(PritaVia.Units.PritaVia),
							"PritaVia:PDFFileNotFoundErrMsg"
						),
						new object[] {
							aFilePath
						}
					),
					"",
					""
				);
				return;
			}
			// The short-path form of the file is what FindExecutable looks up, and the same string
			// is later handed to the reader as its argument.
			ShortFileName = SysUtils.ExtractShortPathName(aFilePath);
			PdfPath = new StringBuilder(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ShortFileName, 1, 256));
			// Buffer with 256 characters of capacity for the shell to write the handler's path
			// into.
			PdfExe = new StringBuilder(256);
			try {
				SE =
					(int)ShellAPI.FindExecutable(
						PdfPath.ToString(),
						null,
						PdfExe
					);
				// FindExecutable returns a value above 32 on success; 0, 31, 2 and 3 get their own
				// messages, and any other code below 33 becomes warning 1108 with the number
				// filled in, so code 5 produces the unknown-reader text showing 5.
				switch (SE) {
					case 0: 
						TMEPMessages.ErrMsg(
							TErrMsgKind.emWarning,
							1105,
							Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
								typeof(PritaVia.Units.PritaVia),
								"PritaVia:PDFOutOfResourcesErrMsg"
							),
							"",
							""
						);
						break;
					case 31: 
						// no defined PDF reader
						TMEPMessages.ErrMsg(
							TErrMsgKind.emError,
							1106,
							Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
								typeof(PritaVia.Units.PritaVia),
								"PritaVia:PDFNoReaderErrMsg"
							),
							"",
							""
						);
						break;
					case 2: 
					case 3: 
						// file not found
						TMEPMessages.ErrMsg(
							TErrMsgKind.emError,
							1107,
							SysUtils.Format(
								Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
									typeof(PritaVia.Units.PritaVia),
									"PritaVia:PDFFileNotFoundErrMsg"
								),
								new object[] {
									aFilePath
								}
							),
							"",
							""
						);
						break;
					default:
						if (SE < 33) {
							TMEPMessages.ErrMsg(
								TErrMsgKind.emWarning,
								1108,
								SysUtils.Format(
									Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
										typeof(PritaVia.Units.PritaVia),
										"PritaVia:PDFUnknownReaderErrMsg"
									),
									new object[] {
										SE
									}
								),
								"",
								""
							);
						}
						break;
				}
				// Only a successful lookup opens the file, running the found executable with the
				// PDF path as its parameter.
				if (SE > 32) {
					ShellAPI.ShellExecute(
						IntPtr.Zero,
						"open",
						PdfExe.ToString(),
						PdfPath.ToString(),
						IntPtr.Zero,
						1
					);
				}
			} finally {
				TempPdfPath = PdfPath;
				SysUtils.FreeAndNil(ref TempPdfPath);
				PdfPath = TempPdfPath as StringBuilder;
				TempPdfExe = PdfExe;
				SysUtils.FreeAndNil(ref TempPdfExe);
				PdfExe = TempPdfExe as StringBuilder;
			} // end of try
		}

		public static string UsedPdfReader()
		{
			bool bTmpCreated;
			StringBuilder sRgs;
			int SE;
			string Result = SysUtils.EmptyStr;
			string TempDir, TempPath = default;
			try {
				TempDir = TFileUtils.GetTempPath();
				TempPath = TempDir + "temp.pdf";
				// Remembers whether temp.pdf already existed so an existing file is not created
				// again; the lookup needs a real file to resolve its association.
				bTmpCreated = File.Exists(TempPath);
				if (!bTmpCreated) {
					SysUtils.FileCreate(TempPath);
				}
				sRgs = new StringBuilder(260);
				// Only the bare name is passed, with TempDir as the directory it is resolved in.
				SE =
					(int)ShellAPI.FindExecutable(
						"temp.pdf",
						TempDir,
						sRgs
					);
				if (SE > 32) {
					// success
					Result = sRgs.ToString();
				}
			} finally {
				try {
					// Existence is checked again at cleanup time, and any exception while deleting
					// is swallowed so cleanup itself never throws.
					bTmpCreated = File.Exists(TempPath);
					if (bTmpCreated) {
						File.Delete(TempPath);
					}
				} catch (Exception) {
				} // end of try
			} // end of try
			return Result;
		}

		public static bool AdobeReaderIsUsedPdfReader()
		{
			bool Result;
			// 32 bits
			string AcroRd32Exe = "AcroRd32.exe";
			// 64 bits
			string Acrobat64Exe = "Acrobat.exe";
			// Only the handler's file name is compared, and Equals is case-sensitive, so
			// "AcroRd32.exe" matches while "acrord32.exe" does not; an empty handler path gives
			// false.
			string CurrentReader = SysUtils.ExtractFileName(UsedPdfReader());
			Result = CurrentReader.Equals(AcroRd32Exe) || CurrentReader.Equals(Acrobat64Exe);
			return Result;
		}

		public static string GetAdobeReaderVersion()
		{
			string Result;
			string PdfReader = UsedPdfReader();
			// An empty first result triggers one more lookup before giving up.
			if (PdfReader.Equals("")) {
				PdfReader = UsedPdfReader();
			}
			// The version is read only when the path passes the check against the empty string and
			// still exists on disk; otherwise the result is empty.
			if (
				Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PdfReader, SysUtils.EmptyStr) != 0 &&
				SysUtils.FileExists(PdfReader)
			) {
				Result = TVersionCommon.GetWin32FileVersion(PdfReader);
			} else {
				Result = SysUtils.EmptyStr;
			}
			return Result;
		}

		public static bool PdfReaderIsInstalled()
		{
			// Relies only on the association lookup in UsedPdfReader; unlike
			// GetAdobeReaderVersion, no file-existence check is made here.
			return Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
					UsedPdfReader(),
					SysUtils.EmptyStr
				) != 0;
		}
	} // TAdobeReaderVersion
} // PritaVia

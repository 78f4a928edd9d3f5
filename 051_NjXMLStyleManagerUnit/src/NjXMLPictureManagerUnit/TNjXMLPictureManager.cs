/*
 * Keeps a sorted list of picture ids, each naming a JPEG file in a folder built from a base path
 * plus the manager id. Pictures enter by converting a JPEG or BMP into that folder under a new
 * GUID name, or by copying another manager's folder in Merge; the id list can be rebuilt from
 * disk, and files whose id is no longer listed can be deleted. Only the path, id and list are
 * streamed, not the image files, so a loaded manager depends on its folder still being on disk.
 */
using System;
using Math = System.Math;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using CyveviaSystemUtils;

namespace NjXMLPictureManagerUnit
{

	[TUnitName("NjXMLPictureManagerUnit")]
	public partial class TNjXMLPictureManager : TStringList, System.IDisposable
	{
		internal string FBasePath;
		internal string FManagerID;

		/// <summary>
		/// Lists bare file names in the manager folder; entries are not filtered by attribute, so
		/// directory entries appear too. The caller must free the result.
		/// </summary>
		internal TStringList GetFileList()
		{
			TStringList varResult = default;
			string varManagerIDFolder = default;
			TSearchRec varSearchRec = default;
			varResult = new TStringList();
			varManagerIDFolder = FBasePath + FManagerID + "\\";
			if (SysUtils.FindFirst(varManagerIDFolder + "*.*", SysUtils.faAnyFile, ref varSearchRec) == 0)
			{
				do
				{
					varResult.Add(varSearchRec.Name);
				}
				while (SysUtils.FindNext(ref varSearchRec) == 0);
				SysUtils.FindClose(ref varSearchRec);
			}

			return varResult;
		} //GetFileList

		internal void UpdateHeightWidth(Image aImage, ref double aPictureWidth, ref double aPictureHeight)
		{
			IntPtr varDC = default;
			varDC = Windows.GetDC(IntPtr.Zero);
			// Converts pixels to millimetres: MulDiv(2540, pixels, dpi) gives hundredths of a
			// millimetre, so 96 pixels at 96 dpi gives 2540, then 25.4.
			aPictureWidth = Windows.MulDiv(2540, aImage.Width, Windows.GetDeviceCaps(varDC, Windows.LOGPIXELSX)) / 100.0d;
			aPictureHeight = Windows.MulDiv(2540, aImage.Height, Windows.GetDeviceCaps(varDC, Windows.LOGPIXELSY)) / 100.0d;
			Windows.ReleaseDC(IntPtr.Zero, varDC);
		} //UpdateHeightWidth

		internal void HandleJPG([In] string aFileName, [In] string NewFileName, ref double aPictureWidth, ref double aPictureHeight)
		{
			Image varImage = default;
			varImage = Image.FromFile(aFileName);
			UpdateHeightWidth(varImage, ref aPictureWidth, ref aPictureHeight);
			// The source is always re-saved as JPEG so every stored picture can be found by
			// GetFileName's ".jpg" suffix.
			varImage.Save(NewFileName, ImageFormat.Jpeg);
		} //HandleJPG

		internal void HandleBMP([In] string aFileName, [In] string NewFileName, ref double aPictureWidth, ref double aPictureHeight)
		{
			Image varImage = default;
			varImage = Image.FromFile(aFileName);
			UpdateHeightWidth(varImage, ref aPictureWidth, ref aPictureHeight);
			varImage.Save(NewFileName, ImageFormat.Jpeg);
		} //HandleBMP

		public TNjXMLPictureManager(string aManagerID, [TFileName] string aBasePath)
		{
			// Sorting must stay on because Find in RemovePicturesNotIncluded relies on a sorted
			// list.
			Sorted = true;
			FManagerID = aManagerID;
			FBasePath = aBasePath;
		}

		protected internal bool Disposed_;

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// RemoveDirectory removes only an empty folder, so a folder that still holds
				// pictures is left in place.
				Windows.RemoveDirectory(FBasePath + FManagerID + "\\");
				Disposed_ = true;
			}
		}

		public override void LoadFromStream(TStream Stream)
		{
			// Reads fields in exactly the order SaveToStream writes them: base path, manager id, a
			// four-byte count, then that many ids.
			Clear();
			FBasePath = TStreamHelper.ReadString(Stream);
			FManagerID = TStreamHelper.ReadString(Stream);
			int varCount = default;
			Stream.ReadBuffer(ref varCount, 4);
			for (int varIndex = 0; varIndex < varCount; varIndex++)
			{
				Add(TStreamHelper.ReadString(Stream));
			}

		} //LoadFromStream

		public override void SaveToStream(TStream Stream)
		{
			TStreamHelper.WriteString(Stream, FBasePath);
			TStreamHelper.WriteString(Stream, FManagerID);
			int varCount = Count;
			Stream.WriteBuffer(varCount, 4);
			for (int varIndex = 0; varIndex < varCount; varIndex++)
			{
				TStreamHelper.WriteString(Stream, get_Strings(varIndex));
			}

		} //SaveToStream

		public string AddPicture([TFileName] string aFileName, ref double aPictureWidth, ref double aPictureHeight)
		{
			string varResult = default;
			string varNewFileName = default;
			varResult = DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr();
			// The folder is created even when the extension is unsupported and no picture is
			// added.
			SysUtils.ForceDirectories(FBasePath + FManagerID);
			varNewFileName = FBasePath + FManagerID + "\\" + varResult + ".jpg";
			// Extension comparison ignores case, so ".JPG" and ".Bmp" are accepted; any other type
			// returns an empty string and adds nothing.
			if (SysUtils.AnsiCompareText(SysUtils.ExtractFileExt(aFileName), ".jpg") == 0)
			{
				HandleJPG(aFileName, varNewFileName, ref aPictureWidth, ref aPictureHeight);
			}
			else if (SysUtils.AnsiCompareText(SysUtils.ExtractFileExt(aFileName), ".bmp") == 0)
			{
				HandleBMP(aFileName, varNewFileName, ref aPictureWidth, ref aPictureHeight);
			}
			else
			{
				varResult = "";
			}

			if (!string.IsNullOrEmpty(varResult))
			{
				Add(varResult);
			}

			return varResult;
		} //AddPicture

		public void AddAllPictures()
		{
			TSearchRec varSearchRec = default;
			Clear();
			if (SysUtils.FindFirst(FBasePath + FManagerID + "\\*.*", SysUtils.faAnyFile, ref varSearchRec) == 0)
			{
				do
				{
					// Directory entries are skipped, and the extension is dropped so each entry
					// matches the id form used by AddPicture.
					if ((varSearchRec.Attr & SysUtils.faDirectory) == 0)
					{
						Add(SysUtils.ChangeFileExt(varSearchRec.Name, ""));
					}
				}
				while (SysUtils.FindNext(ref varSearchRec) == 0);
				SysUtils.FindClose(ref varSearchRec);
			}

		} //AddAllPictures

		public void DeleteAllPictures()
		{
			string varFileName = default;
			TStringList varList = default;
			varFileName = FBasePath + FManagerID + "\\";
			varList = GetFileList();
			try
			{
				for (int varIndex = 0; varIndex < varList.Count; varIndex++)
				{
					SysUtils.DeleteFile(varFileName + varList.get_Strings(varIndex));
				}

			}
			finally
			{
				varList.Free();
			}

		} //DeleteAllPictures

		/// <summary>
		/// Removes only the id from the list; the file stays until RemovePicturesNotIncluded runs.
		/// </summary>
		public void RemovePicture(string aImageId)
		{
			int varIndex = default;
			varIndex = base.IndexOf(aImageId);
			if (varIndex != -1)
			{
				Delete(varIndex);
			}

		} //RemovePicture

		public void RemovePicturesNotIncluded()
		{
			TSearchRec varSearchRec = default;
			TStringList varList = default;
			int varList_Pos = default;
			varList = new TStringList();
			try
			{
				// Names are collected first and deleted after the search ends, rather than
				// deleting while the directory is still being enumerated.
				if (SysUtils.FindFirst(FBasePath + FManagerID + "\\*.*", SysUtils.faAnyFile, ref varSearchRec) == 0)
				{
					do
					{
						if (!this.Find(SysUtils.ChangeFileExt(varSearchRec.Name, ""), ref varList_Pos))
						{
							varList.Add(varSearchRec.Name);
						}

					}
					while (SysUtils.FindNext(ref varSearchRec) == 0);
					SysUtils.FindClose(ref varSearchRec);
				}

				for (int varIndex = 0; varIndex < varList.Count; varIndex++)
				{
					SysUtils.DeleteFile(FBasePath + FManagerID + "\\" + varList.get_Strings(varIndex));
				}

			}
			finally
			{
				varList.Free();
			}

		} //RemovePicturesNotIncluded

		public void UpdateDgdStreamFolder()
		{
			RemovePicturesNotIncluded();
			// The folder is removed only once no ids remain.
			if (Count == 0)
			{
				SysUtils.RemoveDir(FBasePath + ManagerID, false);
			}

		} //UpdateDgdStreamFolder

		[return: TFileName]
		public string GetFileName(string aImageID)
		{
			return FBasePath + FManagerID + "\\" + aImageID + ".jpg";
		} //GetFileName

		[return: TFileName]
		public string GetFileNameFromHRef(IXMLNode Node)
		{
			string varResult = default;
			string varTmpStr = default;
			varTmpStr = Convert.ToString(Node.GetAttribute("xlink:href"));
			// Drops the first ten characters of the href and keeps the rest as the file name; a
			// value of ten characters or fewer becomes empty.
			varTmpStr = varTmpStr.Length > 10 ? varTmpStr.Substring(10) : string.Empty;
			varTmpStr = SysUtils.ChangeFileExt(varTmpStr, "");
			varResult = GetFileName(varTmpStr);
			return varResult;
		} //GetFileNameFromHRef

		public static double TwipsToCM([In] int Value)
		{
			// 1440 twips make one inch of 2.54 cm, so 1440 gives MulDiv 2540, then 2.54.
			return Windows.MulDiv(2540, Value, 1440) / 1000.0d;
		} //TwipsToCM

		public static int CMToTwips([In] double Value)
		{
			// Inverse of TwipsToCM, rounded: 2.54 cm gives 1440 twips.
			return (int) Math.Round(Value / 2.54d * 1440d);
		} //CMToTwips

		public void Merge(TNjXMLPictureManager aXMLPictureManager)
		{
			string varStrFileNameOrg = default;
			string varStrFileNameDest = default;
			TStringList varList = default;
			// Clears the list and this manager's files before copying, so the result mirrors only
			// the other manager's folder.
			Clear();
			DeleteAllPictures();
			varStrFileNameOrg = aXMLPictureManager.FBasePath + aXMLPictureManager.FManagerID + "\\";
			varStrFileNameDest = FBasePath + FManagerID + "\\";
			SysUtils.ForceDirectories(FBasePath + FManagerID);
			varList = aXMLPictureManager.GetFileList();
			try
			{
				for (int varPos = 0; varPos < varList.Count; varPos++)
				{
					// Existing destination files are overwritten, and only files that copied
					// successfully are added as ids.
					if (Windows.CopyFile(varStrFileNameOrg + varList.get_Strings(varPos), varStrFileNameDest + varList.get_Strings(varPos), false))
					{
						Add(SysUtils.ChangeFileExt(varList.get_Strings(varPos), ""));
					}
				}

			}
			finally
			{
				varList.Free();
			}

		} //Merge

		[Browsable(false)]
		public string ManagerID
		{
			get
			{
				return FManagerID;
			}

		}

	} // TNjXMLPictureManager

}

/*
 * Manages a copy-out/copy-back workflow between a shared network folder and a per-machine local
 * checkout folder. A file's lock is kept in three metadata entries inside the network file itself,
 * written through a storage read manager. The network copy is made read-only while it is locked.
 * CheckOut, CheckIn and UndoCheckout map each path to its counterpart by stripping one root and
 * prefixing the other. They then choose a branch from whether each copy exists and who holds the
 * lock, asking the user before destructive steps, and pass each completed check-in or undo to the
 * command list file in the checkout folder.
 */
using System;
using System.ComponentModel;
using System.Text;
using CYVEVIASettingsUnit;
using CYVEVIAMessagesUnit;
using Borland.Vcl;
using StorageTypes;
using StorageManagerUnit;
using SimpleCheckoutCommandsUnit;
namespace SimpleCheckoutTypesUnit
{
	[Borland.Delphi.TUnitName("SimpleCheckoutTypesUnit")]
	public partial class TSimpleCheckoutManager
	{
		/// <summary>
		/// Current checkout mode. ValidateState changes it and persists the change, while the State
		/// setter only assigns it.
		/// </summary>
		internal TSimpleCheckoutState FState;
		/// <summary>
		/// Name written into the lock mark, and compared case-insensitively with the lock holder's
		/// name in CheckIn and UndoCheckout.
		/// </summary>
		internal String FUserName;
		internal void SetState(TSimpleCheckoutState Value)
		{
			FState = Value;
		}
		
		internal void SetUserName(String Value)
		{
			FUserName = Value;
		}
		
		/// <summary>
		/// Strips the root Path from the front of SubDirToPath (case-insensitive), plus one leading
		/// path delimiter if one is left. Example: Path "C:\Net" and "C:\Net\a\b.doc" give
		/// "\a\b.doc" after the delete, then "a\b.doc"; with Path "C:\Net\" the result is the same
		/// without the second delete. Throws when Path is longer than SubDirToPath or is not its
		/// prefix.
		/// </summary>
		internal String GetRelativePath(String Path, String SubDirToPath)
		{
			String Result = default(System.String);
			if ((Path?.Length ?? 0) <= (SubDirToPath?.Length ?? 0))
			{
				if (Borland.Vcl.Units.SysUtils.SameText(Path, Borland.Delphi.Units.System.Copy(SubDirToPath, 1, Path?.Length ?? 0)))
				{
					Borland.Delphi.Units.System.Delete(ref SubDirToPath, 1, Path?.Length ?? 0);
					// The leading delimiter only remains when Path had no trailing one; removing
					// it lets callers append the result after IncludeTrailingPathDelimiter.
					if ((SubDirToPath?.Length ?? 0) > 0 && ((SubDirToPath)[0]) == Borland.Vcl.Units.SysUtils.PathDelim[0])
					{
						Borland.Delphi.Units.System.Delete(ref SubDirToPath, 1, 1);
					}
					Result = SubDirToPath;
				}
				else
				{
					throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.GetRelativePathFaild, (new Object[]{ Path, SubDirToPath})));
				}
			}
			else
			{
				throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.GetRelativePathFaild, (new Object[]{ Path, SubDirToPath})));
			}
			return Result;
		}
		
		/// <summary>
		/// Writes or clears the lock mark in the file's metadata. Only an archive reporting asOk is
		/// changed; any other status throws with the path and the requested state as an integer.
		/// The metadata write needs a writable file, so CheckOut and the undo paths clear the
		/// read-only attribute before calling.
		/// </summary>
		internal void UpdateCheckedOutMarkInFile(String FilePath, TFileCheckOutState LockState)
		{
			IReadManager Reader = TStorageManager.GetReadManager(FilePath);
			if (Reader.GetArchiveStatus() == TArchiveStatus.asOk)
			{
				// A LockState matching neither case leaves the metadata unchanged.
				switch (LockState)
				{
					case TFileCheckOutState.lsOpen: 
						
						// Releasing empties all three entries, so GetCheckOutInfo then reads the
						// state as open and GetCheckOutTime returns zero for the blank time.
						Reader.GetMetaData()["SCO_CHECKEDOUT"] = "";
						Reader.GetMetaData()["SCO_CHECKEDOUT_NAME"] = "";
						Reader.GetMetaData()["SCO_CHECKEDOUT_TIME"] = "";
						break;
					case TFileCheckOutState.lsCheckedOut: 
						
						Reader.GetMetaData()["SCO_CHECKEDOUT"] = "LOCKED";
						Reader.GetMetaData()["SCO_CHECKEDOUT_NAME"] = FUserName;
						// Stored as date text, one space, then time text. GetCheckOutTime splits
						// at the first space, so reading relies on the same date and time format
						// settings.
						Reader.GetMetaData()["SCO_CHECKEDOUT_TIME"] = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Date()) + " " + Borland.Vcl.Units.SysUtils.TimeToStr(Borland.Vcl.Units.SysUtils.Now());
						break;
				}
			}
			else
			{
				throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotUpdateCheckOutMarkInFile, (new Object[]{ FilePath, (int)LockState})));
			}
			((IDisposable)Reader).Dispose(); // the interface's release writes the changed metadata
		}
		
		/// <summary>
		/// Parses the text written by UpdateCheckedOutMarkInFile back to a TDateTime; blank or
		/// whitespace-only input gives zero.
		/// </summary>
		internal Borland.Delphi.TDateTime GetCheckOutTime(String DateTimeStr)
		{
			Borland.Delphi.TDateTime Result = default(Borland.Delphi.TDateTime);
			Borland.Delphi.TDateTime DateValue = default(Borland.Delphi.TDateTime);
			int SpacePos = default(int);
			DateTimeStr = Borland.Vcl.Units.SysUtils.Trim(DateTimeStr);
			if (Borland.Vcl.Units.SysUtils.CompareStr(DateTimeStr, "") != 0)
			{
				SpacePos = Borland.Delphi.Units.System.Pos(" ", DateTimeStr);
				// Everything before the first space is taken as the date.
				DateValue = Borland.Vcl.Units.SysUtils.StrToDate(Borland.Delphi.Units.System.Copy(DateTimeStr, 1, SpacePos - 1));
				// Deletes up to and including the space, leaving only the time text.
				Borland.Delphi.Units.System.Delete(ref DateTimeStr, 1, SpacePos);
				DateTimeStr = Borland.Vcl.Units.SysUtils.Trim(DateTimeStr);
				// The date is a whole day count and the time a day fraction, so adding them gives
				// the full moment, e.g. 45000 plus 12:00 as 0.5 gives 45000.5.
				Result = DateValue + Borland.Vcl.Units.SysUtils.StrToTime(DateTimeStr);
			}
			else
			{
				Result = (Borland.Delphi.TDateTime)0;
			}
			return Result;
		}
		
		/// <summary>
		/// Reads the lock mark from metadata. Null metadata returns false with the defaults set
		/// below. Otherwise it returns true, with lsCheckedOut only when the flag equals "LOCKED"
		/// exactly; name and time are read whatever the flag says.
		/// </summary>
		internal bool GetCheckOutInfo(TStorageMetaData MetaData, out TFileCheckOutState CheckOutState, out String UserName, out Borland.Delphi.TDateTime CheckedOutTime)
		{
			bool Result = false;
			// Outputs are assigned up front so every return path leaves them defined.
			CheckOutState = TFileCheckOutState.lsOpen;
			UserName = "";
			CheckedOutTime = default(Borland.Delphi.TDateTime);
			if (MetaData != null)
			{
				if (Borland.Vcl.Units.SysUtils.CompareStr(MetaData["SCO_CHECKEDOUT"], "LOCKED") == 0)
				{
					CheckOutState = TFileCheckOutState.lsCheckedOut;
				}
				else
				{
					CheckOutState = TFileCheckOutState.lsOpen;
				}
				UserName = MetaData["SCO_CHECKEDOUT_NAME"];
				CheckedOutTime = GetCheckOutTime(MetaData["SCO_CHECKEDOUT_TIME"]);
				Result = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Sets or clears only the read-only bit, keeping the other attributes. It then rereads the
		/// attributes and throws if the bit did not change as asked.
		/// </summary>
		internal void UpdateReadOnly(String FilePath, bool ToReadOnly)
		{
			if (ToReadOnly)
			{
				Borland.Vcl.Units.SysUtils.FileSetAttr(FilePath, Borland.Vcl.Units.SysUtils.FileGetAttr(FilePath) | Borland.Vcl.Units.SysUtils.faReadOnly);
				if ((Borland.Vcl.Units.SysUtils.FileGetAttr(FilePath) & Borland.Vcl.Units.SysUtils.faReadOnly) == 0)
				{
					throw new TSimpleCheckoutException(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotMarkCheckoutFileAsReadOnly);
				}
			}
			else
			{
				Borland.Vcl.Units.SysUtils.FileSetAttr(FilePath, Borland.Vcl.Units.SysUtils.FileGetAttr(FilePath) & ~Borland.Vcl.Units.SysUtils.faReadOnly);
				if ((Borland.Vcl.Units.SysUtils.FileGetAttr(FilePath) & Borland.Vcl.Units.SysUtils.faReadOnly) != 0)
				{
					throw new TSimpleCheckoutException(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotMarkCheckoutFileWritable);
				}
			}
		}
		
		/// <summary>
		/// Deletes a file only if it lies under the local checkout folder, then removes directories
		/// left empty between it and that folder. A path elsewhere throws.
		/// </summary>
		internal void DeleteLocalFile(String LocalFilePath)
		{
			if (FileInLocalPath(LocalFilePath))
			{
				// The folder is fetched before deleting so DeleteEmptyDirectories knows where to
				// stop.
				String LocalFilePathFolder = GetCheckoutFolder(true);
				String LocalFilePathWithoutFileName = Borland.Vcl.Units.SysUtils.ExtractFilePath(LocalFilePath);
				Borland.Vcl.Units.Windows.DeleteFile(LocalFilePath);
				DeleteEmptyDirectories(LocalFilePathFolder, LocalFilePathWithoutFileName);
			}
			else
			{
				throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotDeleteFileNotInLocalPath, (new Object[]{ GetCheckoutFolder(true), LocalFilePath})));
			}
		}
		
		/// <summary>
		/// After the user confirms, replaces an unlocked network file with the local copy.
		/// Declining leaves both files untouched.
		/// </summary>
		internal void MoveLocalFileOverNotCheckedOutNetworkFile(String NetworkFilePath, String LocalFilePath)
		{
			if (TMEPMessages.AskMsg(5401, SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.MoveLocalFileOverNotCheckedOutNetworkFileMsg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
			{
				UpdateReadOnly(NetworkFilePath, false);
				Borland.Vcl.Units.Windows.DeleteFile(NetworkFilePath);
				// CopyFile is called with fail-if-exists set, which is why the network file is
				// made writable and deleted first. The copied file carries the metadata the local
				// copy had when CheckOut took it, before the network file was marked.
				if (!Borland.Vcl.Units.Windows.CopyFile(LocalFilePath, NetworkFilePath, true))
				{
					throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotCopyFile, (new Object[]{ LocalFilePath, NetworkFilePath})));
				}
				// Only reached when the copy succeeded: the local file and its empty folders go,
				// then the check-in is passed to the command list.
				DeleteLocalFile(LocalFilePath);
				TSimpleCheckoutCommandList.RunCheckIn(GetCommandListFilePath(), LocalFilePath);
			}
		}
		
		/// <summary>
		/// Used when the network file is missing. After confirmation, it creates the network
		/// directory if needed and copies the local file there. The open mark, the writable
		/// attribute, the local delete and the check-in record all run only if the copy succeeds.
		/// </summary>
		internal void MoveLocalFileToNetworkNoPreviousFileExist(String NetworkFilePath, String LocalFilePath)
		{
			if (TMEPMessages.AskMsg(5402, SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.MoveLocalFileToNetworkNoPreviousFileExistMsg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
			{
				String Path = Borland.Vcl.Units.SysUtils.ExtractFilePath(NetworkFilePath);
				if (Borland.Vcl.Units.SysUtils.DirectoryExists(Path) || Borland.Vcl.Units.SysUtils.ForceDirectories(Path))
				{
					if (Borland.Vcl.Units.Windows.CopyFile(LocalFilePath, NetworkFilePath, true))
					{
						UpdateCheckedOutMarkInFile(NetworkFilePath, TFileCheckOutState.lsOpen);
						UpdateReadOnly(NetworkFilePath, false);
						DeleteLocalFile(LocalFilePath);
						TSimpleCheckoutCommandList.RunCheckIn(GetCommandListFilePath(), LocalFilePath);
					}
				}
				else
				{
					throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotCreatePath, (new Object[]{ Path})));
				}
			}
		}
		
		/// <summary>
		/// Clears the lock on a network file that has no local counterpart, after showing the
		/// holder's name and lock time. The lock is cleared whichever user holds it, and an
		/// unlocked file is left alone.
		/// </summary>
		internal void UndoCheckoutOnNetworkFileWhenNoLocalExist(String NetworkFilePath, String LocalFilePath)
		{
			bool CheckedOut = default(bool);
			String LockedByUser = default(System.String);
			Borland.Delphi.TDateTime LockedByDateTime = default(Borland.Delphi.TDateTime);
			CheckedOut = IsCheckedOut(NetworkFilePath, out LockedByUser, out LockedByDateTime);
			if (CheckedOut)
			{
				String Msg = Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.UndoCheckoutOnNetworkFileWhenNoLocalExistMsg, (new Object[]{ NetworkFilePath, LockedByUser, Borland.Vcl.Units.SysUtils.DateToStr(LockedByDateTime), Borland.Vcl.Units.SysUtils.TimeToStr(LockedByDateTime)}));
				if (TMEPMessages.AskMsg(5403, Msg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
				{
					// Read-only is cleared first because the metadata write needs a writable file.
					UpdateReadOnly(NetworkFilePath, false);
					UpdateCheckedOutMarkInFile(NetworkFilePath, TFileCheckOutState.lsOpen);
				}
			}
		}
		
		/// <summary>
		/// Overwrites a network file that another user has locked, after a prompt naming that user
		/// and the lock time. The remaining steps match MoveLocalFileOverNotCheckedOutNetworkFile.
		/// </summary>
		internal void MoveLocalFileOverAnotherPersonsCheckedOutNetworkFile(String NetworkFilePath, String LocalFilePath, String UserName, Borland.Delphi.TDateTime DateTime)
		{
			String DateTimeStr = Borland.Vcl.Units.SysUtils.DateToStr(DateTime) + " " + Borland.Vcl.Units.SysUtils.TimeToStr(DateTime);
			if (TMEPMessages.AskMsg(5404, Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.MoveLocalFileOverAnotherPersonsCheckedOutNetworkFileMsg, (new Object[]{ UserName, DateTimeStr})), TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
			{
				UpdateReadOnly(NetworkFilePath, false);
				Borland.Vcl.Units.Windows.DeleteFile(NetworkFilePath);
				if (!Borland.Vcl.Units.Windows.CopyFile(LocalFilePath, NetworkFilePath, true))
				{
					throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotCopyFile, (new Object[]{ LocalFilePath, NetworkFilePath})));
				}
				DeleteLocalFile(LocalFilePath);
				TSimpleCheckoutCommandList.RunCheckIn(GetCommandListFilePath(), LocalFilePath);
			}
		}
		
		/// <summary>
		/// Discards the local copy when the network file is not locked and records it as an undone
		/// checkout; the network file is not touched.
		/// </summary>
		internal void NetworkFileNotCheckOutButLocalExist_RemoveLocal(String NetworkFilePath, String LocalFilePath)
		{
			if (TMEPMessages.AskMsg(5405, SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NetworkFileNotCheckOutButLocalExist_RemoveLocalMsg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
			{
				DeleteLocalFile(LocalFilePath);
				TSimpleCheckoutCommandList.RunUndoCheckOut(GetCommandListFilePath(), LocalFilePath);
			}
		}
		
		/// <summary>
		/// Discards the local copy when another user holds the lock; that user's lock stays in
		/// place.
		/// </summary>
		internal void NetworkFileCheckOutByAnotherUser_RemoveLocal(String UserName, String NetworkFilePath, String LocalFilePath)
		{
			String Msg = default(System.String);
			Msg = Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NetworkFileCheckOutByAnotherUser_RemoveLocalMsg, (new Object[]{ UserName}));
			if (TMEPMessages.AskMsg(5406, Msg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
			{
				DeleteLocalFile(LocalFilePath);
				TSimpleCheckoutCommandList.RunUndoCheckOut(GetCommandListFilePath(), LocalFilePath);
			}
		}
		
		/// <summary>
		/// Removes SubPathToStopPath and then each parent in turn, stopping at StopPath or at the
		/// first directory that cannot be removed. Example: "C:\L\" and "C:\L\a\b\" become "C:\L"
		/// and "C:\L\a\b". After "b" is removed, the cut at the last delimiter gives "C:\L\a", then
		/// "C:\L", which equals StopPath and ends the loop.
		/// </summary>
		internal void DeleteEmptyDirectories(String StopPath, String SubPathToStopPath)
		{
			StopPath = Borland.Vcl.Units.SysUtils.ExcludeTrailingPathDelimiter(StopPath);
			SubPathToStopPath = Borland.Vcl.Units.SysUtils.ExcludeTrailingPathDelimiter(SubPathToStopPath);
			// The comparison is case-sensitive; trailing delimiters were stripped above so "C:\L\"
			// and "C:\L" compare equal.
			bool Tried = Borland.Vcl.Units.SysUtils.CompareStr(StopPath, SubPathToStopPath) != 0;
			while (Tried && Borland.Vcl.Units.SysUtils.RemoveDir(SubPathToStopPath, false))
			{
				int Pos = Borland.Vcl.Units.SysUtils.LastDelimiter(Borland.Vcl.Units.SysUtils.PathDelim.ToString(), SubPathToStopPath);
				// A path with no delimiter left has no parent, so the loop ends.
				if (Pos > 0)
				{
					SubPathToStopPath = Borland.Delphi.Units.System.Copy(SubPathToStopPath, 1, Pos - 1);
					Tried = Borland.Vcl.Units.SysUtils.CompareStr(StopPath, SubPathToStopPath) != 0;
				}
				else
				{
					Tried = false;
				}
			}
		}
		
		/// <summary>
		/// True when either path is a case-insensitive prefix of the other, meaning one folder lies
		/// inside the other. The checkout folder is looked up without being created. Its trailing
		/// delimiter takes part: local "D:\W\" and network "D:\W" match because the first four
		/// characters of the local path equal the network path.
		/// </summary>
		public bool CheckifNetworkAndLocalPathsPartOfEachOver(String NetworkPath)
		{
			bool Result = default(bool);
			String LocalCheckoutFolder = GetCheckoutFolder(false);
			if ((LocalCheckoutFolder?.Length ?? 0) < (NetworkPath?.Length ?? 0))
			{
				Result = Borland.Vcl.Units.SysUtils.SameText(Borland.Delphi.Units.System.Copy(NetworkPath, 1, LocalCheckoutFolder?.Length ?? 0), LocalCheckoutFolder);
			}
			else
			{
				Result = Borland.Vcl.Units.SysUtils.SameText(Borland.Delphi.Units.System.Copy(LocalCheckoutFolder, 1, NetworkPath?.Length ?? 0), NetworkPath);
			}
			return Result;
		}
		
		/// <summary>
		/// Corrects FState against the network folder and persists each change. Overlapping folders
		/// force scsNoCheckout with an error. In network mode a missing network folder drops to
		/// local mode without asking; in local mode a reachable network folder switches back only
		/// if the user agrees. In scsNoCheckout nothing changes.
		/// </summary>
		public void ValidateState(String NetworkPath)
		{
			if ((FState) != TSimpleCheckoutState.scsNoCheckout && CheckifNetworkAndLocalPathsPartOfEachOver(NetworkPath))
			{
				TMEPMessages.ErrMsg(TErrMsgKind.emkOk, 5408, SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NetworkAndLocalPathsMayNotBePartOfEachOverMsg, "", "");
				FState = TSimpleCheckoutState.scsNoCheckout;
				WriteSettings();
			}
			else
			{
				if ((FState) == TSimpleCheckoutState.scsNetworkCheckout)
				{
					if (!Borland.Vcl.Units.SysUtils.DirectoryExists(NetworkPath))
					{
						FState = TSimpleCheckoutState.scsLocalCheckout;
						WriteSettings();
					}
				}
				else
				{
					if ((FState) == TSimpleCheckoutState.scsLocalCheckout)
					{
						if (Borland.Vcl.Units.SysUtils.DirectoryExists(NetworkPath) && TMEPMessages.AskMsg(5407, SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NetworkIsOnlineAskSwitchToNetworkMsg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
						{
							FState = TSimpleCheckoutState.scsNetworkCheckout;
							WriteSettings();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Creates the local checkout folder, as a side effect of GetCheckoutFolder, only in local
		/// checkout mode.
		/// </summary>
		public void NeededToCreateLocalDir()
		{
			if ((FState) == TSimpleCheckoutState.scsLocalCheckout)
			{
				GetCheckoutFolder(true);
			}
		}
		
		/// <summary>
		/// True only when the network file's metadata carries the lock flag. Metadata is read for
		/// asOk, asReadOnly and asWrongFormat. Any other status returns false with an empty name
		/// and zero time.
		/// </summary>
		public bool IsCheckedOut(String NetworkFilePath, out String Name, out Borland.Delphi.TDateTime DateTime)
		{
			bool Result = false;
			IReadManager Reader = default(StorageTypes.IReadManager);
			TFileCheckOutState CheckOutState = default(TFileCheckOutState);
			Name = "";
			DateTime = default(Borland.Delphi.TDateTime);
			Reader = TStorageManager.GetReadManager(NetworkFilePath);
			TArchiveStatus Status = Reader.GetArchiveStatus();
			if (Status == TArchiveStatus.asOk || Status == TArchiveStatus.asReadOnly || Status == TArchiveStatus.asWrongFormat)
			{
				if (GetCheckOutInfo(Reader.GetMetaData(), out CheckOutState, out Name, out DateTime))
				{
					Result = CheckOutState == TFileCheckOutState.lsCheckedOut;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Copies a network file to the matching place under the local checkout folder, then marks
		/// the network copy as locked by FUserName and makes it read-only. An existing local file
		/// is deleted only if the user agrees; otherwise the method returns with nothing changed.
		/// </summary>
		public void CheckOut(String NetworkPath, String NetworkFilePath)
		{
			bool Ok = default(bool);
			String Path = default(System.String);
			String LocalFilePath = default(System.String);
			GetLocalFilePathFromNetworkFilePath(NetworkPath, NetworkFilePath, out LocalFilePath);
			if (Borland.Vcl.Units.SysUtils.FileExists(LocalFilePath))
			{
				if (TMEPMessages.AskMsg(5400, SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.LocalCheckOutFilePathAlreadyExistMsg, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
				{
					if (!Borland.Vcl.Units.Windows.DeleteFile(LocalFilePath))
					{
						throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotDeletePreviouseFile, (new Object[]{ LocalFilePath})));
					}
				}
				else
				{
					return;
				}
			}
			Path = Borland.Vcl.Units.SysUtils.ExtractFilePath(LocalFilePath);
			// ForceDirectories creates any missing parents of the local path.
			Ok = Borland.Vcl.Units.SysUtils.DirectoryExists(Path) || Borland.Vcl.Units.SysUtils.ForceDirectories(Path);
			if (Ok)
			{
				// The copy happens before the mark, so the local copy keeps the metadata the
				// network file had before this checkout.
				if (Borland.Vcl.Units.Windows.CopyFile(NetworkFilePath, LocalFilePath, true))
				{
					// The attribute is cleared so the metadata can be written, then set again so
					// the network copy stays read-only while locked.
					UpdateReadOnly(NetworkFilePath, false);
					UpdateCheckedOutMarkInFile(NetworkFilePath, TFileCheckOutState.lsCheckedOut);
					UpdateReadOnly(NetworkFilePath, true);
				}
				else
				{
					throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotCopyFile, (new Object[]{ NetworkFilePath, LocalFilePath})));
				}
			}
			else
			{
				throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotCreatePath, (new Object[]{ Path})));
			}
		}
		
		/// <summary>
		/// Accepts either a network path or a local path. A network path is mapped to its local
		/// path and, if that file exists, handled again through the local branch; otherwise only
		/// clearing the network lock is offered. A path under neither folder, or a local path with
		/// no file, does nothing.
		/// </summary>
		public void UndoCheckout(String NetworkPath, String FilePath)
		{
			if (FileInNetworkPath(NetworkPath, FilePath))
			{
				String NetworkFilePath = FilePath;
				String LocalFilePath = default(System.String);
				GetLocalFilePathFromNetworkFilePath(NetworkPath, NetworkFilePath, out LocalFilePath);
				if (Borland.Vcl.Units.SysUtils.FileExists(LocalFilePath))
				{
					// The recursive call reaches the local branch only while the checkout folder
					// lies outside NetworkPath, which ValidateState checks for.
					UndoCheckout(NetworkPath, LocalFilePath);
				}
				else
				{
					UndoCheckoutOnNetworkFileWhenNoLocalExist(NetworkFilePath, LocalFilePath);
				}
			}
			else
			{
				if (FileInLocalPath(FilePath))
				{
					String LocalFilePath = FilePath;
					if (Borland.Vcl.Units.SysUtils.FileExists(LocalFilePath))
					{
						String NetworkFilePath = default(System.String);
						GetNetworkFilePathFromLocalFilePath(NetworkPath, LocalFilePath, out NetworkFilePath);
						// The case is chosen from the network file: missing, locked by this user,
						// locked by another user, or unlocked.
						if (Borland.Vcl.Units.SysUtils.FileExists(NetworkFilePath))
						{
							String LockedByUserName = default(System.String);
							Borland.Delphi.TDateTime LockedTime = default(Borland.Delphi.TDateTime);
							if (IsCheckedOut(NetworkFilePath, out LockedByUserName, out LockedTime))
							{
								if (Borland.Vcl.Units.SysUtils.SameText(LockedByUserName, UserName))
								{
									// Own lock: the network file is made writable and unlocked,
									// and the local edits are discarded.
									UpdateReadOnly(NetworkFilePath, false);
									UpdateCheckedOutMarkInFile(NetworkFilePath, TFileCheckOutState.lsOpen);
									DeleteLocalFile(LocalFilePath);
									TSimpleCheckoutCommandList.RunUndoCheckOut(GetCommandListFilePath(), LocalFilePath);
								}
								else
								{
									NetworkFileCheckOutByAnotherUser_RemoveLocal(LockedByUserName, NetworkFilePath, LocalFilePath);
								}
							}
							else
							{
								NetworkFileNotCheckOutButLocalExist_RemoveLocal(NetworkFilePath, LocalFilePath);
							}
						}
						else
						{
							// With no network file, the local copy is offered for upload, so an
							// undo can end as a check-in.
							MoveLocalFileToNetworkNoPreviousFileExist(NetworkFilePath, LocalFilePath);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same dispatch as UndoCheckout, but it writes the local copy back in every case that has
		/// a local file. Unlike UndoCheckout, it throws when the local file is missing or the path
		/// is under neither folder.
		/// </summary>
		public void CheckIn(String NetworkPath, String FilePath)
		{
			if (FileInNetworkPath(NetworkPath, FilePath))
			{
				String NetworkFilePath = FilePath;
				String LocalFilePath = default(System.String);
				GetLocalFilePathFromNetworkFilePath(NetworkPath, NetworkFilePath, out LocalFilePath);
				if (Borland.Vcl.Units.SysUtils.FileExists(LocalFilePath))
				{
					CheckIn(NetworkPath, LocalFilePath);
				}
				else
				{
					throw new TSimpleCheckoutException(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NotLocalFileToCheckIn);
				}
			}
			else
			{
				if (FileInLocalPath(FilePath))
				{
					String LocalFilePath = FilePath;
					if (Borland.Vcl.Units.SysUtils.FileExists(LocalFilePath))
					{
						String NetworkFilePath = default(System.String);
						GetNetworkFilePathFromLocalFilePath(NetworkPath, LocalFilePath, out NetworkFilePath);
						if (Borland.Vcl.Units.SysUtils.FileExists(NetworkFilePath))
						{
							String LockedByUserName = default(System.String);
							Borland.Delphi.TDateTime LockedTime = default(Borland.Delphi.TDateTime);
							if (IsCheckedOut(NetworkFilePath, out LockedByUserName, out LockedTime))
							{
								if (Borland.Vcl.Units.SysUtils.SameText(LockedByUserName, UserName))
								{
									// Own lock: the network file is replaced without asking. No
									// separate unlock is written, since the local copy predates
									// CheckOut's mark.
									UpdateReadOnly(NetworkFilePath, false);
									Borland.Vcl.Units.Windows.DeleteFile(NetworkFilePath);
									if (!Borland.Vcl.Units.Windows.CopyFile(LocalFilePath, NetworkFilePath, true))
									{
										throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.CanNotCopyFile, (new Object[]{ LocalFilePath, NetworkFilePath})));
									}
									DeleteLocalFile(LocalFilePath);
									TSimpleCheckoutCommandList.RunCheckIn(GetCommandListFilePath(), LocalFilePath);
								}
								else
								{
									MoveLocalFileOverAnotherPersonsCheckedOutNetworkFile(NetworkFilePath, LocalFilePath, LockedByUserName, LockedTime);
								}
							}
							else
							{
								MoveLocalFileOverNotCheckedOutNetworkFile(NetworkFilePath, LocalFilePath);
							}
						}
						else
						{
							MoveLocalFileToNetworkNoPreviousFileExist(NetworkFilePath, LocalFilePath);
						}
					}
					else
					{
						throw new TSimpleCheckoutException(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NotLocalFileToCheckIn);
					}
				}
				else
				{
					// GetCheckoutFolder(true) creates the local folder even while building this
					// message.
					throw new TSimpleCheckoutException(Borland.Vcl.Units.SysUtils.Format(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.FileNotInNetworkOrLocalPath, (new Object[]{ NetworkPath, GetCheckoutFolder(true)})));
				}
			}
		}
		
		/// <summary>
		/// Appends a move-to-network command for a data file to the command list file. The existing
		/// list is read first so earlier commands are kept, and the whole list is written back.
		/// </summary>
		public void AddDataFile(String ConnectedToLocalFile, String LocalDataFileName, String OriginalDataFileName)
		{
			TSimpleCheckoutCommandList Commands = new TSimpleCheckoutCommandList();
			String CommandListFilePath = GetCommandListFilePath();
			if (Borland.Vcl.Units.SysUtils.FileExists(CommandListFilePath))
			{
				Commands.ReadFile(CommandListFilePath);
			}
			Commands.Add(new TMoveFileToNetwork(ConnectedToLocalFile, LocalDataFileName, OriginalDataFileName));
			Commands.WriteFile(CommandListFilePath);
			Commands.Free();
		}
		
		/// <summary>
		/// The command list lives under a fixed file name directly inside the checkout folder,
		/// which is created if missing.
		/// </summary>
		public String GetCommandListFilePath()
		{
			String Result = default(System.String);
			Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(GetCheckoutFolder(true)) + "CheckOutCommandList.ccl";
			return Result;
		}
		
		/// <summary>
		/// Maps a local path to the network by swapping the checkout-folder root for NetworkPath;
		/// GetRelativePath throws if the file is not under the checkout folder. Example: checkout
		/// "C:\L\", file "C:\L\a\b.doc" and NetworkPath "N:\net" give "N:\net\a\b.doc".
		/// </summary>
		public void GetNetworkFilePathFromLocalFilePath(String NetworkPath, String LocalFilePath, out String NetworkFilePath)
		{
			NetworkFilePath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(NetworkPath) + GetRelativePath(GetCheckoutFolder(true), LocalFilePath);
		}
		
		/// <summary>
		/// Inverse of GetNetworkFilePathFromLocalFilePath; throws if NetworkFilePath is not under
		/// NetworkPath.
		/// </summary>
		public void GetLocalFilePathFromNetworkFilePath(String NetworkPath, String NetworkFilePath, out String LocalFilePath)
		{
			LocalFilePath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(GetCheckoutFolder(true)) + GetRelativePath(NetworkPath, NetworkFilePath);
		}
		
		/// <summary>
		/// Builds the checkout folder path, always ending in a path delimiter. The base is the
		/// shell special folder of type FolderType, unless overridden by a value named after
		/// FolderType in the LocalCheckOutFolders section of a fixed machine-wide registry key. A
		/// fixed subfolder name is appended and, if CreateFolder is set, created with its parents.
		/// </summary>
		public String GetCheckoutFolder(bool CreateFolder = true)
		{
			String Result = default(System.String);
			TRegIniFile RegIni = default(TRegIniFile);
			int FolderType = 0;
			StringBuilder Path = new StringBuilder(260);
			// If the shell call fails, Result keeps its null default and only the registry value
			// can supply a base.
			if (Borland.Vcl.Units.ShlObj.SHGetSpecialFolderPath(System.IntPtr.Zero, Path, FolderType, false))
			{
				Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Path.ToString());
			}
			RegIni = new TRegIniFile("Software\\Renbenor Juridik", Borland.Vcl.Units.Windows.KEY_READ);
			try
			{
				RegIni.RootKey = new System.IntPtr(unchecked((int)Borland.Vcl.Units.Windows.HKEY_LOCAL_MACHINE));
				RegIni.OpenKey("Software\\Renbenor Juridik", false);
				// The current Result is passed as the default, so the shell folder is used when
				// the registry value is absent.
				Result = RegIni.ReadString("LocalCheckOutFolders", Borland.Vcl.Units.SysUtils.IntToStr(FolderType), Result);
			}
			finally
			{
				RegIni.Free();
			}
			Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Result) + "TORRORIX lokala filer";
			if (CreateFolder)
			{
				Borland.Vcl.Units.SysUtils.ForceDirectories(Result);
			}
			// The trailing delimiter matters to the prefix tests in FileInLocalPath and
			// CheckifNetworkAndLocalPathsPartOfEachOver: it stops a sibling folder whose name
			// starts with the same text from counting as inside.
			Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Result);
			return Result;
		}
		
		/// <summary>
		/// Case-insensitive prefix test of FilePath against NetworkPath; a NetworkPath longer than
		/// FilePath returns false.
		/// </summary>
		public bool FileInNetworkPath(String NetworkPath, String FilePath)
		{
			bool Result = false;
			if ((NetworkPath?.Length ?? 0) <= (FilePath?.Length ?? 0))
			{
				Result = Borland.Vcl.Units.SysUtils.SameText(Borland.Delphi.Units.System.Copy(FilePath, 1, NetworkPath?.Length ?? 0), NetworkPath);
			}
			return Result;
		}
		
		/// <summary>
		/// Same prefix test against the checkout folder, which is created as a side effect.
		/// </summary>
		public bool FileInLocalPath(String FilePath)
		{
			bool Result = false;
			String LocalCheckoutFolder = GetCheckoutFolder(true);
			if ((LocalCheckoutFolder?.Length ?? 0) <= (FilePath?.Length ?? 0))
			{
				Result = Borland.Vcl.Units.SysUtils.SameText(Borland.Delphi.Units.System.Copy(FilePath, 1, LocalCheckoutFolder?.Length ?? 0), LocalCheckoutFolder);
			}
			return Result;
		}
		
		/// <summary>
		/// Persists FState as an integer and FUserName under the "SimpleCheckout" section, where
		/// ReadSettings reads them back.
		/// </summary>
		public void WriteSettings()
		{
			TMEPSettings.GetInstance().WriteInteger("SimpleCheckout", "State", (int)FState, false);
			TMEPSettings.GetInstance().WriteString("SimpleCheckout", "UserName", FUserName, false);
		}
		
		public void ReadSettings()
		{
			// A missing entry gives state 0 and an empty user name.
			FState = (TSimpleCheckoutState)TMEPSettings.GetInstance().ReadInteger("SimpleCheckout", "State", 0, false);
			FUserName = TMEPSettings.GetInstance().ReadString("SimpleCheckout", "UserName", "", false);
		}
		
		/// <summary>
		/// Setting State or UserName changes memory only; WriteSettings has to be called to persist
		/// the value.
		/// </summary>
		[Browsable(false)]
		public TSimpleCheckoutState State
		{
			get
			{
				return FState;
			}
			set
			{
				SetState(value);
			}
		}
		
		[Browsable(false)]
		public String UserName
		{
			get
			{
				return FUserName;
			}
			set
			{
				SetUserName(value);
			}
		}
		
		/// <summary>
		/// Free, FieldAddress and Dispatch forward to TObjectHelper.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		public System.Object FieldAddress(System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the static constructor of the unit's type first, so unit-level initialization is
		/// done before this class is used.
		/// </summary>
		static TSimpleCheckoutManager()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutTypesUnit.Units.SimpleCheckoutTypesUnit).TypeHandle);
		}
	}
	
}

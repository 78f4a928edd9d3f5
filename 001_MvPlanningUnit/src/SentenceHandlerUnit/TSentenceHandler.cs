/*
 * Holds two sentence lists, a vendor list and a user list, behind a lazily created singleton. The
 * lists are created on first access through the VendorsList and UserList properties. Load fills
 * both lists from ".ssx" files and sets whether each may be edited. Save writes back only the
 * lists that have changed.
 */
namespace SentenceHandlerUnit
{
	using System;
	using System.ComponentModel;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	using AuditAppUnit = AuditAppUnit;
	using OptionsUnit = OptionsUnit;
	using TOptions = OptionsUnit.TOptions;

	[TUnitNameAttribute("SentenceHandlerUnit")]
	public class TSentenceHandler : IDisposable
	{
		internal TSentenceList FVendorsList;
		internal TSentenceList FUserList;
		protected internal bool Disposed_;
		/// <summary>
		/// Creates the list on first call, so Dispose and Save must check the field for null rather
		/// than use the property.
		/// </summary>
		internal TSentenceList GetUserList()
		{
			if (FUserList == null)
				FUserList = (new TSentenceList());
			return FUserList;
		}
		internal TSentenceList GetVendorsList()
		{
			if (FVendorsList == null)
				FVendorsList = (new TSentenceList());
			return FVendorsList;
		}
		public TSentenceHandler()
		{
			FVendorsList = null;
			FUserList = null;
		}
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FVendorsList != null)
					FVendorsList.Free();
				if (FUserList != null)
					FUserList.Free();
				Disposed_ = true;
			}
		}
		public void Save(string UserPath)
		{
			// The vendor file next to the executable is rewritten only in system template mode,
			// and only if that list exists and has changed.
			if (AuditAppUnit.Units.AuditAppUnit.AuditApp.IsSystemTemplateMode && FVendorsList != null && FVendorsList.Changed)
				FVendorsList.Save(SysUtils.ExtractFilePath(Forms.Application.ExeName) + "StdSentence.ssx");
			if (FUserList != null && FUserList.Changed)
			{
				// If the given user directory does not exist, the path from the options is used
				// instead.
				if (!SysUtils.DirectoryExists(UserPath))
					UserPath = TOptions.GetInstance().GetPathThatExist();
				FUserList.Save(SysUtils.IncludeTrailingPathDelimiter(UserPath) + "StdUserSentence.ssx");
			}
		}
		public void Load(bool CanBeChanged, string UserPath)
		{
			string ErrorPath = SysUtils.ExtractFilePath(Forms.Application.ExeName);
			// Going through the properties creates both lists if needed, and clearing before Load
			// keeps entries from piling up over repeated loads.
			VendorsList.FSentences.Clear();
			VendorsList.Load(ErrorPath + "StdSentence.ssx");
			// The vendor list can be edited only in system template mode, while the caller decides
			// whether the user list can be edited.
			VendorsList.CanBeChanged = AuditAppUnit.Units.AuditAppUnit.AuditApp.IsSystemTemplateMode;
			UserList.FSentences.Clear();
			UserList.Load(SysUtils.IncludeTrailingPathDelimiter(UserPath) + "StdUserSentence.ssx");
			UserList.CanBeChanged = CanBeChanged;
		}
		[Browsable(false)]
		public TSentenceList VendorsList
		{
			get
			{
				return GetVendorsList();
			}
		}

		[Browsable(false)]
		public TSentenceList UserList
		{
			get
			{
				return GetUserList();
			}
		}

		/// <summary>
		/// Returns the same handler on every call, creating it on the first.
		/// </summary>
		public static TSentenceHandler GetInstance()
		{
			if (SentenceHandler == null)
				SentenceHandler = (new TSentenceHandler());
			return SentenceHandler;
		}

		static TSentenceHandler SentenceHandler;
	}

}

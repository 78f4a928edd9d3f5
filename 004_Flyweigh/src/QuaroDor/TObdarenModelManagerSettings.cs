/*
 * Holds settings for a model manager: a version string, file-validation and XML flags, a
 * field-notes transfer type, and four callback slots. The two Do methods use a stored callback
 * when one is present and otherwise fall back to a default built from their arguments or fields.
 * Callbacks are stored and read through synchronized get_/set_ methods, which the event add
 * accessors call, so subscribing stores one handler in place of any earlier one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
namespace QuaroDor
{
    [TUnitNameAttribute("QuaroDor")]
	public class TDelfModelManagerSettings 
	{
		// Methods
		public string DoGetFieldNoteGeographicTitle(string aFormId, int aInstance, int aPageIndex)
		{
			string Result;
			// A stored handler supplies the title; otherwise the default joins the form id and
			// page index with a hyphen and ignores aInstance, so form "F1" at page 3 gives "F1-3".
			if (get_OnGetFieldNoteGeographicTitle() != null) 
			{
				Result = this.get_OnGetFieldNoteGeographicTitle()(aFormId, aInstance, aPageIndex);
			}
			else 
			{
				Result = aFormId + "-" + SysUtils.IntToStr(aPageIndex);
			}
			return Result;
		}
		public bool DoGetUseFileValidation(PelviZo.TMEPStorageUnit aStorageUnit)
		{
			// Result starts as the UseFileValidation flag and goes to the handler by ref, so a
			// handler can keep or overwrite that default for each storage unit; with no handler
			// the flag is returned unchanged.
			bool Result = this.FUseFileValidation;
			if (get_OnGetUseFileValidation() != null) 
			{
				this.get_OnGetUseFileValidation()(aStorageUnit, ref Result);
			}
			return Result;
		}
		[Browsable(false)]
		public string Version
		{
			get
			{
				return this.FVersion;
			}
			set
			{
				this.FVersion = value;
			}
		}
		[Browsable(false)]
		public bool UseFileValidation
		{
			get
			{
				return this.FUseFileValidation;
			}
			set
			{
				this.FUseFileValidation = value;
			}
		}

		[Browsable(false)]
		public bool SaveAsXml
		{
			get
			{
				return this.FSaveAsXml;
			}
			set
			{
				this.FSaveAsXml = value;
			}
		}

		[Browsable(false)]
		public FieldNotesTypes.TTransferType FieldNotesTransferType
		{
			get
			{
				return this.FFieldNotesTransferType;
			}
			set
			{
				this.FFieldNotesTransferType = value;
			}
		}
		/// <summary>
		/// Adding a handler calls the synchronized setter, which overwrites any handler stored
		/// before instead of combining them; the three events below work the same way.
		/// </summary>
		[Browsable(false)]
		public event TGetFieldNoteGeographicTitle OnGetFieldNoteGeographicTitle
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnGetFieldNoteGeographicTitle(value);
			}
			remove
			{
			}
		}
		[Browsable(false)]
		public event TGetUseFileValidation OnGetUseFileValidation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnGetUseFileValidation(value);
			}
			remove
			{
			}
		}
		[Browsable(false)]
		public event FieldNoteUnit.TPrintFieldNote OnPrintFieldNote
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnPrintFieldNote(value);
			}
			remove
			{
			}
		}
		[Browsable(false)]
		public event FieldNotesTypes.TPrintFieldNoteHeader OnPrintFieldNoteHeader
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnPrintFieldNoteHeader(value);
			}
			remove
			{
			}
		}
		/// <summary>
		/// Every field keeps its language default, so both flags start false, Version starts null
		/// and no handler is stored until one is added.
		/// </summary>
		public TDelfModelManagerSettings()
		{
		}
		// Fields
		internal TGetFieldNoteGeographicTitle FOnGetFieldNoteGeographicTitle;
		internal string FVersion;
		internal bool FUseFileValidation;
		internal TGetUseFileValidation FOnGetUseFileValidation;
		internal bool FSaveAsXml;
		internal FieldNotesTypes.TTransferType FFieldNotesTransferType;
		internal FieldNotesTypes.TPrintFieldNoteHeader FOnPrintFieldNoteHeader;
		internal FieldNoteUnit.TPrintFieldNote FOnPrintFieldNote;
		/// <summary>
		/// Each getter and setter is marked Synchronized, so every call locks on this instance; the
		/// Do methods read their handlers through these getters.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetFieldNoteGeographicTitle get_OnGetFieldNoteGeographicTitle()
		{
			return this.FOnGetFieldNoteGeographicTitle;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetFieldNoteGeographicTitle(TGetFieldNoteGeographicTitle Value)
		{
			this.FOnGetFieldNoteGeographicTitle = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetUseFileValidation get_OnGetUseFileValidation()
		{
			return this.FOnGetUseFileValidation;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetUseFileValidation(TGetUseFileValidation Value)
		{
			this.FOnGetUseFileValidation = Value;
		}
		/// <summary>
		/// No code in this class calls the two print handlers; they are only stored and handed back
		/// through these accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public FieldNotesTypes.TPrintFieldNoteHeader get_OnPrintFieldNoteHeader()
		{
			return this.FOnPrintFieldNoteHeader;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintFieldNoteHeader(FieldNotesTypes.TPrintFieldNoteHeader Value)
		{
			this.FOnPrintFieldNoteHeader = Value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public FieldNoteUnit.TPrintFieldNote get_OnPrintFieldNote()
		{
			return this.FOnPrintFieldNote;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintFieldNote(FieldNoteUnit.TPrintFieldNote Value)
		{
			this.FOnPrintFieldNote = Value;
		}
	}
}

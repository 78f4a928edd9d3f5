/*
 * Walks the rows of a data row manager and pairs each one with the row of the same ID in a
 * template file, passing every pair of attribute lists to caller-supplied callbacks. Execute and
 * Run both go through LoadDefaultFromTemplate. That method picks the template file, loads it into
 * a temporary master row manager and may fire the metadata callback. It then feeds each row to
 * ConvertRow, which calls ConvertAttribute once per attribute list. FMasterRowManager exists only
 * while LoadDefaultFromTemplate runs, so ConvertRow may only be called from inside it. Rows
 * missing from the template go to OnRowNotFoundInTemplate, which decides whether they are
 * converted against null master lists.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi.Units;


namespace DataRowManagerAttributeConvertUnit {
	[TUnitName("DataRowManagerAttributeConvertUnit")]    
    public class TDataRowManagerAttributeConvert
	{
		/// <summary>
		/// Source of the current template metadata that LoadDefaultFromTemplate uses to locate the
		/// template file.
		/// </summary>
		internal AuditStorageUnit.TAuditStorageUnit FAuditStorageUnit;

		/// <summary>
		/// Rows to be converted; set by the constructor and read row by row during conversion.
		/// </summary>
		internal AccountRows.TDataRowManager FRowManager;

		/// <summary>
		/// Template rows loaded from file; created and freed inside LoadDefaultFromTemplate, so
		/// outside that call it refers to a freed object.
		/// </summary>
		internal AccountRows.TDataRowManager FMasterRowManager;

		/// <summary>
		/// Receives each current/master attribute list pair; while null, ConvertAttribute does
		/// nothing and no row changes.
		/// </summary>
		internal TDataRowManagerAttributeConvert.TConvertAttributeEvent FOnConvertAttribute;

		/// <summary>
		/// Consulted for rows with no same-ID row in the template; it decides whether those rows
		/// are converted against null master lists.
		/// </summary>
		internal TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent FOnRowNotFoundInTemplate;

		/// <summary>
		/// Fired once per successful load with both metadata lists, before any row is converted.
		/// </summary>
		internal TDataRowManagerAttributeConvert.TConvertMetaDataEvent FOnConvertMetaData;

		/// <summary>
		/// Returns true only when a template file is found and loaded, and aNewAttributeId is
		/// either empty or present in the template's used attributes. For example, with
		/// aNewAttributeId "X" missing from the template, the file is loaded and freed again, no
		/// row is touched and false is returned.
		/// </summary>
		internal bool LoadDefaultFromTemplate(bool UseSystemTemplate, [DefaultParameterValue("")] string aNewAttributeId, [DefaultParameterValue(AccountRowManagerTypes.TARMKind.tkAccount)] AccountRowManagerTypes.TARMKind RowmanagerType)
		{
			TemplateMetadataUnit.TTemplateMetadata Template = default(TemplateMetadataUnit.TTemplateMetadata);
			CustomDataRows.TCustomDataRow Row;
			TemplateMetadataUnit.TTemplateMetadata TemplateMetaData;
			bool Result = false;
			TemplateMetaData = this.FAuditStorageUnit.AccountRowModelManager.TemplateMetaData;
			string Filename;
			// The system template is looked up by BasedOnName and the extension of the current
			// template file. A null TemplateMetaData fails this test and falls to the else branch,
			// which then leaves Filename empty.
			if (TemplateMetaData != null && UseSystemTemplate != false && !string.IsNullOrEmpty(TemplateMetaData.BasedOnName))
			{
				if (TemplateManagerUnit.TTemplateManager.GetTemplateByName(TemplateManagerUnit.TTemplateManager.MetaTTemplateManager.Instance, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath, 
							"*" + SysUtils.ExtractFileExt(TemplateMetaData.Filename), TemplateMetaData.TemplateType, TemplateMetaData.BasedOnName, TemplateMetaData.Kind, 
							out Template))
				{
					// The path is copied out before Free so that the template object is released
					// here and only the filename is kept.
					Filename = Template.Filename;
					Template.Free();
				}
				else
					Filename = "";
			}
			else
			{
				// When the stored path no longer exists, the same file name is tried in the
				// program folder, e.g. a stored path ending in "a.tpl" becomes ProgramPath +
				// "a.tpl". If that file is missing as well, the name is left empty and the method
				// returns false.
				Filename = TemplateMetaData == null ? "" : TemplateMetaData.Filename;
				if (TemplateMetaData != null && ! SysUtils.FileExists(Filename))
				{
					string ProgramPath = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath;
					Filename = ProgramPath + SysUtils.ExtractFileName(TemplateMetaData.Filename);
					if (! SysUtils.FileExists(Filename))
						Filename = "";
				}
			}
			if (!string.IsNullOrEmpty(Filename))
			{
				// A fresh ownerless manager is made on each call; the finally block frees it even
				// when LoadTemplate throws, and the exception still propagates.
				FMasterRowManager = new AccountRows.TDataRowManager(null, null);
				try
				{
					FMasterRowManager.LoadTemplate(Filename, false, RowmanagerType);
					if (string.IsNullOrEmpty(aNewAttributeId) || FMasterRowManager.UsedRowAttributes.ContainsId(aNewAttributeId) != null)
					{
						if (this.get_OnConvertMetaData() != null)
							this.get_OnConvertMetaData()(FRowManager.RowAttributesMetaData, FMasterRowManager.RowAttributesMetaData);
						// GetNextRow(null) yields the first row and GetNextRow(previous) yields
						// the next, ending with null; rows that are not TDataRow are skipped but
						// still advance the walk.
						Row = (CustomDataRows.TCustomDataRow)(object)FRowManager.GetNextRow(null);
						if (Row != null)
						{
							do
							{
								if (Row is AccountRows.TDataRow)
									this.ConvertRow((AccountRows.TDataRow)(object)Row);
								Row = (CustomDataRows.TCustomDataRow)(object)FRowManager.GetNextRow(Row);
							}while(Row != null);
						}
						Result = true;
					}
				}
				finally
				{
					FMasterRowManager.Free();
				}
			}
			return Result;
		}

		/// <summary>
		/// Matches Row to the template row with the same ID, then converts the four fixed attribute
		/// lists and every interval's list, each with the template row's ID.
		/// </summary>
		internal void ConvertRow(AccountRows.TDataRow Row)
		{
			int Interval;
			AccountRows.TDataRow Template;
			Template = (AccountRows.TDataRow)(object)FMasterRowManager.FindRow(Row.ID);
			int Index;
			int LastIndex;
			string RowID;
			bool DoConvertAttributes;
			if (Template != null)
			{
				RowID = Template.ID;
				this.ConvertAttribute(Row.RowAttributes, Template.RowAttributes, RowID);
				this.ConvertAttribute(Row.SumRowAttributes, Template.SumRowAttributes, RowID);
				this.ConvertAttribute(Row.TotalSumRowAttributes, Template.TotalSumRowAttributes, RowID);
				this.ConvertAttribute(Row.AccountIntervals.DefaultRowAttributes, Template.AccountIntervals.DefaultRowAttributes, RowID);
				Index = 0;
				// The larger of the two interval counts is used so intervals present on only one
				// side are still passed, with null for the missing side. Example: 2 row intervals
				// and 4 template intervals give LastIndex 3, and indices 2 and 3 pass a null
				// current list.
				LastIndex = Borland.Vcl.Units.Math.MaxIntValue((new int[]{Row.AccountIntervals.Count, Template.AccountIntervals.Count})) - 1;
				for(Interval = Index; Interval <= LastIndex; Interval++)
					this.ConvertAttribute(GetIntervalAttributes(Row.AccountIntervals, Interval), GetIntervalAttributes(Template.AccountIntervals, Interval), RowID);
			}
			else if (FOnRowNotFoundInTemplate != null)
			{
				// Starts false, so a row without a template counterpart is converted only if the
				// handler sets it to true.
				DoConvertAttributes = false;
				FOnRowNotFoundInTemplate(Row, ref DoConvertAttributes);
				if (DoConvertAttributes)
				{
					// An empty master row ID together with null master lists marks a row that has
					// no template counterpart.
					RowID = "";
					this.ConvertAttribute(Row.RowAttributes, null, RowID);
					this.ConvertAttribute(Row.SumRowAttributes, null, RowID);
					this.ConvertAttribute(Row.TotalSumRowAttributes, null, RowID);
					this.ConvertAttribute(Row.AccountIntervals.DefaultRowAttributes, null, RowID);
					Index = 0;
					// Without a template only the row's own intervals are walked.
					LastIndex = Row.AccountIntervals.Count - 1;
					for(Interval = Index; Interval <= LastIndex; Interval++)
						this.ConvertAttribute(GetIntervalAttributes(Row.AccountIntervals, Interval), null, RowID);
				}
			}
		}

		internal void ConvertAttribute(RowAttributeUnit.TRowAttributeList CurrentAttributes, RowAttributeUnit.TRowAttributeList MasterAttributes, [In] string MasterRowID)
		{
			if (FOnConvertAttribute != null)
				FOnConvertAttribute(CurrentAttributes, MasterAttributes, MasterRowID);
		}

		public TDataRowManagerAttributeConvert(AccountRows.TDataRowManager aRowManager, AuditStorageUnit.TAuditStorageUnit aAuditStorageUnit)
		{
			FRowManager = aRowManager;
			FAuditStorageUnit = aAuditStorageUnit;
		}

		/// <summary>
		/// Uses the account kind regardless of the row manager's own Kind, unlike Execute.
		/// </summary>
		public bool Run(bool UseSystemTemplate, [DefaultParameterValue("")] string aNewAttributeId)
		{
			return LoadDefaultFromTemplate(UseSystemTemplate, aNewAttributeId, AccountRowManagerTypes.TARMKind.tkAccount);
		}

		/// <summary>
		/// Builds a converter, wires only the attribute and row-not-found callbacks, loads the
		/// template kind from aRowManager.Kind and frees the converter even if conversion throws.
		/// </summary>
		public static bool Execute(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit, AccountRows.TDataRowManager aRowManager, bool UseSystemTemplate, TDataRowManagerAttributeConvert.TConvertAttributeEvent aOnConvertAttribute, TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent aOnRowNotFoundInTemplate)
		{
			TDataRowManagerAttributeConvert Conv = new TDataRowManagerAttributeConvert(aRowManager, AuditStorageUnit);
			try
			{
				Conv.set_OnConvertAttribute(aOnConvertAttribute);
				Conv.set_OnRowNotFoundInTemplate(aOnRowNotFoundInTemplate);
				return Conv.LoadDefaultFromTemplate(UseSystemTemplate, "", aRowManager.Kind);
			}
			finally
			{
				Conv.Free();
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDataRowManagerAttributeConvert.TConvertAttributeEvent get_OnConvertAttribute()
		{
			return FOnConvertAttribute;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnConvertAttribute(TDataRowManagerAttributeConvert.TConvertAttributeEvent Value)
		{
			FOnConvertAttribute = Value;
		}

		[Browsable(false)]
		public event TDataRowManagerAttributeConvert.TConvertAttributeEvent OnConvertAttribute
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnConvertAttribute(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnConvertAttribute() == value) set_OnConvertAttribute(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent get_OnRowNotFoundInTemplate()
		{
			return FOnRowNotFoundInTemplate;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRowNotFoundInTemplate(TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent Value)
		{
			FOnRowNotFoundInTemplate = Value;
		}

		[Browsable(false)]
		public event TDataRowManagerAttributeConvert.TRowNotFoundInTemplateEvent OnRowNotFoundInTemplate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnRowNotFoundInTemplate(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnRowNotFoundInTemplate() == value) set_OnRowNotFoundInTemplate(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDataRowManagerAttributeConvert.TConvertMetaDataEvent get_OnConvertMetaData()
		{
			return FOnConvertMetaData;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnConvertMetaData(TDataRowManagerAttributeConvert.TConvertMetaDataEvent Value)
		{
			FOnConvertMetaData = Value;
		}

		[Browsable(false)]
		public event TDataRowManagerAttributeConvert.TConvertMetaDataEvent OnConvertMetaData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnConvertMetaData(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnConvertMetaData() == value) set_OnConvertMetaData(null); }
		}
		#region Borland
		public void Free() { TObjectHelper.Free(this); }

        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }

        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
		#endregion 

		public delegate void TConvertAttributeEvent(RowAttributeUnit.TRowAttributeList CurrentAttributes, RowAttributeUnit.TRowAttributeList MasterAttributes, string MasterRowID);

		public delegate void TConvertMetaDataEvent(RowAttributeUnit.TRowAttributeMetaDataList CurrentMetaDataList, RowAttributeUnit.TRowAttributeMetaDataList MasterMetaDataList);

		public delegate void TRowNotFoundInTemplateEvent(AccountRows.TDataRow Row, ref bool DoConvertAttributes);

		/// <summary>
		/// Returns null for indices past the end so ConvertRow can walk up to the longer of two
		/// interval lists.
		/// </summary>
		private static RowAttributeUnit.TRowAttributeList GetIntervalAttributes(AccountRowIntervalUnit.TRowAccountIntervalList Intervals, int Index)
		{
			if (Index < Intervals.Count)
				return Intervals[Index].RowAttributes;
			else
				return null;
		}
	}
}

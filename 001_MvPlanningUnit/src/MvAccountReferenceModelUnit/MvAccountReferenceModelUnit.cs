/*
 * Keeps a list of account-to-reference pairs as a model node, read from and written to a single
 * "acc-ref" XML child as comma-separated name=value text, with lookups by ordinal account id.
 * GetReferenceModel finds or creates that node under the model returned for MakeYearsStr(1), and
 * the virtual-event methods let a string model read or write a reference keyed by its own value.
 * TAccountConnections resolves a post's visual code or caption by searching income statement rows
 * first and balance sheet rows second. The print-tree classes decide whether a node or any
 * descendant has printouts or previews for a group under the current global print status, and
 * TAuditFormPrintNode sends its form either into a shared no-page-break report or to a normal
 * print or preview.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvAccountReferenceModelUnit
{
	[TUnitName("MvAccountReferenceModelUnit")]
	public partial class TMvAccountReferenceModel : MvModelUnit.TMd
	{
		/// <summary>
		/// Holds TAccountReference items; an item's position here is the index FindReference
		/// returns and GetReference and SetReference use.
		/// </summary>
		internal TObjectList FList;
		public TMvAccountReferenceModel([In]string Id) : base(Id)
		{
			FList = new TObjectList();
		}

		[TIdentifier("CreateXml")]
		public TMvAccountReferenceModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In,DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa aOptions) : base(ModelElement, FileVersion, 0)
		{
			int I = 0;
			FList = new TObjectList();
			TStringList Lista = new TStringList();
			try
			{
				// Each comma-separated item is split at its first "=" into account id and
				// reference, so text "1910=A1,1920=B2" yields two entries, (1910, A1) and (1920,
				// B2), in that order.
				Lista.CommaText = MvModelUnit.TMd.ChildTextValue((TObjectHelper.ClassType(this) as TMvAccountReferenceModel.hy), ModelElement, "acc-ref");
				I = 0;
				int LastIndex = Lista.Count - 1;
				// An empty or missing "acc-ref" value gives Count 0, so LastIndex is -1 and the
				// loop is skipped, leaving FList empty.
				if (LastIndex >= I)
				{
					LastIndex = LastIndex + 1;
					do
					{
						FList.Add(new TAccountReference(Lista.get_Names(I), Lista.get_ValueFromIndex(I)));
						I++;
					}
					while (!(I == LastIndex));
				}
			}
			finally
			{
				// The temporary string list is freed even if parsing or adding an entry throws.
				Lista.Free();
			}
		}

		public override void Destroy()
		{
			// Disposed_ guards against a second call freeing FList and running the base teardown
			// twice.
			if (!Disposed_)
			{
				FList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
		{
			Borland.Vcl.IXMLNode Result = base.ToXmlElement(ParentElement, Param);
			TAccountReference R;
			int I = 0;
			TStringList Lista = new TStringList();
			try
			{
				I = 0;
				int LastIndex = FList.Count - 1;
				if (LastIndex >= I)
				{
					LastIndex = LastIndex + 1;
					do
					{
						R = (TAccountReference)FList.get_Items(I);
						// Going through Values means an entry with an empty reference removes its
						// line instead of writing it, and a repeated account id keeps only the
						// last reference.
						Lista.set_Values(R.AccountId, R.Reference);
						I++;
					}
					while (!(I == LastIndex));
				}
				// The whole list is written as one "acc-ref" text node, the same form the XML
				// constructor parses back.
				MvModelUnit.TMd.AppendTextNode((TObjectHelper.ClassType(this) as TMvAccountReferenceModel.hy), Result, "acc-ref", Lista.CommaText);
			}
			finally
			{
				Lista.Free();
			}
			return Result;
		}

		public string GetReference([In] string AccountId)
		{
			string result;
			int I = 0;
			// Returns an empty string both when the account is absent and when its stored
			// reference is empty, so callers cannot tell the two apart.
			I = FindReference(AccountId);
			if (I != -1)
			{
				result = ((TAccountReference)FList.get_Items(I)).Reference;
			}
			else
			{
				result = "";
			}
			return result;
		}

		public void SetReference([In] string AccountId, [In] string Value)
		{
			int I = 0;
			// Updating in place when found and appending only otherwise keeps at most one entry
			// per account id for ids added through this method.
			I = FindReference(AccountId);
			if (I != -1)
			{
				((TAccountReference)FList.get_Items(I)).Reference = Value;
			}
			else
			{
				FList.Add(new TAccountReference(AccountId, Value));
			}
		}

		public string GetVirtualReferenceEvent(MvModelUnit.TStrMd Md)
		{
			string result;
			Md.OnVirtualGetData += null;
			try
			{
				// The string model's own value is used as the account id, so the event yields that
				// account's reference.
				result = GetReference(Md.Value);
			}
			finally
			{
				Md.OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(GetVirtualReferenceEvent);
			}
			return result;
		}

		public int FindReference([In] string AccountId)
		{
			int result = 0;
			int I = 0;
			result = -1;
			I = 0;
			int LastIndex = FList.Count - 1;
			if (LastIndex >= I)
			{
				LastIndex = LastIndex + 1;
				do
				{
					// Ordinal comparison is case-sensitive, and null on either side is compared as
					// an empty string; the first match wins and -1 means none.
					if (string.CompareOrdinal(((TAccountReference)FList.get_Items(I)).AccountId ?? "", AccountId ?? "") == 0)
					{
						result = I;
						break;
					}
					I++;
				}
				while (!(I == LastIndex));
			}
			return result;
		}

		public void SetVirtualReferenceEvent(MvModelUnit.TStrMd Md, string Value)
		{
			Md.OnVirtualGetData += null;
			try
			{
				// An empty or null model value skips the write, so this path never stores an entry
				// under an empty account id.
				if (!string.IsNullOrEmpty(Md.Value))
				{
					SetReference(Md.Value, Value);
				}
			}
			finally
			{
				Md.OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(GetVirtualReferenceEvent);
			}
		}

		[Browsable(false)]
		public TObjectList List
		{
			get
			{
				return FList;
			}
			set
			{
				FList = value;
			}
		}

		[TMethod(4)]
		public static TMvAccountReferenceModel GetReferenceModel(TMvAccountReferenceModel.hy Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TMvAccountReferenceModel result;
			// The explicit cast throws if the storage unit is not an audit storage unit.
			MvModelUnit.TMd Md = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(CompDataUnit.TCompData.MakeYearsStr(1));
			result = (TMvAccountReferenceModel)Md.GetModelWithAddress("account-reference");
			// When no node exists at "account-reference", a new empty one is added and then
			// fetched again by address, so the returned object is the one held by the parent
			// model.
			if (result == null)
			{
				Md.AddModel(new TMvAccountReferenceModel("account-reference"), true);
				result = (TMvAccountReferenceModel)Md.GetModelWithAddress("account-reference");
			}
			return result;
		}

		[TMethod(4)]
		public static void YearConvert(TMvAccountReferenceModel.hy Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
		}
	}


	[TUnitName("MvAccountReferenceModelUnit")]
	public partial class TAccountReference
	{
		internal string FAccountId;
		internal string FReference;
		public TAccountReference(string aAccountId, string aReference)
		{
			FAccountId = aAccountId;
			FReference = aReference;
		}

		[Browsable(false)]
		public string AccountId
		{
			get
			{
				return FAccountId;
			}
			set
			{
				FAccountId = value;
			}
		}

		[Browsable(false)]
		public string Reference
		{
			get
			{
				return FReference;
			}
			set
			{
				FReference = value;
			}
		}
	}
}

namespace CompDataUnit
{
	[TUnitName("CompDataUnit")]
	public partial class TAccountConnections
	{
		public static string GetVisualPost(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string Post)
		{
			string result;
			AuditStorageUnit.TAuditStorageUnit StorageUnit = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
			// Income statement rows are searched first; the balance sheet is tried only when that
			// lookup gives null or an empty string, and an empty result from both is passed back
			// as is.
			result = WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetPostVisualPost(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, StorageUnit.IncomeStatementDataRowManager, Post, StorageUnit.LocalLanguage);
			if (string.IsNullOrEmpty(result))
			{
				result = WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetPostVisualPost(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, StorageUnit.BalanceSheetDataRowManager, Post, StorageUnit.LocalLanguage);
			}
			return result;
		}

		public static string GetPostNameFromPost(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string Post)
		{
			string result;
			AuditStorageUnit.TAuditStorageUnit StorageUnit = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
			// Same two-step lookup as GetVisualPost, but asks for the post's caption with false as
			// the last argument.
			result = WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetPostCaption(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, StorageUnit.IncomeStatementDataRowManager, Post, StorageUnit.LocalLanguage, false);
			if (string.IsNullOrEmpty(result))
			{
				result = WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetPostCaption(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, StorageUnit.BalanceSheetDataRowManager, Post, StorageUnit.LocalLanguage, false);
			}
			return result;
		}

		public static string GetVisualPostAndName(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string Post)
		{
			string result;
			AuditStorageUnit.TAuditStorageUnit StorageUnit = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
			// Differs from GetPostNameFromPost only in passing true to GetPostCaption.
			result = WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetPostCaption(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, StorageUnit.IncomeStatementDataRowManager, Post, StorageUnit.LocalLanguage, true);
			if (string.IsNullOrEmpty(result))
			{
				result = WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetPostCaption(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, StorageUnit.BalanceSheetDataRowManager, Post, StorageUnit.LocalLanguage, true);
			}
			return result;
		}
	}
}

namespace RePrintTreeClassUnit
{
	[TUnitName("RePrintTreeClassUnit")]
	public partial class TAuditFormPrintNode : TRePrintNode
	{
		protected internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		protected internal MvNavigationTreeUnit.TMvFormItemMd FMvFormItemMd;
		public TAuditFormPrintNode(string aCaption, bool aIsHeadline, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd aMvFormItemMd) : base(aCaption, aIsHeadline)
		{
			FAppStorageUnit = AppStorageUnit;
			FMvFormItemMd = aMvFormItemMd;
			// Headlines get state 0; other nodes get 2 when their form item exists and reports
			// DataExist, and 1 otherwise, including when no form item was given.
			if (aIsHeadline)
			{
				StateIndex = 0;
			}
			else if ((FMvFormItemMd != null) && (FMvFormItemMd.DataExist))
			{
				StateIndex = 2;
			}
			else
			{
				StateIndex = 1;
			}
		}

		public override void Print(bool aPreview)
		{
			// With zero or fewer printouts nothing is sent to a report, but the base Print below
			// still runs.
			if (NumberOfPrintOuts > 0)
			{
				if (RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus == TPrintTreePrintingStatus.ptsNoPagebreak)
				{
					// In no-page-break mode the form is appended to the shared report object, and
					// a missing one aborts printing with an exception.
					if (PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport != null)
					{
						// Form data is loaded before either report call so the report reads
						// current values.
						MvFormItemMd.FormDataNeeded();
						AuditAppUnit.Units.AuditAppUnit.AuditApp.Reports.PrintNoPageBreakReportPart(MvFormItemMd, PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport);
					}
					else
					{
						throw new Exception(" TNoPageBreakReport of wrong type");
					}
				}
				else if (RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus == TPrintTreePrintingStatus.ptsAll)
				{
					CyveviaSystemTypes.TReportBehaviour ReportMode;
					if (aPreview)
					{
						ReportMode = CyveviaSystemTypes.TReportBehaviour.rbPreview;
					}
					else
					{
						ReportMode = CyveviaSystemTypes.TReportBehaviour.rbPrint;
					}
					MvFormItemMd.FormDataNeeded();
					AuditAppUnit.Units.AuditAppUnit.AuditApp.Reports.Print(FMvFormItemMd, ReportMode, NumberOfPrintOuts);
				}
			}
			// Runs whatever the count and status were, so base behaviour is never skipped by the
			// checks above.
			base.Print(aPreview);
		}

		public override bool HasPrintoutsInStatus(TPrintTreePrintingStatus Status)
		{
			// Only ptsAll and ptsBookOnly count as having printouts; any other status,
			// ptsNoPagebreak included, returns false.
			switch (Status)
			{
				case TPrintTreePrintingStatus.ptsAll:
				case TPrintTreePrintingStatus.ptsBookOnly:
				{
					return true;
				}
				default:
				{
					return false;
				}
			}
		}

		[Browsable(false)]
		public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit
		{
			get
			{
				return FAppStorageUnit;
			}
		}

		[Browsable(false)]
		public MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd
		{
			get
			{
				return FMvFormItemMd;
			}
		}
	}


	[TUnitName("RePrintTreeClassUnit")]
	public partial class TRePrintNode : PrintTreeUnit.TPrintNode
	{
		public override bool AnyPrintoutInGroup([In] string SearchedGroupId)
		{
			bool result = false;
			int i = 0;
			// The node matches itself only if its group id equals the searched one ordinally (null
			// read as empty), it has a count selection, its count is above zero and its type
			// reports printouts for the current global status.
			result = (string.CompareOrdinal(GroupId ?? "", SearchedGroupId ?? "") == 0) && (HasNumberOfPrintOutsSelection()) && (NumberOfPrintOuts > 0) && (HasPrintoutsInStatus(RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus));
			// Children are searched depth-first and the loop ends at the first match, so later
			// children are not visited.
			while ((!result) && (i < Count))
			{
				result = (get_Items(i) as PrintTreeUnit.TPrintNode).AnyPrintoutInGroup(SearchedGroupId);
				i++;
			}
			return result;
		}

		public override bool AnyPreviewInGroup([In] string SearchedGroupId)
		{
			bool result = false;
			int i = 0;
			// Same test as AnyPrintoutInGroup with PreviewPossible also required before the node
			// counts as a match.
			result = (string.CompareOrdinal(GroupId ?? "", SearchedGroupId ?? "") == 0) && (HasNumberOfPrintOutsSelection()) && (PreviewPossible) && (NumberOfPrintOuts > 0) && (HasPrintoutsInStatus(RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus));
			while ((!result) && (i < Count))
			{
				result = (get_Items(i) as PrintTreeUnit.TPrintNode).AnyPreviewInGroup(SearchedGroupId);
				i++;
			}
			return result;
		}

		/// <summary>
		/// Returns false here, so a plain TRePrintNode only reports a match through its children;
		/// TAuditFormPrintNode overrides it.
		/// </summary>
		public virtual bool HasPrintoutsInStatus(TPrintTreePrintingStatus Status)
		{
			return false;
		}
		public TRePrintNode()
		{
		}
		public TRePrintNode(string aCaption) : base(aCaption)
		{
		}
		public TRePrintNode(string aCaption, bool aIsHeadline) : base(aCaption, aIsHeadline)
		{
		}
		public TRePrintNode(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts) : base(aCaption, aIsHeadline, aNumberOfPrintOuts)
		{
		}
		public TRePrintNode(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, [In] string aGroupId) : base(aCaption, aIsHeadline, aNumberOfPrintOuts, aGroupId)
		{
		}
		public TRePrintNode(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}
	}
}

/*
 * Represents a navigation-tree item that opens either a word-processor document or a document
 * template, identified by a string id plus a type flag that round-trip through the wp-id and
 * wp-md-type XML children. GetModels resolves the models afresh on every call. Execute uses them
 * to open a view or to create a new document. The FindWpItem overloads search a subtree
 * depth-first for a matching item.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace MvNavigationTreeUnit
{
	[Borland.Delphi.TUnitName("MvNavigationTreeUnit")]
    public partial class TWpItemMd : TItemMd
    {
	/// <summary>
	/// Holds a numeric model identifier as text for wmtWp, and a template doc-id GUID for every
	/// other type; GetModels branches on FWpMdType to decide which.
	/// </summary>
	internal string FWpId;
	internal TWpMdType FWpMdType;
	/// <summary>
	/// The base loads the element first, then the two extra child texts are read; unrecognised type
	/// text becomes wmtWp.
	/// </summary>
	[Borland.Delphi.TIdentifier("CreateXml")]
	public TWpItemMd(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, Optional, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.lxoNone)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa LoadOptions) : base(ModelElement, FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.lxoNone)
	{
		FWpId = ChildTextValue(ModelElement, "wp-id");
		FWpMdType = StrToWpMdType(ChildTextValue(ModelElement, "wp-md-type"));
	}

	/// <summary>
	/// Writes the same two children the XML constructor reads, so a saved item reloads unchanged.
	/// </summary>
	public override Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [Optional, DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
	{
		Borland.Vcl.IXMLNode Result;
		Result = base.ToXmlElement(ParentElement, Param);
		AppendTextNode(Result, "wp-id", FWpId);
		AppendTextNode(Result, "wp-md-type", WpMdTypeToStr(FWpMdType));
		return Result;
	}

	/// <summary>
	/// Both outputs start null, and callers test each with 'is object'. For wmtWp, DgdModel stays
	/// null and StrToInt raises on a non-numeric id; for example "42" looks up model 42. For other
	/// types, the connected-document lookup receives whatever template the first lookup returned.
	/// </summary>
	public void GetModels(out DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel, out WordProcessorModelUnit.TWordProcessorModel WpModel)
	{
		DgdModel = null;
		WpModel = null;
		AuditStorageUnit.TAuditStorageUnit AppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this);
		if (FWpMdType == TWpMdType.wmtWp)
		{
			WpModel = AppStorageUnit.WpModelManager.FindModel(Borland.Vcl.Units.SysUtils.StrToInt(FWpId));
		}
		else
		{
			DgdModel = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(AppStorageUnit, FWpId);
			WpModel = AuditWpRoutinesUnit.TWpRoutines.FindWpConnectedToTemplate(AppStorageUnit, DgdModel);
		}
	}

	/// <summary>
	/// If neither model is found, only PostData, ExpandParents and the two log calls run.
	/// </summary>
	public override void Execute()
	{
		LogNetUnit.TLog.Msg("{09D09E6C-CE24-4CC7-9D9C-471FB52EB00B}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltNone, "=> TWpItemMd.Execute");
		PostData();
		AuditStorageUnit.TAuditStorageUnit AppStorageUnit = default;
		bool AccessToEdit = default;
		WordProcessorViewOptionsUnit.TWordProcessorViewOptions Options;
		bool ShowDoNotCompileOption = default;
		int WpId;
		WordProcessorModelUnit.TWordProcessorModel WpModel = default;
		DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = default;
		ExpandParents();
		AppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this);
		GetModels(out DgdModel, out WpModel);
		// Editing needs access to this item's Id and no locked file; otherwise the view opens
		// read-only.
		if (AppStorageUnit.AccessManager.HasAccess(Id) && !AppStorageUnit.UserHasLockedFile)
			AccessToEdit = true;
		else
			AccessToEdit = false;
		if (DgdModel is object || WpModel is object)
		{
			if (WpModel is object)
			{
				// Both models are found together only for non-wmtWp items whose template has a
				// connected document.
				if (DgdModel is object && WpModel is object)
					ShowDoNotCompileOption = true;
				else
					ShowDoNotCompileOption = false;
				Options = new WordProcessorViewOptionsUnit.TWordProcessorViewOptions();
				Options.ShowDoNotCompileOption = ShowDoNotCompileOption;
				Options.ReadOnly = !AccessToEdit;
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(WpModel, Options);
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = Options.ReadOnly;
				// Records FWpId, the same string FindWpItem(string) compares.
				AuditAppUnit.Units.AuditAppUnit.AuditApp.NavigatorList.InsertItem(new AuditWpNavigatorUnit.TAuditWpNavigator(AppStorageUnit.StorageUnit.Id, FWpId));
			}
			else if (DgdModel is object)
			{
				// With only a template found, a read-only user with a MakePureWp template gets
				// nothing opened.
				if (AccessToEdit || !AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel).MakePureWp)
				{
					WpId = AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.Instance.CreateNewWpModelFromDgdTemplate(AppStorageUnit, FWpId, Caption);
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Created from WPDoc Templates", Caption, "", "");
					// A negative id means no document was made. A new document is not opened here;
					// the queued command later finds it by numeric id and executes it.
					if (WpId >= 0)
						AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand(new ExecuteWpItemWithIdCommand.TExecuteWpItemWithIdCommand(AppStorageUnit, WpId));
				}
			}
			// Skipped only for a wmtWpDocTemplate item whose template is MakePureWp.
			if (!(FWpMdType == TWpMdType.wmtWpDocTemplate && DgdModel is object && AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel).MakePureWp))
			{
				ExpandNodeInPath();
				LatestItemMd = this;
			}
			GenerateParentFormModelsInStage();
		}
		LogNetUnit.TLog.Msg("{768027C2-854D-46D1-9972-2E56873C9513}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltNone, "TWpItemMd.Execute =>");
	}

	public override bool OkToAttach()
	{
		return false;
	}

	/// <summary>
	/// Prefers the document over the template and returns null when neither is found. The page
	/// suffix appears only for more than zero pages; for example, 3 pages formats the resource
	/// string with "3".
	/// </summary>
	public override PrintTreeUnit.TPrintNode FactoryPrintNode()
	{
		PrintTreeUnit.TPrintNode Result = default;
		var AppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this);
		WordProcessorModelUnit.TWordProcessorModel WpModel;
		DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel;
		string NodeText;
		GetModels(out DgdModel, out WpModel);
		if (WpModel is object)
			NodeText = Caption + Borland.Vcl.Units.StrUtils.IfThen((WpModel.NrOfPagesInDocument > 0), string.Format(AuditAppRes.Properties.Resources.MvNavigationTree_PageNumberString, Borland.Vcl.Units.SysUtils.IntToStr(WpModel.NrOfPagesInDocument)), "");
		else
			NodeText = Caption;
		if (WpModel is object)
			Result = new RePrintTreeClassUnit.TWpPrintNode(NodeText, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this), WpModel.Identifier, this, false);
		else if (DgdModel is object)
			Result = new RePrintTreeClassUnit.TWpPrintNode(NodeText, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this), DgdModel.Identifier, this, false);
		return Result;
	}

	/// <summary>
	/// Setting these caches nothing, because the next GetModels call resolves from the new values.
	/// </summary>
	[Browsable(false)]
	public string WpId
	{
		get { return FWpId; }
		set { FWpId = value; }
	}

	[Browsable(false)]
	public TWpMdType WpMdType
	{
		get { return FWpMdType; }
		set { FWpMdType = value; }
	}

	/// <summary>
	/// SameText is case-insensitive, so "WP" gives wmtWp; any other text, including empty, also
	/// falls back to wmtWp.
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static TWpMdType StrToWpMdType(string WpMdTypeStr)
	{
		TWpMdType Result = default;
		if (Borland.Vcl.Units.SysUtils.SameText(WpMdTypeStr, Convert.ToString("wp")))
		{
			Result = TWpMdType.wmtWp;
		}
		else if (Borland.Vcl.Units.SysUtils.SameText(WpMdTypeStr, Convert.ToString("wp-doc-template")))
		{
			Result = TWpMdType.wmtWpDocTemplate;
		}
		else if (Borland.Vcl.Units.SysUtils.SameText(WpMdTypeStr, Convert.ToString("edit-wp-doc-template")))
		{
			Result = TWpMdType.wmtEditWpDocTemplate;
		}
		else
		{
			Result = TWpMdType.wmtWp;
			var exception = new Exception(Convert.ToString("Internal Error: StrToWpMdType called with " + WpMdTypeStr));
		}
		return Result;
	}

	/// <summary>
	/// Yields exactly the strings StrToWpMdType accepts for the three stored types.
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static string WpMdTypeToStr(TWpMdType WpMdType)
	{
		string Result = default;
		switch (WpMdType)
		{
			case TWpMdType.wmtWp:
				{
					Result = Convert.ToString("wp");
					break;
				}

			case TWpMdType.wmtWpDocTemplate:
				{
					Result = Convert.ToString("wp-doc-template");
					break;
				}

			case TWpMdType.wmtEditWpDocTemplate:
				{
					Result = Convert.ToString("edit-wp-doc-template");
					break;
				}
		}
		return Result;
	}

	/// <summary>
	/// A document linked to a template reports wmtWpConnected; the template overload below ignores
	/// its argument.
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static TWpMdType CheckTypeOfModel(WordProcessorModelUnit.TWordProcessorModel WpModel)
	{
		TWpMdType Result = default;
		if (AuditWpRoutinesUnit.TWpRoutines.IsWpConnectedToTemplate(WpModel))
			Result = TWpMdType.wmtWpConnected;
		else
			Result = TWpMdType.wmtWp;
		return Result;
	}

	[Borland.Delphi.TMethod(4u)]
	public static TWpMdType CheckTypeOfModel(DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel)
	{
		return TWpMdType.wmtWpDocTemplate;
	}

	/// <summary>
	/// Checks StartMd, then its children in index order, and returns the first hit or null. StartMd
	/// must be non-null because ModelCount is called on it. Each visited item runs its own
	/// GetModels lookup.
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static TWpItemMd FindWpItem(WordProcessorModelUnit.TWordProcessorModel WpModel, TItemMd StartMd)
	{
		int I = default;
		TWpItemMd Result = null;
		if (StartMd is TWpItemMd)
		{
			TWpItemMd WpItem = StartMd as TWpItemMd;
			DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = default;
			WordProcessorModelUnit.TWordProcessorModel AWpModel = default;
			WpItem.GetModels(out DgdModel, out AWpModel);
			// object.Equals treats two nulls as equal, so a null WpModel matches the first item
			// whose document lookup fails.
			if (object.Equals(AWpModel, WpModel))
			{
				Result = WpItem;
				return Result;
			}
		}
		for (I = 0; I <= StartMd.ModelCount() - 1; I++)
		{
			Result = FindWpItem(WpModel, (TItemMd) StartMd.GetModel(I));
			if (!(object.ReferenceEquals(Result, null)))
				break;
		}
		return Result;
	}

	/// <summary>
	/// Matches the document's Identifier; template-only items never match.
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static TWpItemMd FindWpItem(int WpId, TItemMd StartMd)
	{
		int I = default;
		TWpItemMd Result = null;
		if (StartMd is TWpItemMd)
		{
			TWpItemMd WpItem = StartMd as TWpItemMd;
			DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = default;
			WordProcessorModelUnit.TWordProcessorModel WpModel = default;
			WpItem.GetModels(out DgdModel, out WpModel);
			if (WpModel is object && WpModel.Identifier == WpId)
			{
				Result = WpItem;
				return Result;
			}
		}
		for (I = 0; I <= StartMd.ModelCount() - 1; I++)
		{
			Result = FindWpItem(WpId, (TItemMd) StartMd.GetModel(I));
			if (!(object.ReferenceEquals(Result, null)))
				break;
		}
		return Result;
	}

	/// <summary>
	/// Compares WpId directly without resolving models; string.Compare is case-sensitive, so "Abc"
	/// does not match "abc".
	/// </summary>
	[Borland.Delphi.TMethod(4u)]
	public static TWpItemMd FindWpItem(string WpNavigatorId, TItemMd StartMd)
	{
		int I = default;
		TWpItemMd Result = null;
		if (StartMd is TWpItemMd)
		{
			TWpItemMd WpItem = StartMd as TWpItemMd;
			if (WpItem is object && string.Compare(WpItem.WpId, WpNavigatorId) == 0)
			{
				Result = WpItem;
				return Result;
			}
		}
		for (I = 0; I <= StartMd.ModelCount() - 1; I++)
		{
			Result = FindWpItem(WpNavigatorId, (TItemMd) StartMd.GetModel(I));
			if (!(object.ReferenceEquals(Result, null)))
				break;
		}
		return Result;
	}
	
	/// <summary>
	/// These constructors only forward to the base, leaving FWpId null until it is set.
	/// </summary>
	public TWpItemMd([In] string Caption, string Guid, [In, Optional, DefaultParameterValue(false)] bool IsMenu, [In, Optional, DefaultParameterValue(false)] bool IsDefault, [In, Optional, DefaultParameterValue(true)] bool Signable, [In, Optional, DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked) : base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
	{
	}
	
	public TWpItemMd([In] string Caption, [In] string ActiveStageStr, string Guid, [In, Optional, DefaultParameterValue(false)] bool IsMenu, [In, Optional, DefaultParameterValue(false)] bool IsDefault, [In, Optional, DefaultParameterValue(true)] bool Signable, [In, Optional, DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked) : base(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
	{
	}
	
	public TWpItemMd([In] string Id) : base(Id)
	{
	}
	
	public TWpItemMd([In] string Id, [In] string Caption) : base(Id, Caption)
	{
	}
	
	public TWpItemMd() : base()
	{
	}
    }
}

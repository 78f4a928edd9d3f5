/*
 * Represents one audit form as an item in a navigation tree. The item holds the form type string,
 * an optional explicit form id, a year and a guide text number, and saves them as XML child
 * elements. On Execute it finds or creates the form model, shows it in the main form's view
 * manager and records the visit in the navigator list. GetFormId, GetMvAddress and FormDataNeeded
 * build on one another: the address comes from the form type's group and the form id, and the
 * model is looked up or created at that address. Static helpers walk a tree of items depth-first,
 * either to return the first match or to reload guide text on every form item.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.VclXmlRtl;
using MvModelUnit;
using AuditMvViewUnit;
using AuditViewNavigatorUnit;
using AuditFormMdUnit;
using AuditStorageUnit;
using LogNetUnit;
using AuditAppUnit;
using AuditMvModelUnit;
using BaseAppStorageUnit;
using ErrorRegistrationUnit;
using CompDataUnit;
using PrintTreeUnit;

namespace MvNavigationTreeUnit
{
	[TUnitName("MvNavigationTreeUnit")]
	public partial class TMvFormItemMd : TItemMd
	{
		/// <summary>
		/// Main constructor that every other constructor chains to. ItemType, ReDocTypeStr, FormId,
		/// Year and GuideTextNumber go into fields here, and the rest goes to the base item.
		/// </summary>
		public TMvFormItemMd(string ReDocTypeStr, [In] string FormId, [In] string Caption, int Year, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			: base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
		{
			FItemType = ItemType;
			FAuditFormMdStr = "";
			FReDocTypeStr = ReDocTypeStr;
			FFormId = FormId;
			FYear = Year;
			FGuideTextNumber = GuideTextNumber;
		}
		/// <summary>
		/// Chains with an empty form id and a default-constructed TVisible, since this overload has
		/// no IsManuallyChecked parameter.
		/// </summary>
		public TMvFormItemMd(string ReDocTypeStr, [In] string Caption, int Year, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable)
			: this(ReDocTypeStr, "", Caption, Year, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, new TVisible()) { }
		/// <summary>
		/// Audit form overload: chains with an empty ReDocTypeStr and year 0. The chained
		/// constructor sets FAuditFormMdStr to "", so the real value must be assigned in this body,
		/// after the chain runs.
		/// </summary>
		public TMvFormItemMd(string AuditFormMdStr, [In] string FormId, [In] string Caption, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			: this("", FormId, Caption, 0, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, IsManuallyChecked)
		{ FAuditFormMdStr = AuditFormMdStr; }
		/// <summary>
		/// Same as the overload above, but with no explicit form id, so GetFormId will derive the
		/// id from the form type.
		/// </summary>
		public TMvFormItemMd(string AuditFormMdStr, [In] string Caption, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable)
			: this("", "", Caption, 0, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, new TVisible())
		{ FAuditFormMdStr = AuditFormMdStr; }
		//
		// internal fields
		//
		internal string FAuditFormMdStr;
		internal string FReDocTypeStr;
		internal string FFormId;
		/// <summary>
		/// Year offset stored as given; GetYearStr adds one before turning it into the years
		/// string.
		/// </summary>
		internal int FYear;
		internal int FGuideTextNumber;
		private TMd.TMdClass ClassRef
		{
			// Metaclass of this instance, passed to ChildTextValue and AppendTextNode when reading
			// and writing XML.
			get { return (TMd.TMdClass)(Borland.Delphi.Units.System.GetMetaFromObject(this) as TMvFormItemMdClass); }
		}
		/// <summary>
		/// An explicit FFormId wins. Otherwise the id is the registered form type's
		/// HardCodedFormId, and it throws if the type is unregistered or both strings are empty.
		/// Example: FFormId "" plus a registered FAuditFormMdStr gives that type's hard-coded id.
		/// </summary>
		internal string GetFormId()
		{
			TAuditFormMd.gb Md;
			string result = "";
			if (string.Compare(FFormId, "") == 0)
				if (string.Compare(FAuditFormMdStr, "") != 0) //Make form id from md string
				{
					Md = TAuditMvView.GetFormMdType(FAuditFormMdStr);
					if (Md != null)
						result = Md.HardCodedFormId();
					else
						throw ExceptionHelper.CreateFmt(typeof(Exception), "Internal error: Form %0:S has no registered gui", new object[] { FAuditFormMdStr });
				}
				else
					throw ExceptionHelper.CreateFmt(typeof(Exception), "Internal error: TMvFormItemMd.GetFormId \"%0:S\"", new object[] { FAuditFormMdStr });
			else
				result = FFormId;
			// Even an explicit or hard-coded id may be blank, so this final check throws, naming
			// the caption and tree address.
			if (string.Compare(result, "") == 0)
				throw new Exception("TMvFormItemMd.GetFormId has a blank result in [caption] " + Caption + " [Address] " + GetAddress().GetAsString());
			return result;
		}
		// virtual methods
		internal override bool HasData(TBaseAppStorageUnit AppStorageUnit)
		{
			TMd MyModel;
			bool Result = false;
			// An empty address means no model can exist, so the result stays false.
			string MyAddress = GetMvAddress();
			if (string.Compare(MyAddress, "") != 0)
			{
				MyModel = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress(MyAddress);
				// The model with Id "EvalOfMaterialityAndRisk" is judged by GetHasMatRiskData
				// instead of GetHasData. A missing model or one that is not a TAuditFormMd gives
				// false.
				if (MyModel != null && string.Compare(MyModel.Id, "EvalOfMaterialityAndRisk") == 0)
					Result = ((MyModel != null) && MyModel is TAuditFormMd && (MyModel as TAuditFormMd).GetHasMatRiskData(AppStorageUnit)) ? true : false;
				else
					Result = ((MyModel != null) && MyModel is TAuditFormMd && (MyModel as TAuditFormMd).GetHasData(AppStorageUnit)) ? true : false;
			}
			return Result;
		}
		internal override bool HasErrors(TBaseAppStorageUnit AppStorageUnit)
		{
			bool Result = base.HasErrors(AppStorageUnit);
			// Registered errors are checked only if the base found none. GetFormId may throw here
			// when the item has no usable id.
			if (!Result) if (TRegisterError.GetInstance().ErrorsExist(GetFormId()))
					Result = true;
			return Result;
		}
		//
		// Own methods
		//
		internal TMd ExecuteCreateAuditFormMd()
		{
			TAuditStorageUnit AuditStorageUnit;
			TMd Result = null;
			// Returns null without creating anything when there is no running app or storage unit.
			AuditStorageUnit = (TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this));
			if ((AuditAppUnit.Units.AuditAppUnit.AuditApp != null) && (AuditStorageUnit != null))
			{
				TAuditFormMd.gb Md = TAuditMvView.GetFormMdType(FAuditFormMdStr);
				if (Md != null)
				{
					// Group model for this item's years string and the form type's group; the new
					// form model is added under it.
					TMd YearModel = MvUtilsUnit.TMvUtil.GetGroupModel(AuditStorageUnit, GetYearStr(), Md.GroupString(), true);
					if (YearModel != null)
					{
						TAuditFormMd NewModel = (Md.CreateModel(this) as TAuditFormMd);
						// The model is added to the year model before InitPage runs. The value
						// returned is whatever AddModel returns.
						Result = YearModel.AddModel(NewModel, true);
						NewModel.InitPage(this);
					}
				}
				else throw new Exception(FAuditFormMdStr + " is not registered");
			}
			return Result;
		}
		//
		// public methods
		//
		public override void Destroy()
		{
			// The flag makes repeated Destroy calls run the base cleanup only once.
			if (Disposed_ == false)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		[TIdentifier("CreateXml")]
		public TMvFormItemMd([In] IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.cnDefault)] TMd.__n61fe8b8c67aa6043a72eb7fa CreateOption)
			: base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cnDefault)
		{
			// The element names read here must match those written in ToXmlElement.
			FReDocTypeStr = ChildTextValue(ClassRef, ModelElement, "re-doc-type");
			FAuditFormMdStr = ChildTextValue(ClassRef, ModelElement, "audit-form-md-str");
			FFormId = ChildTextValue(ClassRef, ModelElement, "formid");
			// Year and guide text number go through StrToInt, so missing or non-numeric text fails
			// the load.
			FYear = SysUtils.StrToInt(ChildTextValue(ClassRef, ModelElement, "year"));
			FGuideTextNumber = SysUtils.StrToInt(ChildTextValue(ClassRef, ModelElement, "guide-text-no"));
		}
		public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
		{
			IXMLNode Result = base.ToXmlElement(ParentElement, Param);
			// Writes the same five elements that the XML constructor reads back; year and guide
			// number are stored as decimal text.
			AppendTextNode(ClassRef, Result, "re-doc-type", FReDocTypeStr);
			AppendTextNode(ClassRef, Result, "audit-form-md-str", FAuditFormMdStr);
			AppendTextNode(ClassRef, Result, "formid", FFormId);
			AppendTextNode(ClassRef, Result, "year", SysUtils.IntToStr(FYear));
			AppendTextNode(ClassRef, Result, "guide-text-no", SysUtils.IntToStr(FGuideTextNumber));
			return Result;
		}
		public override void Execute()
		{
			TLog.Msg(TLog.TLogEvent.Default, "{836687D2-86EC-4AD9-850C-409E828707B4}", TLogLevel.llNormal, TLogType.ltNone, "=> TMvFormItemMd.Execute [" + Caption + "]");
			// Pending data is posted and parent nodes expanded even when the item has no form type
			// and opens nothing.
			PostData();
			ExpandParents();
			if (string.Compare(FAuditFormMdStr, "") != 0)
			{
				// Only items with a form type string open a view.
				LatestItemMd = this;
				ExpandNodeInPath();
				TAuditStorageUnit AuditStorageUnit = ((TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this)));
				string MyMvAddress = GetMvAddress();
				// The audit view model is inserted at the same address that FormDataNeeded uses
				// for the form model.
				TAuditMvModel MyModel = (TAuditMvModel)AuditStorageUnit.AuditManager.InsertAuditMvModel(MyMvAddress);
				// Makes sure the form model exists, creating it if needed, and links it back to
				// this item.
				TAuditFormMd MyMvFormModel = (TAuditFormMd)FormDataNeeded();
				MyMvFormModel.ItemMd = this;
				if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null)
				{
					// Access is allowed only when HasAccess is true, Lock returns false and the
					// user has no locked file. Lock is called only after HasAccess passes. Any
					// other case opens the view locked.
					bool MyAccessDenied = ((AuditStorageUnit.AccessManager.HasAccess(Id)) && (!AuditStorageUnit.UserControlHandler.Lock(this)) && (!AuditStorageUnit.UserHasLockedFile)) ? false : true;
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(MyModel, new TAuditMvViewOptions(MyAccessDenied));
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = MyAccessDenied;
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.HeaderText = Caption;
				}
				// The navigator entry is added even when no main form exists, using the storage
				// unit id and this item's tree address.
				AuditAppUnit.Units.AuditAppUnit.AuditApp.NavigatorList.InsertItem(new TAuditViewNavigator(AuditStorageUnit.StorageUnit.Id, GetAddress().GetAsString()));
				GenerateParentFormModelsInStage();
			}
			TLog.Msg(TLog.TLogEvent.Default, "{44D90069-3CF5-4575-BF6B-BBD01C740E95}", TLogLevel.llNormal, TLogType.ltNone, "TMvFormItemMd.Execute =>");
		}
		public override TMd FormDataNeeded()
		{
			TMd Result = null;
			TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this));
			if (string.Compare(FAuditFormMdStr, "") != 0)
			{
				// Looks the model up first and creates it only if absent, then looks it up again
				// at the same address. It throws if creation still yields nothing, or if the item
				// has no form type.
				Result = AuditStorageUnit.ModelManager.GetModelWithAddress(GetMvAddress());
				if (Result == null)
				{
					ExecuteCreateAuditFormMd();
					Result = AuditStorageUnit.ModelManager.GetModelWithAddress(GetMvAddress());
					if (Result == null)
						throw new Exception("FormDataNeeded: Could not generate form");
				}
			}
			else
				throw new Exception("Internal error: TMvFormItemMd.FormDataNeeded should not get here");
			return Result;
		}
		public string GetYearStr()
		{
			// Example: FYear 0 passes 1 to MakeYearsStr.
			return TCompData.MakeYearsStr(FYear + 1);
		}
		public override string GetMvAddress()
		{
			string GroupStr = "";
			string Result = "";
			// The group only applies when a form type is set; an unregistered type throws instead
			// of falling back.
			if (string.Compare(FAuditFormMdStr, "") != 0)
			{
				TAuditFormMd.gb Md = TAuditMvView.GetFormMdType(FAuditFormMdStr);
				if (Md != null)
					GroupStr = SysUtils.Trim(Md.GroupString());
				else
					throw new Exception("GetMvAddress failed: Type not registered " + FAuditFormMdStr);
			}
			// Example: group " Planning " and form id "Abc" give "/root/years[1]/planning/abc".
			// With no group the result is "/root/years[1]/abc". The whole address is lowercased.
			if (string.Compare(GroupStr, "") != 0)
				Result = SysUtils.AnsiLowerCase("/root/years[1]/" + GroupStr + "/" + GetFormId());
			else
				Result = SysUtils.AnsiLowerCase("/root/years[1]/" + GetFormId());
			return Result;
		}
		public TMd GetAuditFormMd()
		{
			// Lookup only: unlike FormDataNeeded it never creates the model, so it returns null
			// when none exists yet.
			return (base.ModelManager.GetModelWithAddress(GetMvAddress()));
		}
		public override TPrintNode FactoryPrintNode()
		{
			// The print node comes from the actual model's metaclass. It is null when the model
			// has not been created.
			TAuditFormMd AuditFormMd = (TAuditFormMd)(GetAuditFormMd());
			if (AuditFormMd != null)
				return (Borland.Delphi.Units.System.GetMetaFromObject(AuditFormMd) as TAuditFormMd.gb).ReturnPrintNode(Caption, this);
			else
				return null;
		}
		public override bool GetVisibleInSigningTree(TBaseAppStorageUnit AppStorageUnit)
		{
			// Visibility in the signing tree is the same as ordinary visibility.
			return GetVisible(AppStorageUnit);
		}
		[Browsable(false)]
		public string AuditFormMdStr
		{
			get { return FAuditFormMdStr; }
			set { FAuditFormMdStr = value; }
		}
		[Browsable(false)]
		public string ReDocTypeStr
		{
			get { return FReDocTypeStr; }
			set { FReDocTypeStr = value; }
		}
		[Browsable(false)]
		public string FormId
		{
			// The getter goes through GetFormId, so it may return a derived id or throw. The
			// setter writes the raw field.
			get { return GetFormId(); }
			set { FFormId = value; }
		}
		[Browsable(false)]
		public int Year
		{
			get { return FYear; }
		}
		[Browsable(false)]
		public int GuideTextNumber
		{
			get { return FGuideTextNumber; }
			set { FGuideTextNumber = value; }
		}
		[TMethod(TMethodOptions.IsPublic)]
		public static TMvFormItemMd FindFormItemMd(TMvFormItemMdClass Self, [In] string ReDocTypeStr, TItemMd StartNode)
		{
			TMvFormItemMd Result = null;
			if (StartNode != null)
			{
				if (StartNode is TMvFormItemMd)
				{
					if ((string.Compare((StartNode as TMvFormItemMd).ReDocTypeStr, ReDocTypeStr) == 0) || (string.Compare((StartNode as TMvFormItemMd).AuditFormMdStr, ReDocTypeStr) == 0))
					{
						Result = StartNode as TMvFormItemMd;
						return Result;
					}
				}
				for (int I = 0; I <= (StartNode.ModelCount() - 1); I++)
				{
					Result = FindFormItemMd(Self, ReDocTypeStr, (TItemMd)(StartNode.GetModel(I)));
					if (Result != null)
						break;
				}
			}
			return Result;
		}
		[TMethod(TMethodOptions.IsPublic)]
		public static TMvFormItemMd FindFormItemMd(TMvFormItemMdClass Self, [In] string ReDocTypeStr, string FormId, TItemMd StartNode)
		{
			TMvFormItemMd Result = null;
			if (StartNode != null)
			{
				if (StartNode is TMvFormItemMd)
					if ((string.Compare((StartNode as TMvFormItemMd).ReDocTypeStr, ReDocTypeStr) == 0) || (string.Compare((StartNode as TMvFormItemMd).AuditFormMdStr, ReDocTypeStr) == 0))
						if (SysUtils.SameText((StartNode as TMvFormItemMd).FormId, FormId))
					{
						Result = StartNode as TMvFormItemMd;
						return Result;
					}
				for (int I = 0; I <= (StartNode.ModelCount() - 1); I++)
				{
					Result = FindFormItemMd(Self, ReDocTypeStr, FormId, (TItemMd)(StartNode.GetModel(I)));
					if (Result != null)
						break;
				}
			}
			return Result;
		}
		[TMethod(TMethodOptions.IsPublic)]
		public static TMvFormItemMd FindFormItemMd_Cnv(TMvFormItemMdClass Self, [TAliasType(typeof(TMd.TMdClass))] TMd.TMdClass NewModelClass, string FormId, string OldDocName, [TAliasType(typeof(TMd.TMdClass))] TMd.TMdClass OldFormMdClass, TItemMd StartNode)
		{
			TMvFormItemMd Result = null;
			if (StartNode != null)
			{
				if (
					(StartNode is TMvFormItemMd)
					&& (string.Compare((StartNode as TMvFormItemMd).ReDocTypeStr, OldDocName) == 0)
					&& (string.Compare((StartNode as TMvFormItemMd).FFormId, "") == 0
					|| (string.Compare((StartNode as TMvFormItemMd).FFormId, "") != 0 && string.Compare((StartNode as TMvFormItemMd).FFormId, FormId) == 0))
					)
				{
					Result = StartNode as TMvFormItemMd;
					return Result;
				}
				//Search in models 
				for (int I = 0; I <= (StartNode.ModelCount() - 1); I++)
				{
					Result = FindFormItemMd_Cnv(Self, NewModelClass, FormId, OldDocName, OldFormMdClass, (TItemMd)(StartNode.GetModel(I)));
					if (Result != null)
						break;
				}
			}
			return Result;
		}
		/// <summary>
		/// Matches on the FormId property compared ordinally, so derived ids count and case must
		/// agree.
		/// </summary>
		public static TMvFormItemMd FindMvForm(TItemMd Item, [In] string FormId)
		{
			TMvFormItemMd Result = null;
			if (Item != null)
			{
				if (Item is TMvFormItemMd)
					if (string.Compare((Item as TMvFormItemMd).FormId, FormId) == 0)
				{
					Result = Item as TMvFormItemMd;
					return Result;
				}
				for (int I = 0; I <= (Item.ModelCount() - 1); I++)
				{
					Result = FindMvForm((TItemMd)(Item.GetModel(I)), FormId);
					if (Result != null)
						break;
				}
			}
			return Result;
		}
		/// <summary>
		/// Matches on AuditFormMdStr. Unlike the other searches there is no null check, so Item
		/// must be non-null.
		/// </summary>
		public static TMvFormItemMd FindMvForm_FromModelClass(TItemMd Item, [In] string ClassName)
		{
			TMvFormItemMd Result = null;
			if (Item is TMvFormItemMd && string.Compare((Item as TMvFormItemMd).AuditFormMdStr, ClassName) == 0)
			{
				Result = Item as TMvFormItemMd;
				return Result;
			}
			for (int I = 0; I <= (Item.ModelCount() - 1); I++)
			{
				Result = FindMvForm_FromModelClass((TItemMd)(Item.GetModel(I)), ClassName);
				if (Result != null)
					break;
			}
			return Result;
		}
		/// <summary>
		/// Returns the Id of the first item whose FormId matches ignoring case, or "" when none
		/// does. A non-empty child result ends the loop.
		/// </summary>
		public static string FindGuidFromFormId([In] string aFormid, TItemMd StartNode)
		{
			string Result = "";
			if (StartNode != null)
			{
				if (StartNode is TMvFormItemMd && SysUtils.AnsiSameText((StartNode as TMvFormItemMd).FormId, aFormid))
				{
					Result = StartNode.Id;
					return Result;
				}
				for (int I = 0; I <= (StartNode.ModelCount() - 1); I++)
				{
					Result = FindGuidFromFormId(aFormid, (TItemMd)(StartNode.GetModel(I)));
					if (string.Compare(Result, "") != 0)
						break;
				}
			}
			return Result;
		}
		/// <summary>
		/// Visits every item rather than stopping at a match. Help text is reloaded only for items
		/// whose form model already exists.
		/// </summary>
		public static void ForceUpdateOfGuideTextInModels(TItemMd StartNode)
		{
			if (StartNode != null)
			{
				if (StartNode is TMvFormItemMd)
				{
					TMvFormItemMd ItemMd = (TMvFormItemMd)(StartNode);
					TAuditFormMd AuditFormMd = (TAuditFormMd)(ItemMd.GetAuditFormMd());
					if (AuditFormMd != null)
						AuditFormMd.ReloadHelpText(ItemMd);
				}

				for (int I = 0; I <= (StartNode.ModelCount() - 1); I++)
					ForceUpdateOfGuideTextInModels((TItemMd)(StartNode.GetModel(I)));
			}
		}
	}
}

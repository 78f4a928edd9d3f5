/*
 * Represents a work paper entry in the navigation tree and adds a work paper kind, read from and
 * written to the item's XML as a "kind" child. Its visibility in the tree follows the navigation
 * view's work paper filter. The filter combines the base visibility with data presence, specific
 * risk, or the materiality or combined risk of the matching audit post. A print node is produced
 * only when the work paper has data. ExecuteWorkPaper finds an item by post id in the tree model
 * and executes it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvNavigationTreeUnit {
	[TUnitName("MvNavigationTreeUnit")]
	public partial class TWorkpaperItemMd : TMvFormItemMd
	{
		/// <summary>
		/// Of this class's constructors, only the XML one assigns this field.
		/// </summary>
		internal ReTypes.TMvWorkPaperKind FKind;
		internal override bool HasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			return MvWorkPaperUnit.TMvWorkPaperModel.HasData(AppStorageUnit, this, (MvWorkPaperUnit.TMvWorkPaperModel)(object)GetAuditFormMd());
		}
		protected internal override string GetCaption()
		{
			return CompDataUnit.TAccountConnections.GetVisualPostAndName(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this), FormId);
		}
		[TIdentifier("CreateXml")]
		public TWorkpaperItemMd(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] [DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Option)
			: base(ModelElement, FileVersion, default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))
		{
			// The "kind" text is parsed with StrToInt, so non-numeric text raises a conversion
			// error. The number is narrowed to a byte before it becomes the enum.
			this.FKind = (ReTypes.TMvWorkPaperKind)(byte)Borland.Vcl.Units.SysUtils.StrToInt(MvModelUnit.TMd.ChildTextValue(((object)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TWorkpaperItemMd.hw), ModelElement, "kind"));
		}
		public override Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
		{
			Borland.Vcl.IXMLNode node = base.ToXmlElement(ParentElement, Param);
			// Kind is written as an integer through a byte and sbyte cast. Reading it back through
			// StrToInt and the byte cast restores the same 8 bits.
			MvModelUnit.TMd.AppendTextNode(((object)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TWorkpaperItemMd.hw), node, "kind", Borland.Vcl.Units.SysUtils.IntToStr((sbyte)(byte)this.FKind));
			return node;
		}
		/// <summary>
		/// Returns null when the work paper has no data, so callers must handle a missing print
		/// node.
		/// </summary>
		public override PrintTreeUnit.TPrintNode FactoryPrintNode()
		{
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this);
			if (this.HasData(storageUnit))
				return new RePrintTreeClassUnit.TAuditFormPrintNode(this.GetCaption(), false, storageUnit, this);
			else
				return null;
		}
		/// <summary>
		/// Starts from the base visibility and applies the current filter only when that is true;
		/// filter values not listed here keep the base result. For accounts or notes, the item
		/// stays visible if it has data or an inherent specific risk. The other two filters need
		/// the audit post found for FormId, with high materiality or with a combined risk at or
		/// above medium-high by enum order.
		/// </summary>
		public override bool GetVisible(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			bool hasSpecRisk = default(bool);
			bool visible = base.GetVisible(AppStorageUnit);
			if (visible) {
				MvAuditStepModelsUnit.TPostMd postModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(AppStorageUnit, FormId, 1);
				switch (NavigationViewInterface.TNavigationViewServices.NavigationView.WorkPaperFilter) {
					case NavigationViewTypesUnit.TWorkPaperFilterOptions.wpfoAccountsOrNotes:
						if (this != null) {
							PostConnectionUnit.ISortedFormMdGroupList groupList = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit);
							hasSpecRisk = RiskFrameUnit.TRisk_Frame.HasWorkpaperInherentSpecRisk(groupList, this.FormId);
						}
						visible = (visible && HasData(AppStorageUnit)) || hasSpecRisk;
						break;
					case NavigationViewTypesUnit.TWorkPaperFilterOptions.wpfoHighMateriality:
						visible = postModel != null && visible && postModel.Materiality == MvAuditStepModelsUnit.TMateriality.mtHigh;
						break;
					case NavigationViewTypesUnit.TWorkPaperFilterOptions.wpfoHighCombinedRisk:
						visible = (postModel != null && visible && (int)postModel.CombinedRisk >= (int)MvAuditStepModelsUnit.TCombinedRisk.crMediumHigh);
						break;
				}
			}
			return visible;
		}
		/// <summary>
		/// Reads the stored FDataExist flag directly, instead of calling HasData as the other
		/// visibility checks do.
		/// </summary>
		public override bool GetVisibleInSigningTree(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			return this.FDataExist;
		}
		/// <summary>
		/// The item is always listed in the print tree, but FactoryPrintNode still yields no node
		/// when there is no data.
		/// </summary>
		public override bool GetVisibleInPrintTree(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			return true;
		}
		/// <summary>
		/// Does nothing when AppStorageUnit is null or no form item matches Post. A non-null
		/// storage unit of a type other than TAuditStorageUnit throws InvalidCastException.
		/// </summary>
		public static void ExecuteWorkPaper(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
		{
			TMvFormItemMd formItem;
			if (AppStorageUnit != null) {
				formItem = TMvFormItemMd.FindMvForm(((AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit).GetTreeModel(false), Post);
				if (formItem != null)
					formItem.Execute();
			}
		}
		#region Properties
		[Browsable(false)]
		public ReTypes.TMvWorkPaperKind Kind {
			get { return this.FKind; }
		}
		#endregion
		/// <summary>
		/// Runs the unit's class constructor so the unit's initialisation happens before this class
		/// is used.
		/// </summary>
		static TWorkpaperItemMd()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
		}
		/// <summary>
		/// This and the constructors below pass their arguments straight to the base class and
		/// leave FKind unset.
		/// </summary>
		public TWorkpaperItemMd(string ReDocTypeStr, [In] string FormId, [In] string Caption, int Year, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			: base(ReDocTypeStr, FormId, Caption, Year, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, IsManuallyChecked)
		{
		}
		public TWorkpaperItemMd(string ReDocTypeStr, [In] string Caption, int Year, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable)
			: base(ReDocTypeStr, Caption, Year, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable)
		{
		}
		public TWorkpaperItemMd(string AuditFormMdStr, [In] string FormId, [In] string Caption, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			: base(AuditFormMdStr, FormId, Caption, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable, IsManuallyChecked)
		{
		}
		public TWorkpaperItemMd(string AuditFormMdStr, [In] string Caption, int GuideTextNumber, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(TItemType.itForm)] TItemType ItemType, [DefaultParameterValue(true)] bool Signable)
			: base(AuditFormMdStr, Caption, GuideTextNumber, Guid, IsMenu, IsDefault, ItemType, Signable)
		{
		}
		public TWorkpaperItemMd([In] string Caption, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			: base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
		{
		}
		public TWorkpaperItemMd([In] string Caption, [In] string ActiveStageStr, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			: base(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
		{
		}
		public TWorkpaperItemMd([In] string Id)
			: base(Id)
		{
		}
		public TWorkpaperItemMd([In] string Id, [In] string Caption)
			: base(Id, Caption)
		{
		}
		public TWorkpaperItemMd()
		{
		}
	}
}

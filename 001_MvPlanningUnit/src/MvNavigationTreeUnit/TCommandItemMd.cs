/*
 * Represents a navigation-tree item that runs a named application command when executed, and keeps
 * that name in an "action" child element in its XML form. Execute expands the tree to the item,
 * runs the command through the application, and records a navigator entry holding the storage unit
 * id and the item's address. That entry lets the navigation history find and execute the item
 * again later. FactoryPrintNode builds print output for three command names only, and the static
 * FindItemMdFromCommandName overloads search a storage unit's tree for the first item bound to a
 * given command.
 */
namespace MvNavigationTreeUnit
{
	using AuditAppUnit.Units;
	using AuditStorageUnit;
	using AuditWpRoutinesUnit;
	using BaseAppStorageUnit;
	using Borland.Vcl;
	using DataModelTypes;
	using DelphiUnityUnit;
	using DocumentGeneratorModelUnit;
	using LogNetUnit;
	using MvModelUnit;
	using MvUtilsUnit;
	using PrintTreeUnit;
	using RePrintTreeClassUnit;
	using SruRowAttributeUnit;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using WordProcessorModelUnit;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using static AuditAppUnit.Units.AuditAppUnit;
	
	[TUnitName("MvNavigationTreeUnit")]
	public partial class TCommandItemMd : TItemMd
	{
		/// <summary>
		/// Holds the command passed to AuditApp.ExecuteCommand; only the first two constructors set
		/// it.
		/// </summary>
		internal string FCommandName;
		public TCommandItemMd(string CommandName, string Caption, TItemType ItemType, string Guid, [Optional, DefaultParameterValue(false)] bool IsMenu
			, [Optional, DefaultParameterValue(false)] bool IsDefault, [Optional, DefaultParameterValue(true)] bool Signable) : 
			base(Caption, Guid, IsMenu, IsDefault, Signable, default(TVisible))
		{
			FSignable = Signable;
			FCommandName = CommandName;
			FItemType = ItemType;
		}
		
		[TIdentifier("CreateXml")]
		public TCommandItemMd(IXMLNode ModelElement, string FileVersion, [In, Optional, DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa a) : 
			base(ModelElement, FileVersion, default(TMd.__n61fe8b8c67aa6043a72eb7fa))
		{
			// Reads the command name from the "action" child element, the same element
			// ToXmlElement writes, so a saved item reads back with its command.
			FCommandName = TMd.ChildTextValue(TObjectHelper.ClassType(this) as TMd.__n79f14a4544ea1e3731fc84c3, ModelElement, "action");
		}
		
		public override IXMLNode ToXmlElement(IXMLNode ParentElement, [Optional, DefaultParameterValue(null)] TWriteXmlParam Param)
		{
			IXMLNode result;
			result = base.ToXmlElement(ParentElement, Param);
			// The child is appended to the element the base class returns, after the base fields
			// are written.
			TMd.AppendTextNode(TObjectHelper.ClassType(this) as TMd.__n79f14a4544ea1e3731fc84c3, result, "action", FCommandName);
			return result;
			//! end ToXmlElement
		}
		
		public override TPrintNode FactoryPrintNode()
		{
			TAuditStorageUnit AppStorageUnit;
			TPrintNode result = null;
			AppStorageUnit = (TAuditStorageUnit)(TMvUtil.GetAppStorageUnitFromModel(this));
			
			// This branch yields a node only if the current report guid is non-empty, a template
			// exists for it, and a word processor is connected to that template; if any step
			// fails, the result stays null.
			if (String.Equals(CommandName, "ShowAuditReportCommand"))
			{
				TDocumentGeneratorModel drTemplate;
				TWordProcessorModel WordprComp;
				String DocIdGuid = AuditApp.ActiveStorageUnit.CountrySpecific.GetCurrentAuditReportGuid();
				
				if (!(String.Equals(DocIdGuid, "")))
				{
					drTemplate = TWpRoutines.GetTemplateFromTemplateDocIdGuid(AppStorageUnit, DocIdGuid);
					
					if (drTemplate != null)
					{
						WordprComp = TWpRoutines.FindWpConnectedToTemplate(AuditApp.ActiveStorageUnit, drTemplate);
						
						if (WordprComp != null)
							result = new TWpPrintNode(Caption, TMvUtil.GetAppStorageUnitFromModel(this), WordprComp.Identifier, null);
					}
				}
			} 
			else
			{
				// These two commands get their print node from whatever IFactoryPrintNode_Command
				// the container resolves; every other command name returns null.
				if (String.Equals(CommandName, "ShowAccountRowManagerView") || String.Equals(CommandName, "ShowAccountBalanceView"))
				{
					IFactoryPrintNode_Command FactoryPrintCommand;
					FactoryPrintCommand = (IFactoryPrintNode_Command)(TDelphiUnity.GetInstance().Resolve(typeof(IFactoryPrintNode_Command)));
					result = FactoryPrintCommand.CreatePrintNode(AppStorageUnit, this);
				}
			}
			
			return result;
			//! end FactoryPrintNode
		}
		
		/// <summary>
		/// Command items are never reported as locked or active.
		/// </summary>
		public override bool Locked() => false;
		
		public override bool IsActive() => false;
		
		public override void Execute()
		{
			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{59D12322-B5DC-4B49-9B0F-71B9D0866A91}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltNone, 
				"=> TCommandItemMd.Execute");
			this.PostData();
			LatestItemMd = this;
			this.ExpandParents();
			this.ExpandNodeInPath();
			AuditApp.ExecuteCommand(FCommandName);
			TAuditStorageUnit AppStorageUnit;
			AppStorageUnit = (TAuditStorageUnit)(TMvUtil.GetAppStorageUnitFromModel(this));
			// The entry stores the id and address rather than this object, and
			// TAuditViewNavigator.Go resolves the address again before executing.
			AuditApp.NavigatorList.InsertItem(new AuditViewNavigatorUnit.TAuditViewNavigator(AppStorageUnit.StorageUnit.Id, this.GetAddress().GetAsString()));
			this.GenerateParentFormModelsInStage();
			LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{EC2651B5-26A7-42E9-AC4B-47CD167775A0}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltNone, 
				"TCommandItemMd.Execute =>");
		}
		
		[Browsable(false)]
		public string CommandName => FCommandName;
		
		/// <summary>
		/// Depth-first, pre-order search: the parent is tested before its children, and the first
		/// match ends the search, so among duplicates the one earliest in tree order wins. A null
		/// parent or no match returns null.
		/// </summary>
		static public TItemMd FindItemMdFromCommandName([In] string CommandName, TItemMd ParentItemMd)
		{
			TItemMd result = null;
			
			if (ParentItemMd != null)
			{
				if (ParentItemMd is TCommandItemMd && String.Equals((ParentItemMd as TCommandItemMd).CommandName, CommandName))
					result = ParentItemMd;
				else
				{
					int iChild = 0;
					// A ModelCount of 0 makes stop -1, so the loop is skipped. With 3 children
					// stop becomes 2, is raised to 3 inside the for, and iChild runs 0, 1, 2.
					int stop_Renamed = ParentItemMd.ModelCount() - 1;
					int step = 1;

					if (stop_Renamed >= iChild)
						for (stop_Renamed++;iChild != stop_Renamed; iChild += step)
						{
							result = FindItemMdFromCommandName(CommandName, (TItemMd)ParentItemMd.GetModel(iChild));
							if (result != null)
								break;
						}
				}
			}
			
			return result;
			//! end FindItemMdFromCommandName
		}
		
		/// <summary>
		/// Starts the search from the storage unit's tree model, returning null if the unit is null
		/// or has no tree model.
		/// </summary>
		static public TItemMd FindItemMdFromCommandName([In] string CommandName, TBaseAppStorageUnit AppStorageUnit)
		{
			TItemMd TreeModel;
			TItemMd result = null;
			
			if (AppStorageUnit != null)
			{
				TreeModel = ((TAuditStorageUnit)(AppStorageUnit)).GetTreeModel(false);
				
				if (TreeModel != null)
					result = FindItemMdFromCommandName(CommandName, TreeModel);
			}
			
			return result;
			//! end FindItemMdFromCommandName
		}
		
		/// <summary>
		/// These constructors only pass their arguments to the base class and leave FCommandName
		/// unset.
		/// </summary>
		public TCommandItemMd([In] string Caption, string Guid, [In, Optional, DefaultParameterValue(false)] bool IsMenu, [In, Optional, DefaultParameterValue(false)] bool IsDefault
			, [In, Optional, DefaultParameterValue(true)] bool Signable, [In, Optional, DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked) : 
			base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
		{
		}
		
		public TCommandItemMd([In] string Caption, [In] string ActiveStageStr, string Guid, [In, Optional, DefaultParameterValue(false)] bool IsMenu, [In, Optional, DefaultParameterValue(false)] bool IsDefault
			, [In, Optional, DefaultParameterValue(true)] bool Signable, [In, Optional, DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked) : 
			base(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
		{
		}
		
		public TCommandItemMd([In] string Id) : 
			base(Id)
		{
		}
		
		public TCommandItemMd([In] string Id, [In] string Caption) : 
			base(Id, Caption)
		{
		}
		
		public TCommandItemMd()
		{
		}
		
	}
	

}

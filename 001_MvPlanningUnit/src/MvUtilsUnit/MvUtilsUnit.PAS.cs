/*
 * Static helpers that reach the model tree through a storage unit. They find the storage unit that
 * owns a given model manager by scanning the application's audit storage list, then resolve, add
 * and delete models by address through that unit's model manager. They also read or write typed
 * leaf values under a form model or a grid row. A second group handles attachment extenders on
 * tree nodes: finding or creating one, removing every attachment that refers to a given external
 * document across the tree, and clearing one node's references. Most methods return a type default
 * or do nothing when their model or storage argument is null, and the typed accessors cast the
 * resolved node, so its type must match the accessor.
 */
using System;
using AttachedFileExtenderUnit ;
using AuditAppUnit ;
using AuditStorageUnit ;
using BaseAppStorageUnit ;
using Borland.Delphi ;
using Borland.Vcl ;
using ExternalDocumentUnit ;
using MvModelUnit ;
using MvNavigationTreeUnit ;

namespace MvUtilsUnit
{
	[Borland.Delphi.TUnitNameAttribute("MvUtilsUnit")]
	public partial class TMvUtil
	{
		/// <summary>
		/// Scans the whole storage-unit list and never stops at a match, so when several units hold
		/// the same manager the last one in list order wins. A null manager, an empty list or no
		/// match all give null.
		/// </summary>
		public static BaseAppStorageUnit.TBaseAppStorageUnit GetAppStorageUnitFromMvManager(MvModelUnit.TModelManager ModelManager)
		{
			int i, ITmp;
			BaseAppStorageUnit.TBaseAppStorageUnit _GetAppStorageUnitFromMvManager_result = null;
			if ((ModelManager != null))
			{
				int TempItem;
				TempItem = 0;
				ITmp = (((AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Count - 1)));
				i = TempItem;
				// The do-while runs its body before testing, so this guard is what keeps an empty
				// list (ITmp = -1) from reading index 0.
				if (ITmp >= i)
					do
					{
						// Object.Equals uses the manager's own Equals, which is reference identity
						// unless that type overrides it.
						if (Object.Equals(AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList[i].ModelManager,ModelManager))
							_GetAppStorageUnitFromMvManager_result = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList[i];
						i++;
					} while (i != (ITmp + 1));
			}
			return _GetAppStorageUnitFromMvManager_result;
		} // GetAppStorageUnitFromMvManager ----------------------------------------------------------------------------
		
		/// <summary>
		/// A null model gives null without scanning the storage list; otherwise the model's
		/// ModelManager is matched as above.
		/// </summary>
		public static BaseAppStorageUnit.TBaseAppStorageUnit GetAppStorageUnitFromModel(MvModelUnit.TMd Model)
		{
			BaseAppStorageUnit.TBaseAppStorageUnit _result;
			if ((Model != null))
				_result = GetAppStorageUnitFromMvManager (Model.ModelManager);
			else
				_result = null;
			return _result;
		} // GetAppStorageUnitFromModel ---------------------------------------------------------------------------------
		
		/// <summary>
		/// The group model's address is the lowercased concatenation of Year and Group, so Year
		/// "Y1A" and Group "Grp" look up "y1agrp". With AutoCreate and no such model, the year
		/// model is looked up at Year minus its last character ("y1"). A non-empty Group is then
		/// added under that year model as a new TMd, while an empty Group returns the year model
		/// itself. If the year model is missing too, null comes back.
		/// </summary>
		public static MvModelUnit.TMd GetGroupModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Year, string Group, bool AutoCreate)
		{
			MvModelUnit.TMd YearModel, _GetGroupModel_result;
			_GetGroupModel_result = GetModel (AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase (Year + Group));
			if ((_GetGroupModel_result == null) & AutoCreate)
			{
				// Substring(0, max(length - 1, 0)) drops the final character, so a null or empty
				// Year becomes "" here rather than throwing.
				YearModel = GetModel (AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase ((Year ?? "").Substring (1 - 1, Math.Max ((Year?.Length ?? 0) - 1, 0))));
				if (((YearModel != null) && (String.CompareOrdinal(Group ?? "", "") != 0)))
					_GetGroupModel_result = AddModel (AppStorageUnit, YearModel, new MvModelUnit.TMd(Group));
				else if ((YearModel != null))
					_GetGroupModel_result = YearModel;
			}
			return _GetGroupModel_result;
		} // GetGroupModel ---------------------------------------------------------------------------------------------
		
		/// <summary>
		/// A non-null storage unit must be a TAuditStorageUnit, or the hard cast throws
		/// InvalidCastException. Every storage-unit helper below relies on the same cast.
		/// </summary>
		public static MvModelUnit.TModelManager GetModelManager(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			MvModelUnit.TModelManager _result;
			if ((AppStorageUnit != null))
				_result = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager;
			else
				_result = null;
			return _result;
		} // GetModelManager ------------------------------------------------------------------------------------------
		
		/// <summary>
		/// Resolves a full address string directly through the storage unit's model manager; a null
		/// storage unit gives null without a lookup.
		/// </summary>
		public static MvModelUnit.TMd GetModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string FullAddress)
		{
			MvModelUnit.TMd _result;
			if ((AppStorageUnit != null))
				_result = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(FullAddress);
			else
				_result = null;
			return _result;
		} // GetModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// Builds a TAddress from a start address and a relative address, leaving the third
		/// constructor argument at its default, and resolves that through the manager.
		/// </summary>
		public static MvModelUnit.TMd GetModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string StartAddress, [System.Runtime.InteropServices.In] string RelativeAddress)
		{
			MvModelUnit.TMd _result;
			if ((AppStorageUnit != null))
				_result = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(new MvModelUnit.TAddress(StartAddress,RelativeAddress,default(MvModelUnit.TAddress.__nfe5fc5a67987b8b69b9e7ad3)));
			else
				_result = null;
			return _result;
		} // GetModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// Adds NewModel under a parent model object and returns whatever the manager's AddModel
		/// returns; a null storage unit adds nothing and returns null.
		/// </summary>
		public static MvModelUnit.TMd AddModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd ParentModel, MvModelUnit.TMd NewModel)
		{
			MvModelUnit.TMd _result;
			if ((AppStorageUnit != null))
				_result = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.AddModel(ParentModel,NewModel);
			else
				_result = null;
			return _result;
		} // AddModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// The parent is given as an address wrapped in a TAddress with an empty relative part, so
		/// ParentAddress has to be complete on its own.
		/// </summary>
		public static MvModelUnit.TMd AddModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string ParentAddress, MvModelUnit.TMd NewModel)
		{
			MvModelUnit.TMd _result;
			if ((AppStorageUnit != null))
				_result = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.AddModel(new MvModelUnit.TAddress(ParentAddress,"",default(MvModelUnit.TAddress.__nfe5fc5a67987b8b69b9e7ad3)),NewModel);
			else
				_result = null;
			return _result;
		} // AddModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// Wraps FullAddress the same way as the address form of AddModel; a null storage unit
		/// makes this a no-op.
		/// </summary>
		public static void DeleteModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string FullAddress)
		{
			if ((AppStorageUnit != null))
				((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.DeleteModel(new MvModelUnit.TAddress(FullAddress,"",default(MvModelUnit.TAddress.__nfe5fc5a67987b8b69b9e7ad3)));
		} // DeleteModel -------------------------------------------------------------------------------------------
		
		public static void DeleteModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.IAddress Address)
		{
			if ((AppStorageUnit != null))
				((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.DeleteModel(Address);
		} // DeleteModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// The cast is direct, so a resolved node that is not a TGridMd throws
		/// InvalidCastException, while a null lookup result passes through as null.
		/// </summary>
		public static MvModelUnit.TGridMd GetGridModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string FullAddress)
		{
			MvModelUnit.TGridMd _result = null;
			if ((AppStorageUnit != null))
				_result = (MvModelUnit.TGridMd)(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(FullAddress));
			return _result;
		} // GetGridModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// The address is resolved relative to FormMd by FormMd's own GetModelWithAddress, not by
		/// the model manager. A null form or an unresolved address returns "", and the node found
		/// must be a TStrMd. The Int, Float, Bool and Date readers below follow the same pattern,
		/// with defaults 0, 0, false and TDateTime 0.
		/// </summary>
		public static string GetStrModelValue([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string GetMd)
		{
			MvModelUnit.TMd m;
			string _result = "";
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(GetMd);
				if ((m != null))
					_result = ((MvModelUnit.TStrMd)(m)).Value;
			}
			return _result;
		} // GetStrModelValue --------------------------------------------------------------------------------------
		
		public static int GetIntModelValue([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string GetMd)
		{
			MvModelUnit.TMd m;
			int _result = 0;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(GetMd);
				if ((m != null))
					_result = ((MvModelUnit.TIntMd)(m)).Value;
			}
			return _result;
		} // GetIntModelValue --------------------------------------------------------------------------------------
		
		public static double GetFloatModelValue([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string GetMd)
		{
			MvModelUnit.TMd m;
			double _result = 0;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(GetMd);
				if ((m != null))
					_result = ((MvModelUnit.TFloatMd)(m)).Value;
			}
			return _result;
		} // GetFloatModelValue --------------------------------------------------------------------------------------
		
		public static bool GetBoolModelValue([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string GetMd)
		{
			MvModelUnit.TMd m;
			bool _result = false;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(GetMd);
				if ((m != null))
					_result = ((MvModelUnit.TBoolMd)(m)).Value;
			}
			return _result;
		} // GetBoolModelValue --------------------------------------------------------------------------------------
		
		public static Borland.Delphi.TDateTime GetDateModelValue([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string GetMd)
		{
			MvModelUnit.TMd m;
			Borland.Delphi.TDateTime _result = (Borland.Delphi.TDateTime)(0);
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(GetMd);
				if ((m != null))
					_result = ((MvModelUnit.TDateMd)(m)).Value;
			}
			return _result;
		} // GetDateModelValue --------------------------------------------------------------------------------------
		
		/// <summary>
		/// Unlike the readers, an unresolved address is not silent here: it shows a message dialog
		/// naming the address, so calling a setter with a bad address from non-interactive code
		/// still raises UI. A null FormMd is a silent no-op. The four setters below behave the same
		/// way.
		/// </summary>
		public static void SetStrModel([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string SetMd, [System.Runtime.InteropServices.In] string aValue)
		{
			MvModelUnit.TMd m;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(SetMd);
				if ((m != null))
					((MvModelUnit.TStrMd)(m)).Value = aValue;
				else
					Borland.Vcl.Units.Dialogs.ShowMessage("The model does not exist: " + SetMd);
			}
		} // SetStrModel -------------------------------------------------------------------------------------------
		
		public static void SetIntModel([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string SetMd, [System.Runtime.InteropServices.In] int aValue)
		{
			MvModelUnit.TMd m;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(SetMd);
				if ((m != null))
					((MvModelUnit.TIntMd)(m)).Value = aValue;
				else
					Borland.Vcl.Units.Dialogs.ShowMessage("The model does not exist: " + SetMd);
			}
		} // SetIntModel -------------------------------------------------------------------------------------------
		
		public static void SetFloatModel([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string SetMd, [System.Runtime.InteropServices.In] double aValue)
		{
			MvModelUnit.TMd m;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(SetMd);
				if ((m != null))
					((MvModelUnit.TFloatMd)(m)).Value = aValue;
				else
					Borland.Vcl.Units.Dialogs.ShowMessage("The model does not exist: " + SetMd);
			}
		} // SetFloatModel -------------------------------------------------------------------------------------------
		
		public static void SetBoolModel([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string SetMd, [System.Runtime.InteropServices.In] bool aValue)
		{
			MvModelUnit.TMd m;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(SetMd);
				if ((m != null))
					((MvModelUnit.TBoolMd)(m)).Value = aValue;
				else
					Borland.Vcl.Units.Dialogs.ShowMessage("The model does not exist: " + SetMd);
			}
		} // SetBoolModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// Converts with as instead of a hard cast; the node at SetMd is expected to be a TDateMd.
		/// </summary>
		public static void SetDateModel([System.Runtime.InteropServices.In] MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string SetMd, [System.Runtime.InteropServices.In] Borland.Delphi.TDateTime aValue)
		{
			MvModelUnit.TMd m;
			if ((FormMd != null))
			{
				m = FormMd.GetModelWithAddress(SetMd);
				if ((m != null))
					(m as MvModelUnit.TDateMd).Value = aValue;
				else
					Borland.Vcl.Units.Dialogs.ShowMessage("The model does not exist: " + SetMd);
			}
		} // SetDateModel -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// FormMd is dereferenced without a null check, so it must be non-null. The grid address is
		/// converted with as, so a node that is not a grid reaches the overload below as null and
		/// yields "".
		/// </summary>
		public static string GetGridCellStrValue(MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string aGridAddress, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TGridMd GridMd = FormMd.GetModelWithAddress(aGridAddress) as MvModelUnit.TGridMd;
			return GetGridCellStrValue (GridMd, aCellAddress, aRow);
		} // GetGridCellStrValue -----------------------------------------------------------------------------------
		
		/// <summary>
		/// The cell address is the column address followed by the row in brackets: "Amount" and row
		/// 3 give "Amount[3]", resolved relative to the grid. A null grid or a missing cell yields
		/// "", and the cell must be a TStrMd.
		/// </summary>
		public static string GetGridCellStrValue(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TMd m;
			string _result = "";
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					_result = ((MvModelUnit.TStrMd)(m)).Value;
			}
			return _result;
		} // GetGridCellStrValue -----------------------------------------------------------------------------------
		
		/// <summary>
		/// Same resolution as the string version; a grid address that does not resolve to a TGridMd
		/// yields 0.
		/// </summary>
		public static int GetGridCellIntValue(MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string aGridAddress, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TGridMd GridMd = FormMd.GetModelWithAddress(aGridAddress) as MvModelUnit.TGridMd;
			return GetGridCellIntValue (GridMd, aCellAddress, aRow);
		} // GetGridCellIntValue -----------------------------------------------------------------------------------
		
		/// <summary>
		/// Uses the same bracketed row address; the cell must be a TIntMd, and a missing cell gives
		/// 0.
		/// </summary>
		public static int GetGridCellIntValue(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TMd m;
			int _result = 0;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					_result = ((MvModelUnit.TIntMd)(m)).Value;
			}
			return _result;
		} // GetGridCellIntValue -----------------------------------------------------------------------------------
		
		/// <summary>
		/// A non-grid or missing grid address yields 0.0 through the overload below.
		/// </summary>
		public static double GetGridCellFloatValue(MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string aGridAddress, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TGridMd GridMd = FormMd.GetModelWithAddress(aGridAddress) as MvModelUnit.TGridMd;
			return GetGridCellFloatValue (GridMd, aCellAddress, aRow);
		} // GetGridCellFloatValue -----------------------------------------------------------------------------------
		
		public static double GetGridCellFloatValue(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TMd m;
			double _result = 0;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					_result = ((MvModelUnit.TFloatMd)(m)).Value;
			}
			return _result;
		} // GetGridCellFloatValue -----------------------------------------------------------------------------------
		
		/// <summary>
		/// A non-grid or missing grid address yields false through the overload below.
		/// </summary>
		public static bool GetGridCellBoolValue(MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.In] string aGridAddress, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TGridMd GridMd = FormMd.GetModelWithAddress(aGridAddress) as MvModelUnit.TGridMd;
			return GetGridCellBoolValue (GridMd, aCellAddress, aRow);
		} // GetGridCellBoolValue -----------------------------------------------------------------------------------
		
		public static bool GetGridCellBoolValue(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow)
		{
			MvModelUnit.TMd m;
			bool _result = false;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					_result = ((MvModelUnit.TBoolMd)(m)).Value;
			}
			return _result;
		} // GetGridCellBoolValue -----------------------------------------------------------------------------------
		
		/// <summary>
		/// The SetGridCell overloads choose the cell type from the value's type: string writes a
		/// TStrMd, int a TIntMd, double a TFloatMd and bool a TBoolMd. An int argument binds to the
		/// int overload, so writing a float cell needs a double such as 3.0, or the cast to TIntMd
		/// applies. Unlike the form setters, a missing cell is ignored without a message.
		/// </summary>
		public static void SetGridCell(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow, [System.Runtime.InteropServices.In] string aValue)
		{
			MvModelUnit.TMd m;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					((MvModelUnit.TStrMd)(m)).Value = aValue;
			}
		} // SetGridCell -------------------------------------------------------------------------------------------
		
		public static void SetGridCell(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow, int aValue)
		{
			MvModelUnit.TMd m;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					((MvModelUnit.TIntMd)(m)).Value = aValue;
			}
		} // SetGridCell -------------------------------------------------------------------------------------------
		
		public static void SetGridCell(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow, double aValue)
		{
			MvModelUnit.TMd m;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					((MvModelUnit.TFloatMd)(m)).Value = aValue;
			}
		} // SetGridCell -------------------------------------------------------------------------------------------
		
		public static void SetGridCell(MvModelUnit.TGridMd GridMd, [System.Runtime.InteropServices.In] string aCellAddress, int aRow, bool aValue)
		{
			MvModelUnit.TMd m;
			if ((GridMd != null))
			{
				m = GridMd.GetModelWithAddress(aCellAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(aRow) + "]");
				if ((m != null))
					((MvModelUnit.TBoolMd)(m)).Value = aValue;
			}
		} // SetGridCell -------------------------------------------------------------------------------------------
		
		/// <summary>
		/// Looks the extender up by the id from TAttachedFilesExtender.GetUniqueExtenderId and
		/// casts the object behind the interface via GetAsObject. A null Md or no registered
		/// extender gives null.
		/// </summary>
		public static AttachedFileExtenderUnit.TAttachedFilesExtender GetAttachedFilesExtender(MvModelUnit.TMd Md)
		{
			AttachedFileExtenderUnit.TAttachedFilesExtender _result = null;
			if (Md != null)
			{
				MvModelUnit.IMvExtender Extender = Md.FindExtender(AttachedFileExtenderUnit.TAttachedFilesExtender.GetUniqueExtenderId(AttachedFileExtenderUnit.TAttachedFilesExtender.gj.bnp));
				if (Extender != null)
					_result = ((AttachedFileExtenderUnit.TAttachedFilesExtender)(Extender.GetAsObject()));
			}
			return _result;
		} // GetAttachedFilesExtender ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// Uses the same lookup and, only when nothing is found, adds a new TAttachedFilesExtender
		/// to Md and returns it. Repeated calls therefore reuse one extender per node.
		/// </summary>
		public static AttachedFileExtenderUnit.TAttachedFilesExtender GetOrCreateAttachedFilesExtender(MvModelUnit.TMd Md)
		{
			MvModelUnit.IMvExtender Extender = default(MvModelUnit.IMvExtender);
			if (Md != null)
				Extender = Md.FindExtender(AttachedFileExtenderUnit.TAttachedFilesExtender.GetUniqueExtenderId(AttachedFileExtenderUnit.TAttachedFilesExtender.gj.bnp));
			if (((Extender == null) && (Md != null)))
				Extender = Md.AddExtender(new AttachedFileExtenderUnit.TAttachedFilesExtender());
			return ((AttachedFileExtenderUnit.TAttachedFilesExtender)(Extender.GetAsObject()));
		} // GetOrCreateAttachedFilesExtender ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// Depth-first search of the navigation tree for every attachment referring to
		/// extDocToFind; removes each one found.
		/// </summary>
		public static void DeleteAttachedFileInTree(MvModelUnit.TMd treeMd, ExternalDocumentUnit.TExternalDocument extDocToFind)
		{
			if ((treeMd != null))
			{
				AttachedFileExtenderUnit.TAttachedFile AttachedFile;
				ExternalDocumentUnit.TExternalDocument ExtDoc;
				MvNavigationTreeUnit.TItemMd childItemMd;
				AttachedFileExtenderUnit.TAttachedFilesExtender AttachedFilesExtender;
				int i, ITmp, I;
				int TempItem;
				// The node's own attachments are pruned before its children are visited.
				AttachedFilesExtender = GetAttachedFilesExtender (treeMd);
				if (AttachedFilesExtender != null)
				{
					if ((AttachedFilesExtender.Count > 0))
					{
						int TempItem1;
						TempItem1 = 0;
						ITmp = (((AttachedFilesExtender.Count - 1)));
						I = TempItem1;
						if (ITmp >= I)
							do
							{
								AttachedFile = AttachedFilesExtender[I];
								if ((AttachedFile != null))
								{
									ExtDoc = AttachedFile.GetExternalDocument ();
									if ((ExtDoc != null))
										if (Object.Equals(extDocToFind,ExtDoc))
										{
											AttachedFilesExtender.Delete (I);
											// Step back so the entry shifted into this index is
											// checked and the bound matches the shorter list.
											I--;
											ITmp--;
										}
								}
								I++;
							} while (I != (ITmp + 1));
					}
				}
				TempItem = 0;
				// The child count is read once, which holds because this loop removes no children.
				// Each child is hard-cast to TItemMd, so every child node must be one, and
				// recursion depth equals tree depth.
				ITmp = (((treeMd.ModelCount() - 1)));
				i = TempItem;
				if (ITmp >= i)
					do
					{
						childItemMd = (MvNavigationTreeUnit.TItemMd)(treeMd.GetModel(i));
						DeleteAttachedFileInTree (childItemMd, extDocToFind);
						i++;
					} while (i != (ITmp + 1));
			}
		} // DeleteAttachedFileInTree ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// The storage unit is hard-cast without a null check, so it must be a non-null
		/// TAuditStorageUnit. References are stripped from the whole tree first, and only then is
		/// the document deleted through ExternalDocumentManager with true. That order leaves no
		/// tree node still pointing at the document when it goes.
		/// </summary>
		public static void DeleteAttachedPhysicalFile(ExternalDocumentUnit.TExternalDocument Doc, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			var _with1 = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			MvNavigationTreeUnit.TItemMd TreeMd = _with1.GetTreeModel(false);
			DeleteAttachedFileInTree (TreeMd, Doc);
			_with1.ExternalDocumentManager.Delete(Doc,true);
		} // DeleteAttachedPhysicalFile ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// Clears references on this one node's extender only; unlike DeleteAttachedFileInTree, its
		/// children are not visited.
		/// </summary>
		public static void DeleteAttachedLinks(MvNavigationTreeUnit.TItemMd ItemMd)
		{
			AttachedFileExtenderUnit.TAttachedFilesExtender AttachedFilesExtender;
			if ((ItemMd != null))
			{
				AttachedFilesExtender = GetAttachedFilesExtender(ItemMd);
				if ((AttachedFilesExtender != null))
					AttachedFilesExtender.DeleteAllReferences();
			}
		} // DeleteAttachedLinks ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// CommaList is split into a TStringList through CommaText, and Ref must match a whole
		/// item: "b" is found in "a,b,c" but not in "ab,c". The return value is computed before the
		/// finally block frees the list.
		/// </summary>
		public static bool ExistInList(string Ref, string CommaList)
		{
			Borland.Vcl.TStringList L = new Borland.Vcl.TStringList();
			try
			{
				L.CommaText = CommaList;
				return (L.IndexOf(Ref) >= 0);
			}
			finally
			{ L.Free(); };
		} // ExistInList ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// Adds Ref when SetOn is true and Ref is absent, and removes it when SetOn is false and
		/// Ref is present; otherwise the list is left as is. For example, (false, "b", "a,b,c")
		/// gives "a,c" and (true, "d", "a,b,c") gives "a,b,c,d". With duplicates only the first
		/// match is removed. The result is rebuilt from the list rather than returning the input
		/// string.
		/// </summary>
		public static string SetStrInList(bool SetOn, string Ref, string CommaList)
		{
			Borland.Vcl.TStringList L = new Borland.Vcl.TStringList();
			int J;
			try
			{
				L.CommaText = CommaList;
				J = L.IndexOf(Ref);
				if (((SetOn) && (J < 0)))
					L.Add(Ref);
				else if (((!SetOn) && (J >= 0)))
					L.Delete(J);
				return L.CommaText;
			}
			finally
			{ L.Free(); };
		} // SetStrInList ---------------------------------------------------------------------------------------
		
		/// <summary>
		/// Forces the class constructor of MvUtilsUnit.Units.MvUtilsUnit to run, so that unit's
		/// initialization happens before any TMvUtil member is first used.
		/// </summary>
		static TMvUtil()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
		} // Initialization -------------------------------------------------------------------------------------------
		
		/// <summary>
		///  Procedure MvUtilsUnit.TMvUtil.free </summary>
		public   void Free() => Borland.Delphi.TObjectHelper.Free(this);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.ClassType </summary>
		[return:Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.ClassName </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TMvUtil.gi Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.ClassNameIs </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TMvUtil.gi Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.ClassParent </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		[return:Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TMvUtil.gi Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.ClassInfo </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(TMvUtil.gi Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.InheritsFrom </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TMvUtil.gi Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.MethodAddress </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TMvUtil.gi Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.MethodName </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TMvUtil.gi Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		
		/// <summary>
		///  Function MvUtilsUnit.TMvUtil.FieldAddress </summary>
		public   object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		
		/// <summary>
		///  Procedure MvUtilsUnit.TMvUtil.Dispatch </summary>
		public   void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	} // TMvUtil
} // MvUtilsUnit

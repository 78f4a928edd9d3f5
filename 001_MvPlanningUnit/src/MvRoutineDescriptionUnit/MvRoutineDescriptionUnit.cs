/*
 * Holds a read-only post, text and sum triple, and a manager that exposes the applications
 * connected to one process. TApplicationManager works in one of two modes fixed at construction.
 * With IsItProcess true it reads the full applications grid and the storage unit's own model
 * manager directly. Otherwise it keeps a private TModelManager whose model is a filtered copy
 * holding only rows whose connections list contains the process id. That copy is rebuilt after the
 * edit dialog is confirmed. Dispose frees the private manager only, and only once.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using MvCompanyDescriptionUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using ApplicationsConnectedToProcessFormUnit;
using AuditStorageUnit;
using MvUtilsUnit;

namespace MvRoutineDescriptionUnit
{
	
	[TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial class TPostSum
	{
		
		internal System.String FPost;
		
		internal System.String FText;
		
		internal System.Double FSum;
		
		/// <summary>
		/// Values are set only here; the properties below expose them without setters.
		/// </summary>
		public TPostSum([In]System.String Post, [In]System.String Text, System.Double Sum) {
			this.FPost = Post;
			this.FText = Text;
			this.FSum = Sum;
		}
		
		[BrowsableAttribute(false)]
		public System.String Post {
			get {
				return this.FPost;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.String Text {
			get {
				return this.FText;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.Double Sum {
			get {
				return this.FSum;
			}
		}
		
		public void Free() {TObjectHelper.Free(this);}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {return TObjectHelper.ClassType(this);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String ClassName(TClass Self) {return TObjectHelper.ClassName(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean ClassNameIs(TClass Self, [In]System.String Name) {return TObjectHelper.ClassNameIs(Self, Name);}
		[TMethodAttribute(MethodKind.Class)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {return TObjectHelper.ClassParent(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Type ClassInfo(TClass Self) {return TObjectHelper.ClassInfo(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In]System.String AName) {return TObjectHelper.MethodAddress(Self, AName);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
		public System.Object FieldAddress([In]System.String AName) {return TObjectHelper.FieldAddress(this, AName);}
		public void Dispatch(ref System.Object Message) {TObjectHelper.Dispatch(this, ref Message);}
		
		static TPostSum() {
			RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
		}
	}

	[TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial class TApplicationManager : System.IDisposable, IApplicationProcessList
	{
		
		/// <summary>
		/// In process mode this must be a TAuditStorageUnit, since get_ModelManager casts it with
		/// as and reads ModelManager from the result.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		
		/// <summary>
		/// Chooses between the storage grid directly (true) and the private filtered copy (false)
		/// in every accessor.
		/// </summary>
		internal System.Boolean FIsItProcess;
		
		internal System.String FProcessId;
		
		internal TModelManager FModelManager;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Only the non-process mode builds the filtered grid here; in process mode FModelManager
		/// stays null.
		/// </summary>
		public TApplicationManager(TBaseAppStorageUnit AppStorageUnit, [In]System.String ProcessId, System.Boolean IsItProcess) {
			this.FAppStorageUnit = AppStorageUnit;
			this.FIsItProcess = IsItProcess;
			this.FProcessId = ProcessId;
			this.FModelManager = null;
			if (!this.FIsItProcess) {
				this.TemporaryGridFactory();
			}
		}
		
		/// <summary>
		/// Guarded by Disposed_ so a second call does nothing; with IsItProcess true, FModelManager
		/// is still null, so Free is not called.
		/// </summary>
		public virtual void Dispose() {
			if (!this.Disposed_) {
				if (this.FModelManager != null) {
					this.FModelManager.Free();
				}
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Each call makes a fresh grid and copies into it the application, effective and
		/// connections values of every storage row whose connections list contains FProcessId. The
		/// manager is created on the first call and reused after. For example, with three storage
		/// rows where only rows 0 and 2 list the process, the new grid gets two rows, at indexes 0
		/// and 1. With no storage grid, the fresh grid is installed with no rows added.
		/// </summary>
		public void TemporaryGridFactory() {
			System.Int32 I = 0;
			TGridMd GridI = null;
			System.Int32 InI = 0;
			TGridMd GridProcess;
			TColMd ApplicationCol;
			TColMd EffectiveCol;
			TColMd ConnectionsCol;
			System.Int32 N1;
			System.Int32 N2;
			System.String Connection;
			if (this.FModelManager == null) {
				this.FModelManager = new TModelManager(null);
			}
			GridI = TInformationSystemCompanyDescriptionModel.ApplicationGridFactory(TInformationSystemCompanyDescriptionModel.TApplicationGridMap.agmApplications, false);
			GridProcess = TInformationSystemCompanyDescriptionModel.GetApplicationGrid(TInformationSystemCompanyDescriptionModel.TApplicationGridMap.agmApplications, this.FAppStorageUnit);
			if (GridProcess != null) {
				// Source columns are found by name, while target columns are written by position
				// 0, 1 and 2, so the factory's column order must match application, effective,
				// connections.
				ApplicationCol = (TColMd)GridProcess.FindModel("application", false);
				EffectiveCol = (TColMd)GridProcess.FindModel("effective", false);
				ConnectionsCol = (TColMd)GridProcess.FindModel("connections", false);
				N2 = GridProcess.RowCount() - 1;
				InI = 0;
				if (N2 >= InI) {
					N1 = N2 + 1;
					do {
						Connection = ((TStrMd)ConnectionsCol.GetModel(InI)).Value;
						if (TMvUtil.ExistInList(this.FProcessId, Connection)) {
							GridI.AddRow();
							// Index of the row just appended, which is where the copied values go.
							I = GridI.RowCount() - 1;
							((TStrMd)GridI.GetModel(0).GetModel(I)).Value = ((TStrMd)ApplicationCol.GetModel(InI)).Value;
							((TBoolMd)GridI.GetModel(1).GetModel(I)).Value = ((TBoolMd)EffectiveCol.GetModel(InI)).Value;
							((TStrMd)GridI.GetModel(2).GetModel(I)).Value = ((TStrMd)ConnectionsCol.GetModel(InI)).Value;
						}
						InI++;
					} while (!(InI == N1));
				}
			};
			// Replaces whatever model the manager held, so the grid always reflects the latest
			// storage state.
			this.FModelManager.Model = GridI;
		}
		
		/// <summary>
		/// Does nothing in process mode. Otherwise the copy is rebuilt only when the dialog reports
		/// OK, because only then were the storage connection strings changed.
		/// </summary>
		public void UpdateApplicationConnections() {
			if (!this.FIsItProcess) {
				if (TApplicationToProcessEditForm.ShowDialog(TApplicationToProcessEditForm.TMetaClass.Instance, this.FAppStorageUnit, this.FProcessId)) {
					this.TemporaryGridFactory();
				}
			}
		}
		
		[SpecialNameAttribute]
		public TModelManager get_ModelManager() {
			// Process mode hands out the storage unit's manager rather than the null private one.
			if (this.FIsItProcess) {
				return (this.FAppStorageUnit as TAuditStorageUnit).ModelManager;
			}
			else {
				return this.FModelManager;
			}
		}
		
		[SpecialNameAttribute]
		public TGridMd get_Grid() {
			// Process mode returns the whole, unfiltered applications grid from storage; the other
			// mode returns the filtered copy held by the private manager.
			if (this.FIsItProcess) {
				return TInformationSystemCompanyDescriptionModel.GetApplicationGrid(TInformationSystemCompanyDescriptionModel.TApplicationGridMap.agmApplications, this.FAppStorageUnit);
			}
			else {
				return (TGridMd)this.get_ModelManager().Model;
			}
		}
		
		public void Free() {TObjectHelper.Free(this);}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {return TObjectHelper.ClassType(this);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String ClassName(TClass Self) {return TObjectHelper.ClassName(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean ClassNameIs(TClass Self, [In]System.String Name) {return TObjectHelper.ClassNameIs(Self, Name);}
		[TMethodAttribute(MethodKind.Class)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {return TObjectHelper.ClassParent(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Type ClassInfo(TClass Self) {return TObjectHelper.ClassInfo(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In]System.String AName) {return TObjectHelper.MethodAddress(Self, AName);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
		public System.Object FieldAddress([In]System.String AName) {return TObjectHelper.FieldAddress(this, AName);}
		public void Dispatch(ref System.Object Message) {TObjectHelper.Dispatch(this, ref Message);}
		
		static TApplicationManager() {
			RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
		}
	}
}

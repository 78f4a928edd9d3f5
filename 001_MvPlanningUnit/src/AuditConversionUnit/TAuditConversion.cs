/*
 * Converts audit document storage between application versions, moves it into a new financial
 * year, and strips user data from a template file. Callers run InitCnv and then DoneCnv. DoneCnv
 * runs ExecuteCnv, which compares the truncated file version with the application version and
 * calls the virtual FileNeedsConversion or SameVersion, then clears the stored storage unit and
 * version. ConvertFinancialYear instead shifts year-bound data forward through ConvertAppYear and
 * trims the accounts database, while ConvertByTask applies optional year-change clean-ups that
 * DoConvertByTask switches on or off. Many helpers read the storage through the AppStorageUnit
 * property, so FAppStorageUnit must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AuditConversionUnit;

namespace AuditConversionUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using AccountsManagerInterfaceUnit;
	using AccountsManagerUnit;
	using AttachedFileExtenderUnit;
	using AuditAppRes;
	using AuditAppUnit;
	using AuditBasicUnit;
	using AuditFormHelperUnit;
	using AuditFormMdUnit;
	using AuditMvViewUnit;
	using AuditStorageUnit;
	using AuditTreeHelperUnit;
	using AuditWpAttributeUnit;
	using AuditWpRoutinesUnit;
	using AuditWpTemplateAttributeUnit;
	using AuditWpUtilsUnit;
	using BaseAppStorageUnit;
	using CompDataUnit;
	using CountrySpecificBaseUnit;
	using CustomDataRows;
	using DocumentGeneratorModelUnit;
	using ExternalDocumentUnit;
	using GenericCheckListDocumentUnit;
	using KeyRatioRowAttributeUnit;
	using MailManagerUnit;
	using CYVEVIAMessagesUnit;
	using TorvaVio;
	using CyveviaSystemTypes;
	using MvNavigationTreeUnit;
	using NavigationViewTypesUnit;
	using NewYearDocumentationPdfUnit;
	using OptionsUnit;
	using OwnReportOptionsFormUnit;
	using PrintDlgUnit;
	using PrintTreeUnit;
	using ReSimpleTypesUnit;
	using ReTypes;
	using RiskFrameUnit;
	using SignatureFrameUnit;
	using RePaths;
	using MvAccountReferenceModelUnit;
	using MvAnalysisHeadUnit;
	using MvAssignmentEntryUnit;
	using MvAuditStepModelsUnit;
	using MvAuditStepUnit;
	using MvCompanyDescriptionUnit;
	using MvConversionUnit;
	using MvDocumentationGuideUnit;
	using MvErrorNotationSummaryDocumentUnit;
	using MvErrorOnPostUnit;
	using MvKeyRatioSummaryReviewUnit;
	using MvModelUnit;
	using MvPlanningUnit;
	using MvRoutineDescriptionUnit;
	using RemFileOptionsUnit;

	/// <exclude />
	//get rid of hint on unused parameter
	#pragma warning disable 169
	#pragma warning disable 219
	#pragma warning disable 414
	public partial class TAuditConversion : IDisposable 
	{
		/// <summary>
		/// Makes each post's account claim list match its post type one to one. Surplus claims are
		/// removed from the end, claim j is relinked to post type item j, and missing claims are
		/// appended with default risks, false and an empty string. Example: 5 claims against 3 post
		/// type items leaves claims 0 to 2 relinked; 2 claims against 3 items relinks both and
		/// appends a third. Only the post list found for year index 1 is visited.
		/// </summary>
		protected internal static void RemoveDuplicatedAccountClaims( TAuditConversion.ov Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AuditStorageUnit.TAuditStorageUnit Storage;
			MvModelUnit.TMd Model;
			MvAuditStepModelsUnit.TPostMd PostMd;
			int I;
			int j;
			MvModelUnit.TMd PostTypeMd;

			Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);

			Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(Storage, 1);
			if( Model != null )
			{
				int stop__ = Model.ModelCount() - 1;
				for( I = 0; I <= stop__; I ++ )
				{
					PostMd = (MvAuditStepModelsUnit.TPostMd)(Model.GetModel(I));
					if( PostMd != null )
					{
						PostTypeMd = MvAuditStepModelsUnit.TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, PostMd.PostTypeRef, 1);

						// Trimming from the end first means the relink loop below never sees more
						// claims than items, so every remaining claim gets an item Id.
						while( PostMd.AccountClaimList.Count > PostTypeMd.ModelCount() )
						{
							PostMd.AccountClaimList.Delete(PostMd.AccountClaimList.Count - 1);
						}
						int stop___ = PostTypeMd.ModelCount() - 1;
						for( j = 0; j <= stop___; j ++ )
						{
							if( PostMd.AccountClaimList.Count > j )
							{
								// An existing claim keeps its other data; only its link to the
								// post type item is overwritten by position.
								PostMd.AccountClaimList[j].PostTypeItemRef = PostTypeMd.GetModel(j).Id;
							}
							else
							{
								PostMd.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(PostMd, PostTypeMd.GetModel(j).Id, false, default(MvAuditStepModelsUnit.TInherentRisk), default(MvAuditStepModelsUnit.TControlRisk), ""));
							}
						} // for
					}
				} // for
			}

		}

		/// <summary>
		/// A new instance starts uninitialised; InitCnv must run before DoneCnv or ExecuteCnv,
		/// which throw otherwise.
		/// </summary>
		public TAuditConversion()
		
		{
			FInitCalled = false;

		} //constructor


		/// <summary>
		/// Only marks the object as disposed; no resources are released here, and a second call
		/// does nothing.
		/// </summary>
		public virtual void  Dispose()
		{
			if( ! Disposed_ )
			{
				Disposed_ = true;
			}
		}

		// begin extended RTL methods

		public void Free()
		{
			// Free and the class helpers below forward to TObjectHelper, passing this instance or
			// Self, and add no logic of their own.
			TObjectHelper.Free(this);
		}


		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}


		[TMethodAttribute(4)]
		public static string ClassName(TAuditConversion.ov Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethodAttribute(4)]
		public static bool ClassNameIs(TAuditConversion.ov Self, 
			[In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethodAttribute(4)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TAuditConversion.ov Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethodAttribute(4)]
		public static global::System.Type ClassInfo(TAuditConversion.ov Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethodAttribute(4)]
		public static bool InheritsFrom(TAuditConversion.ov Self, 
			__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethodAttribute(4)]
		public static global::System.Reflection.MemberInfo MethodAddress(TAuditConversion.ov Self, 
			[In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethodAttribute(4)]
		public static string MethodName(TAuditConversion.ov Self, 
			global::System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		// end extended RTL methods
		internal bool FInitCalled;
		/// <summary>
		/// Version read from the file being converted. InitCnv calls TruncRelease on it, as
		/// ExecuteCnv does on the application version, so both sides of the comparison are
		/// truncated the same way. DoneCnv and ConvertFinancialYear reset it to -1 in all four
		/// parts.
		/// </summary>
		internal VersionUnit.TBuildVersion FFileVersion;
		/// <summary>
		/// Storage unit that instance helpers reach through the AppStorageUnit property. InitCnv,
		/// ConvertFinancialYear and ClearUserDataInRemFile set it; DoneCnv, ResetCnv and the
		/// finally block of ClearUserDataInRemFile clear it.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Set by the first Dispose call, so later calls skip the body.
		/// </summary>
		protected internal bool Disposed_;

		[global::System.ComponentModel.Browsable(false)]
		public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit
		{
			get
			{
				return FAppStorageUnit;
			}
		}

		/// <summary>
		/// Starts a conversion: stores the file version and the storage unit and sets FInitCalled,
		/// which DoneCnv and ExecuteCnv require. Calling it again simply overwrites both values.
		/// </summary>
		public void InitCnv( VersionUnit.TBuildVersion FileVersion, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			FFileVersion = FileVersion;
			FFileVersion.TruncRelease();
			FAppStorageUnit = AppStorageUnit;
			FInitCalled = true;
		}

		/// <summary>
		/// ExecuteCnv runs first, while FAppStorageUnit and FFileVersion are still set, and the
		/// fields are cleared only afterwards. If ExecuteCnv throws, the exception propagates and
		/// the state set by InitCnv stays in place.
		/// </summary>
		public void DoneCnv( )
		{
			ExecuteCnv();
			if( FInitCalled )
			{
				FAppStorageUnit = null;
				FFileVersion.Init(-1, -1, -1, -1);
				FInitCalled = false;
			}
			else
			{
				throw new EConversionException("DoneCnv called before InitCnv.");
			}
		}

		/// <summary>
		/// Abandons a conversion without running it: clears the flag and the storage unit and
		/// reparses the version from an empty string, so a later DoneCnv throws until InitCnv runs
		/// again.
		/// </summary>
		public void ResetCnv( )
		{
			FInitCalled = false;
			FFileVersion.ParseVersion("");
			FAppStorageUnit = null;
		}

		/// <summary>
		/// Chooses the conversion path by comparing the file version with the application's
		/// internal version, after truncating the latter the same way InitCnv truncated the former.
		/// An older file goes to FileNeedsConversion, a newer file is reported through ErrMsg with
		/// code 6767, and an equal version goes to SameVersion.
		/// </summary>
		internal void ExecuteCnv( )
		{
			VersionUnit.TBuildVersion AppVersion;
			VersionUnit.TCmpValue VerCmpValue;

			if( FInitCalled )
			{
				AppVersion = AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal;
				AppVersion.TruncRelease();
				VerCmpValue = FFileVersion.Compare(AppVersion);
				switch( VerCmpValue )
				{
					case VersionUnit.TCmpValue.cvLessThan :
						FileNeedsConversion(FFileVersion, AppVersion);
						break;
					case VersionUnit.TCmpValue.cvGreaterThan : 
						TMEPMessages.ErrMsg(TErrMsgKind.ekError, 6767, Borland.Vcl.Units.SysUtils.Format("InternalError: File has a version number (%0:S) that is higher than application (%1:S)", new object[]{FFileVersion.ToString(), AppVersion.ToString()}), "", "");
						break;
					case VersionUnit.TCmpValue.cvEqualTo : 
						SameVersion(AppVersion);
						break;
				} // switch
			}
			else
			{
				throw new EConversionException("ExecuteCnv called before InitCnv.");
			}
		}

		/// <summary>
		/// Appends one line to the conversion history metadata: a CRLF, then the file version,
		/// "=&gt;", the application version and the visual version in parentheses, for example
		/// V1=&gt;V2(visual V3). If the metadata variable is absent nothing is written, and the
		/// history grows by one line on each call.
		/// </summary>
		protected internal void InsertConversionHistory( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, VersionUnit.TBuildVersion FileVersion, VersionUnit.TBuildVersion AppVersion )
		{
			MvModelUnit.TStrMd Md;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Md = S.GetMetadataVariable(BaseAppStorageUnit.TReMetaData.mdConversionHistory);
			if( Md != null )
			{
				Md.Value = Md.Value + "\r\n" + Borland.Vcl.Units.SysUtils.Format("%0:S=>%1:S(visual %2:S)", new object[]{FileVersion.ToString(), AppVersion.ToString(), AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual.ToString()});
			}
		}

		/// <summary>
		/// Moves the file into a new financial year. ConvertAppYear shifts year-bound data, then
		/// last year's closing balances are zeroed and surplus years are removed from the accounts
		/// database. FAppStorageUnit is set first because CreateFormTag, triggered during
		/// ConvertAppYear, reads the storage from that field; it stays set after return, and
		/// FInitCalled is not touched.
		/// </summary>
		public virtual void  ConvertFinancialYear( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [TDate]TDateTime NewStartDate, [TDate]TDateTime NewEndDate )
		{
			AuditStorageUnit.TAuditStorageUnit StorageUnit;

			FAppStorageUnit = AppStorageUnit;
			FFileVersion.Init(-1, -1, -1, -1);
			StorageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			ConvertAppYear(StorageUnit, NewStartDate, NewEndDate);
			AMUtilitiesUnit.TAMUtilities.SetLastFinancialYearClosingBalancesToZero(StorageUnit.AccountsManager);
			RemoveTooOldYearsInAccountsDB(StorageUnit);
		}

		/// <summary>
		/// Builds an options object from the string stored in the template-options metadata
		/// variable; the string is only parsed here, not removed.
		/// </summary>
		public RemFileOptionsUnit.TRemFileOptions ReadRemFileOptions( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			RemFileOptionsUnit.TRemFileOptions result;

			AuditStorageUnit.TAuditStorageUnit StorageUnit;
			result = new RemFileOptionsUnit.TRemFileOptions();
			StorageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			result.LoadFromString(StorageUnit.GetMetadataVariable(BaseAppStorageUnit.TReMetaData.mdRemTemplateOptions).Value);
			return result;
		}

		/// <summary>
		/// ClearUserDataInRemFile calls this only after the options have been read into memory.
		/// </summary>
		public void RemoveRemFileOptions( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AuditStorageUnit.TAuditStorageUnit StorageUnit;

			StorageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			StorageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdRemTemplateOptions, "");
		}

		/// <summary>
		/// Strips user data from the file, guided by options read from its own metadata. The
		/// options are read before RemoveRemFileOptions blanks them, so every later step uses the
		/// in-memory copy. Some deletions always happen, such as financial years, accounts data,
		/// later years and account references, while others depend on option flags checked inside
		/// each helper. FAppStorageUnit is set for the duration and cleared in finally, even if a
		/// step throws.
		/// </summary>
		public virtual void  ClearUserDataInRemFile( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			FAppStorageUnit = AppStorageUnit;
			MvModelUnit.TModelManager ModelManager;
			RemFileOptionsUnit.TRemFileOptions Options;
			AuditStorageUnit.TAuditStorageUnit StorageUnit;

			StorageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			ModelManager = StorageUnit.ModelManager;
			try
			{
				Options = ReadRemFileOptions(StorageUnit);
				RemoveRemFileOptions(StorageUnit);
				AuditAppUnit.Units.AuditAppUnit.AuditApp.DisconnectBureauFile();
				DeletaAllFinancialYears(AppStorageUnit);
				// Paths built from a model type's GroupString and HardCodedFormId address that
				// model's form under /root/years[1]; the literal paths here name fixed models
				// directly.
				ModelManager.DeleteModel("/root/years[1]/fundamentaldata/fundamental data");
				ModelManager.DeleteModel("/root/years[1]/fundamentaldata/AssignmentEntry");
				RemoveAllAccountsManagerData(AppStorageUnit);
				ModelManager.DeleteModel("/root/years[1]/" + MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.GroupString() + "/" + MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.HardCodedFormId());
				ModelManager.DeleteModel("/root/years[1]/" + MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc.GroupString() + "/" + MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc.HardCodedFormId());
				StorageUnit.AuditManager.ClearImportHistory();
				ModelManager.DeleteModel("/root/years[1]/" + MvAnalysisHeadUnit.TMvAnalysisHeadModel.pf.bwd.GroupString() + "/" + MvAnalysisHeadUnit.TMvAnalysisHeadModel.pf.bwd.HardCodedFormId());
				if( Options.ClearSigning )
				{
					SignatureFrameUnit.TSignatureFrame.ClearSignAndDateOnAllForms(AppStorageUnit);
				}
				ModelManager.DeleteModel("/root/years[1]/company-description/graph1");
				ModelManager.DeleteModel("/root/years[1]/company-description/graph2");
				ModelManager.DeleteModel("/root/years[1]/company-description/graph3");
				ModelManager.DeleteModel("/root/years[1]/company-description/graph4");
				ModelManager.DeleteModel("/root/years[1]/" + MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.GroupString() + "/" + MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId());
				// Runs after the year-1 deletions above. It drops every child of /root/years
				// except the one at index 0 and resets the financial year settings.
				RemoveAllYears_ButNotCurrentYearsPageData(AppStorageUnit);
				RemoveAllAttachedFiles(AppStorageUnit, Options);
				RemoveNotConnectedWpFiles(AppStorageUnit, Options);
				RemoveDoNotCompileOnConnectedWpFiles(AppStorageUnit, Options);
				// Passing true keeps evaluation texts while clearing risks, materiality and locks
				// on every post.
				ClearRisksOnPlan_5(AppStorageUnit, true);
				MvErrorOnPostUnit.TErrorOnPost.ClearAllErrorNotationModels(AppStorageUnit);
				ModelManager.DeleteModel("/root/years[1]/" + MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp.GroupString() + "/" + MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp.HardCodedFormId());
				ClearNotesStatusAndDateOnWorkpapers(AppStorageUnit, Options);
				RemoveAccountsReferences(AppStorageUnit);
				RemoveAllPM(AppStorageUnit, Options);
				ClearCheckLists(AppStorageUnit, Options);
				// Runs last, once per form, with the options object passed through as the callback
				// parameter.
				AuditFormHelperUnit.TAuditFormHelper.CallbackOnAllFormsWithParam(AppStorageUnit, ClearInherentRiskAndControlRiskOnForm, Options);
			}
			finally
			{
				FAppStorageUnit = null;
			}
		}

		/// <summary>
		/// Callback for CallbackOnAllFormsWithParam. Param must be the TRemFileOptions passed
		/// there, because it is cast without a type check. Inherent risk is touched only when at
		/// least one of the two inherent-risk flags is set. The second argument is the IfSR flag,
		/// and the third is true only when both flags are set.
		/// </summary>
		public void  ClearInherentRiskAndControlRiskOnForm( AuditFormMdUnit.TAuditFormMd Form, object Param )
		{
			RemFileOptionsUnit.TRemFileOptions Options;

			if( Form != null )
			{
				Options = (RemFileOptionsUnit.TRemFileOptions)(Param);
				if( Options.ClearInherentRisk_IfNotSR || Options.ClearInherentRisk_IfSR )
				{
					RiskFrameUnit.TRisk_Frame.RemoveInherentRiskWhen(Form, Options.ClearInherentRisk_IfSR, Options.ClearInherentRisk_IfNotSR && Options.ClearInherentRisk_IfSR);
				}
				if( Options.ClearControlRisk )
				{
					RiskFrameUnit.TRisk_Frame.RemoveControlRisk(Form);
				}
			}
		}

		/// <summary>
		/// Does nothing unless ClearAttachments is set. Physical files are deleted from the last
		/// external document to the first. Then each node that CallbackOnSubtree visits from the
		/// tree root has its attached links removed through DeleteAttachedLinks.
		/// </summary>
		public void  RemoveAllAttachedFiles( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, RemFileOptionsUnit.TRemFileOptions Options )
		{
			AuditStorageUnit.TAuditStorageUnit S;

			int I;
			ExternalDocumentUnit.TExternalDocument ExternalDocument;

			if( Options.ClearAttachments )
			{
				S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
				int count__ = S.ExternalDocumentManager.Count;
				if( count__ > 0 )
				{
					for( I = count__ - 1; I >= 0; I -= 1)
					{
						ExternalDocument = S.ExternalDocumentManager[I];
						MvUtilsUnit.TMvUtil.DeleteAttachedPhysicalFile(ExternalDocument, AppStorageUnit);
					} // for
				}
				AuditTreeHelperUnit.TAuditTreeHelper.CallbackOnSubtree(S.GetTreeModel(false), this.DeleteAttachedLinks);
			}

		}

		/// <summary>
		/// Used as the per-node callback in RemoveAllAttachedFiles.
		/// </summary>
		public void  DeleteAttachedLinks( MvNavigationTreeUnit.TItemMd ItemMd )
		{
			MvUtilsUnit.TMvUtil.DeleteAttachedLinks(ItemMd);
		}

		/// <summary>
		/// When ClearNotConnectedWpFiles is set, deletes every word processor model that is not
		/// linked to a template. The loop runs from the last index down, so a deletion cannot shift
		/// indexes not yet visited.
		/// </summary>
		public void  RemoveNotConnectedWpFiles( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, RemFileOptionsUnit.TRemFileOptions Options )
		{
			AuditStorageUnit.TAuditStorageUnit Storage;
			int I;
			WordProcessorModelUnit.TWordProcessorModel WpModel;

			if( Options.ClearNotConnectedWpFiles )
			{
				Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
				for( I = Storage.WpModelManager.ModelsCount - 1; I >= 0; I -= 1)
				{
					WpModel = Storage.WpModelManager[I];
					if( ! AuditWpRoutinesUnit.TWpRoutines.IsWpConnectedToTemplate(WpModel) )
					{
						Storage.WpModelManager.DeleteModel(WpModel.Identifier);
					}
				} // for
			}
		}

		/// <summary>
		/// Every word processor model linked to a template gets DoNotCompile cleared; models
		/// without a template link keep their flag. The loop runs forward because no model is
		/// deleted.
		/// </summary>
		public void  RemoveDoNotCompileOnConnectedWpFiles( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, RemFileOptionsUnit.TRemFileOptions Options )
		{
			AuditStorageUnit.TAuditStorageUnit Storage;
			int I;
			WordProcessorModelUnit.TWordProcessorModel WpModel;

			Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			
			int stop__ = Storage.WpModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				WpModel = Storage.WpModelManager[I];
				if( AuditWpRoutinesUnit.TWpRoutines.IsWpConnectedToTemplate(WpModel) )
				{
					WpModel.DoNotCompile = false;
				}
			} // for
		}

		/// <summary>
		/// Resets the accounts database. Observers are stopped before the database is closed and
		/// reinitialised and started again afterwards, so they are not running while it is rebuilt.
		/// If InitAccountsManager throws, they stay stopped. The import form setting is then
		/// blanked.
		/// </summary>
		public void  RemoveAllAccountsManagerData( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AccountsManagerUnit.TAccountsManager AccountsManager;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			AccountsManager = (AccountsManagerUnit.TAccountsManager)(S.StorageUnit.InsertModelManager(AccountsManagerUnit.TAccountsManager.__n7637a04e546ea30f51ddca94.__nb235c1e93c71e7796b98d39c));

			AccountsManager.StopObservers();
			AccountsManager.CloseDB();
			S.InitAccountsManager(AccountsManager, true);
			AccountsManager.StartObservers();

			CompDataUnit.TCompData.SetAccImport_FormOfImport(S, "");
		}

		/// <summary>
		/// Deletes children of /root/years from the last index down to 1, keeping the child at
		/// index 0; for example, with three year nodes, indexes 2 and 1 are deleted. The financial
		/// year setting is then reset with two empty strings and 1.
		/// </summary>
		public void  RemoveAllYears_ButNotCurrentYearsPageData( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			int i;

			MvModelUnit.TMd Years;
			MvModelUnit.TModelManager MM;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			MM = S.ModelManager;
			Years = MM.GetModelWithAddress("/root/years");
			for( i = Years.ModelCount() - 1; i >= 1; i -= 1)
			{
				Years.DeleteModel(i, true);
			} // for
			CompDataUnit.TCompData.SetFinancialYear(AppStorageUnit, "", "", 1);
		}

		/// <summary>
		/// Empties the list of the account reference model if one exists; the model itself stays.
		/// </summary>
		public void  RemoveAccountsReferences( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			MvAccountReferenceModelUnit.TMvAccountReferenceModel Md;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Md = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, AppStorageUnit);
			if( Md != null )
			{
				Md.List.Clear();
			}

		}

		/// <summary>
		/// Walks each post of the year-1 audit post list and every When entry of each audit step
		/// under it. ClearStatusOnWorkPapers blanks claim dates, signatures and references, and
		/// each When's status, status date and sign. ClearNotesOnAuditSteps blanks the note and, if
		/// the status is kept, clears only two status bits. The Referens field is blanked on every
		/// When in all cases.
		/// </summary>
		public void  ClearNotesStatusAndDateOnWorkpapers( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, RemFileOptionsUnit.TRemFileOptions Options )
		{
			MvAuditStepModelsUnit.TWhen When;
			int I;
			int J;
			MvAuditStepModelsUnit.TStepMd StepMd;
			MvModelUnit.TMd Model;

			Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
			if( Model != null )
			{
				int stop__ = Model.ModelCount() - 1;
				for( I = 0; I <= stop__; I ++ )
				{
					MvAuditStepModelsUnit.TPostMd PostMd = (MvAuditStepModelsUnit.TPostMd)(Model.GetModel(I));
					if( Options.ClearStatusOnWorkPapers )
					{
						int stop___ = PostMd.AccountClaimList.Count - 1;
						for( int NoteNo = 0; NoteNo <= stop___; NoteNo ++ )
						{
							MvAuditStepModelsUnit.TAccountClaim Claim = PostMd.AccountClaimList[NoteNo];
							Claim.Date = (TDateTime)0;
							Claim.Signature = "";
							Claim.Reference = "";
						} // for
					}
					MvModelUnit.TMd ListMd = PostMd.FindStepListMd();
					int stop____ = ListMd.ModelCount() - 1;
					for( J = 0; J <= stop____; J ++ )
					{
						StepMd = (MvAuditStepModelsUnit.TStepMd)(ListMd.GetModel(J));
						int stop_____ = StepMd.WhenListCount() - 1;
						for( int WhenNo = 0; WhenNo <= stop_____; WhenNo ++ )
						{
							When = StepMd[WhenNo];
							if( Options.ClearStatusOnWorkPapers )
							{
								When.Status = default(ReTypes.TWhenStatusSet);
								When.StatusDate = (TDateTime)0;
								When.StatusSign = "";
							}
							if( Options.ClearNotesOnAuditSteps )
							{
								When.Note = "";
								if( ! Options.ClearStatusOnWorkPapers )
								{
									// A bitwise AND with ~6 drops the bits valued 2 and 4 and
									// keeps the rest; for example, a status of 7 becomes 1.
									When.Status = (ReTypes.TWhenStatusSet)((ushort)When.Status & ~6);
								}
							}
							When.Referens = "";
						} // for
					} // for
				} // for
			}
		}

		/// <summary>
		/// Only runs when ClearToPm is set; RemovePmOnForm does the work for each form.
		/// </summary>
		public void  RemoveAllPM( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, RemFileOptionsUnit.TRemFileOptions Options )
		{
			if( Options.ClearToPm )
			{
				AuditFormHelperUnit.TAuditFormHelper.CallbackOnAllForms(AppStorageUnit, this.RemovePmOnForm);
			}
		}

		/// <summary>
		/// For checklist forms, every row of the add-to-pm column in the checklist grid is set to
		/// false. Then, on any form, each direct child boolean whose Id starts with add-to-pm,
		/// add-to-letter or add-to-modified is set to false. AnsiStartsStr compares
		/// case-sensitively, and nested models are not searched.
		/// </summary>
		public void  RemovePmOnForm( AuditFormMdUnit.TAuditFormMd Form )
		{
			if( Form != null )
			{
				MvModelUnit.TMd Md;

				if( Form is GenericCheckListDocumentUnit.TGenericCheckListModel )
				{
					int J;

					MvModelUnit.TGridMd Grid = (MvModelUnit.TGridMd)(Form.FindModel("checklist", false));
					MvModelUnit.TColMd ColumnMd = (MvModelUnit.TColMd)(Grid.FindModel("add-to-pm", false));
					int stop__ = Grid.RowCount() - 1;
					for( J = 0; J <= stop__; J ++ )
					{
						((MvModelUnit.TBoolMd)(ColumnMd.GetModel(J))).Value = false;
					} // for
				}
				
				int I;

				int stop___ = Form.ModelCount() - 1;
				for( I = 0; I <= stop___; I ++ )
				{
					Md = Form.GetModel(I);
					
					if( Md is MvModelUnit.TBoolMd )
					{
						if( Borland.Vcl.Units.StrUtils.AnsiStartsStr("add-to-pm", Md.Id) ||
							Borland.Vcl.Units.StrUtils.AnsiStartsStr("add-to-letter", Md.Id) ||
							Borland.Vcl.Units.StrUtils.AnsiStartsStr("add-to-modified", Md.Id) )
						{
							((MvModelUnit.TBoolMd)(Md)).Value = false;
						}
					}
				} // for
			}
		}

		/// <summary>
		/// Only runs when ClearCheckList is set; RemoveAnswersInCheckList skips forms that are not
		/// generic checklists.
		/// </summary>
		public void  ClearCheckLists( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, RemFileOptionsUnit.TRemFileOptions Options )
		{
			if( Options.ClearCheckList )
			{
				AuditFormHelperUnit.TAuditFormHelper.CallbackOnAllForms(AppStorageUnit, this.RemoveAnswersInCheckList);
			}
		}

		/// <summary>
		/// Clears the note, answer and add-to-pm cells row by row in the checklist grid. All three
		/// columns are indexed by the grid's row number, so each must hold at least RowCount cells.
		/// </summary>
		public void  RemoveAnswersInCheckList( AuditFormMdUnit.TAuditFormMd Form )
		{
			if( Form is GenericCheckListDocumentUnit.TGenericCheckListModel )
			{
				int I;
				MvModelUnit.TGridMd Grid = (MvModelUnit.TGridMd)(Form.FindModel("checklist", false));
				MvModelUnit.TColMd NoteColumnMd = (MvModelUnit.TColMd)(Grid.FindModel("col-note", false));
				MvModelUnit.TColMd AnswerColumnMd = (MvModelUnit.TColMd)(Grid.FindModel("answer", false));
				MvModelUnit.TColMd CheckColumnMd = (MvModelUnit.TColMd)(Grid.FindModel("add-to-pm", false));
				int stop__ = Grid.RowCount() - 1;
				for( I = 0; I <= stop__; I ++ )
				{
					((MvModelUnit.TStrMd)(NoteColumnMd.GetModel(I))).Value = "";
					((MvModelUnit.TStrMd)(AnswerColumnMd.GetModel(I))).Value = "";
					((MvModelUnit.TBoolMd)(CheckColumnMd.GetModel(I))).Value = false;
				} // for

			}

		}

		/// <summary>
		/// Calls DeleteLastFinancialYear once for each year counted at the start, and checks
		/// ModelsCount before each call so that no call is made on an empty list.
		/// </summary>
		public void  DeletaAllFinancialYears( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			int i;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			for( i = S.FinancialYears.Count - 1; i >= 0; i -= 1)
			{
				if( S.FinancialYears.ModelsCount != 0 )
				{
					S.FinancialYears.DeleteLastFinancialYear();
				}
			} // for
		}

		/// <summary>
		/// Runs the year shift in a fixed order. Row managers and word processor models come first,
		/// then the YearCnv.xml script under the convert-financial-year tag, during which
		/// ReConvertionTag handles create-form tags. The audit step handler and the model-specific
		/// year conversions follow. The conversion manager is freed in finally even if the script
		/// or the audit step conversion throws, and FromYearConvert is set to true and not reset
		/// here.
		/// </summary>
		internal void  ConvertAppYear( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In]TDateTime StartDate, [In]TDateTime EndDate )
		{
			AuditStorageUnit.TAuditStorageUnit CurrentStorageUnit;
			MvConversionUnit.TConversionManager ConversionManager;
			MvModelUnit.TMd TempMd;

			CurrentStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			YearConvertAccountRowManager(CurrentStorageUnit);
			YearConvertConnectedWp(CurrentStorageUnit);
			YearConvertInternalWp(CurrentStorageUnit);
			ConversionManager = new MvConversionUnit.TConversionManager(null);
			try
			{
				ConversionManager.OnConversionTag += ReConvertionTag;
				// The script file is looked up in the program directory, not next to the document.
				ConversionManager.ConvertTag(CurrentStorageUnit.ModelManager, TMEPGlobal.GetInstance().ProgramPath + "YearCnv.xml", "convert-financial-year");
				AuditBasicUnit.Units.AuditBasicUnit.FromYearConvert = true;
				TempMd = CurrentStorageUnit.ModelManager.GetModelWithAddress(CompDataUnit.TCompData.MakeYearsStr(2));
				MvAuditStepModelsUnit.TAuditStepHandler.ConvertFinancialYear(CurrentStorageUnit);
			}
			finally
			{
				ConversionManager.Free();
			}              
			MvAccountReferenceModelUnit.TMvAccountReferenceModel.YearConvert(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, CurrentStorageUnit);
			MvErrorOnPostUnit.TErrorOnPost.YearConvertAllPosts(CurrentStorageUnit);
			MvPlanningUnit.TMvPlanningModel.ConvertYear(MvPlanningUnit.TMvPlanningModel.me.btg, CurrentStorageUnit);
			MvAssignmentEntryUnit.TMvAssignmentEntryModel.ConvertYear(AppStorageUnit);
			CurrentStorageUnit.AuditKeyRatioManager.YearConvert();
			MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ConvertYear(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, CurrentStorageUnit);
			// Stores T or F in the file, depending on whether the application currently allows
			// that documentation option; the block below then switches the option off in the file
			// when it is not allowed.
			CurrentStorageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUseTellanexDocPossibleOnInFinancialYear, Borland.Vcl.Units.StrUtils.IfThen(AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseTellanexDocumentationPossible(), "T", "F"));

			// When changing year in a bureau file, "Tellanex documentation" could remain set although it is not possible to use.
			if( AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseTellanexDocumentationPossible() == false &&
				MvDocumentationGuideUnit.TMvDocumentationGuideModel.IsDocumentationOptionsOn(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, CurrentStorageUnit, MvDocumentationGuideUnit.TDocumentationOption.doUseTellanexDocumentation) )
			{
				MvDocumentationGuideUnit.TMvDocumentationGuideModel Model = MvDocumentationGuideUnit.TMvDocumentationGuideModel.GetDocumentationGuideModel(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, CurrentStorageUnit, "/root/years[1]/");
				if( Model != null )
				{
					// The Tellanex option is cleared only in years[1]. It happens when the
					// application cannot use it but the file still has it switched on.
					Model.DocumentationOptions &= ~(MvDocumentationGuideUnit.TDocumentationOptionSet.doUseTellanexDocumentation);
				}
			}
		}

		/// <summary>
		/// Both data row managers start a new financial year, the income statement first and then
		/// the balance sheet.
		/// </summary>
		internal void YearConvertAccountRowManager( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AuditStorageUnit.TAuditStorageUnit CurrentStorageUnit;

			CurrentStorageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			CurrentStorageUnit.IncomeStatementDataRowManager.NewFinancialYear();
			CurrentStorageUnit.BalanceSheetDataRowManager.NewFinancialYear();
		}

		/// <summary>
		/// Iterates backwards because models may be deleted. Documentation agreement and audit
		/// summary models are always deleted. Other year-connected models have their
		/// FinancialYearIndex raised by one, and those already at index 2 or more are deleted.
		/// Example: index 0 becomes 1, 1 becomes 2, and 2 is deleted.
		/// </summary>
		internal void YearConvertInternalWp( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			int I;
			AuditStorageUnit.TAuditStorageUnit Storage;
			WordProcessorModelUnit.TWordProcessorModel WpModel;
			AuditWpAttributeUnit.TAuditWpAttribute Attribute;

			Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			for( I = Storage.WpModelManager.ModelsCount - 1; I >= 0; I -= 1)
			{
				WpModel = Storage.WpModelManager[I];
				Attribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel);
				switch( Attribute.ReportType )
				{
					// delete Documentation Agreement and Audit Summary
					case ReSimpleTypesUnit.TReWpType.wpWpAudDocAgree : 
					case ReSimpleTypesUnit.TReWpType.wpWpAuditSummary : 
						Storage.WpModelManager.DeleteModel(WpModel.Identifier);
						break;
					default :
						if( Attribute.IsConnectedToFinancialYear )
						{
							if( Attribute.FinancialYearIndex >= 2 )
							{
								Storage.WpModelManager.DeleteModel(WpModel.Identifier);
							}
							else
							{
								Attribute.FinancialYearIndex = Attribute.FinancialYearIndex + 1;
							}
						}
						break;
				} // switch
			} // for
		}

		/// <summary>
		/// Find External Documents that are year0, modifed them to be year1 and delete external documents with year1.
		/// It also add 1 to other external documents so that they won't be year0.
		/// </summary>
		internal void YearConvertExternalDocuments( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AuditStorageUnit.TAuditStorageUnit Storage;
			int I;
			ExternalDocumentUnit.TExternalDocument ExternalDocument;
			int TempYearNo;

			Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int count__ = Storage.ExternalDocumentManager.Count;
			if( count__ > 0 )
			{
				for( I = count__ - 1; I >= 0; I -= 1)
				{
					ExternalDocument = Storage.ExternalDocumentManager[I];
					if( ExternalDocument != null )
					{
						TempYearNo = AttachedFileExtenderUnit.TAttachedFile.GetExternalDocumentYear(ExternalDocument);
						// This test admits only year 0. With the last-year rinse task on, the file
						// is deleted; otherwise it becomes year 1.
						if( TempYearNo > -1 && TempYearNo < 1 )
						{
							if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctRinseLYExtDoc) )
							{
								MvUtilsUnit.TMvUtil.DeleteAttachedPhysicalFile(ExternalDocument, Storage);
							}
							else
							{
								TempYearNo ++;
								AttachedFileExtenderUnit.TAttachedFile.SetExternalDocumentYear(ExternalDocument, TempYearNo);                                        
							}
						}
						else if( TempYearNo > -1 )
						{
							// Documents from year 1 up are deleted when either rinse task is on or
							// the year is above 5; otherwise their year is raised by one. For
							// example, year 5 becomes 6 and survives, while a year-6 document is
							// deleted. Negative years are left untouched.
							if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctRinseExtDoc) || DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctRinseLYExtDoc) || TempYearNo > 5 )
							{
								MvUtilsUnit.TMvUtil.DeleteAttachedPhysicalFile(ExternalDocument, Storage);
							}
							else
							{
								TempYearNo ++;
								AttachedFileExtenderUnit.TAttachedFile.SetExternalDocumentYear(ExternalDocument, TempYearNo);
							}
						}
					}
				} // for
			}
		}

		/// <summary>
		/// Clears the reference list only when the empty-account-reference task is enabled;
		/// otherwise the model is fetched and left unchanged.
		/// </summary>
		internal void YearConvertRemoveAccountReference( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			MvAccountReferenceModelUnit.TMvAccountReferenceModel AccountReferenceModel;

			if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctEmptAccRef) )
			{
				AccountReferenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, AppStorageUnit);
				if( AccountReferenceModel != null )
				{
					AccountReferenceModel.List.Clear();
				}
			}
			else
			{
				AccountReferenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, AppStorageUnit);
			}

		}

		/// <summary>
		/// Clears checklists from the navigation node with the fixed GUID downwards;
		/// EmptyChecklistsInSubtree ignores a null node.
		/// </summary>
		internal void YearConvertEmptyChecklists( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			MvNavigationTreeUnit.TItemMd Item;

			Item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{97C5E447-87DA-43FD-9163-A714DE5FC905}", AppStorageUnit);
			EmptyChecklistsInSubtree(AppStorageUnit, Item);
		}

		/// <summary>
		/// First lets TRisk_Frame empty the risks, then sets SpecialRisk to false on every When
		/// entry of every step under each post in the year-1 list. Null posts, step lists and steps
		/// are skipped.
		/// </summary>
		internal void YearConvertEmptyRisc( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			int I_4;
			MvAuditStepModelsUnit.TStepMd StepMd;
			int I_5;
			int I_7;
			MvAuditStepModelsUnit.TPostMd PostMd;
			MvModelUnit.TMd ListModel;
			MvModelUnit.TMd StepListModel;

			AuditStorageUnit.TAuditStorageUnit Storage;

			Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			TRisk_Frame.EmptyRiscs(AppStorageUnit);
			ListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(Storage, 1);
			if( ListModel != null )
			{
				int stop__ = ListModel.ModelCount() - 1;
				for( I_4 = 0; I_4 <= stop__; I_4 ++ )
				{
					PostMd = (MvAuditStepModelsUnit.TPostMd)(ListModel.GetModel(I_4));
					if( PostMd != null )
					{
						StepListModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(Storage, PostMd.Id, 1);

						if( StepListModel != null )
						{
							int stop___ = StepListModel.ModelCount() - 1;
							for( I_5 = 0; I_5 <= stop___; I_5 ++ )
							{
								StepMd = (MvAuditStepModelsUnit.TStepMd)(StepListModel.GetModel(I_5));
								if( StepMd != null )
								{
									int stop____ = StepMd.WhenListCount() - 1;
									for( I_7 = 0; I_7 <= stop____; I_7 ++ )
									{
										StepMd[I_7].SpecialRisk = false;
									} // for
								}
							} // for
						}
					}
				} // for
			}
		}

		/// <summary>
		/// Passes false, so evaluation texts are cleared as well.
		/// </summary>
		internal void YearConvertEmptyPlan_5( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			ClearRisksOnPlan_5(AppStorageUnit, false);
		}

		internal void YearConvertLockFile( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
		}

		/// <summary>
		/// Event handler for the conversion manager: returns true after handling a create-form
		/// element and false for any other element name.
		/// </summary>
		internal bool ReConvertionTag( MvConversionUnit.TConversionManager Sender, MvModelUnit.TModelManager Data, IXMLNode Node )
		{
			bool result;

			result = true;
			if( Node.GetLocalName().CompareTo("create-form") == 0 )
			{
				CreateFormTag(Sender, Node);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads the text of the form child element, maps it to a form model type and, when the
		/// navigation tree holds a form item for that type's class name, calls FormDataNeeded on
		/// it. The storage comes from FAppStorageUnit rather than a parameter, so that field must
		/// be set before the script runs, as ConvertFinancialYear does. A missing form element, an
		/// unknown form id or a missing tree item returns with no change.
		/// </summary>
		internal void CreateFormTag( MvConversionUnit.TConversionManager Sender, IXMLNode Node )
		{
			AuditFormMdUnit.TAuditFormMd.gb FormType;
			AuditStorageUnit.TAuditStorageUnit AuditStorage;
			MvNavigationTreeUnit.TMvFormItemMd NodeTreeMd;
			string FormIdStr;
			IXMLNode FormElement;

			AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit);

			FormElement = Node.GetChildNodes().GetNode("form");
			if( FormElement != null )
			{
				FormIdStr = FormElement.GetText();
				FormType = AuditMvViewUnit.TAuditMvView.GetFormMdType(FormIdStr);
				if( FormType != null )
				{
					NodeTreeMd = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.fk.bmq, MvModelUnit.TMd.ClassName(FormType), AuditStorage.GetTreeModel(false));
					if( NodeTreeMd != null )
					{
						NodeTreeMd.FormDataNeeded();
					}
				}
			}
		}

		/// <summary>
		/// For every template model, finds the word processor model connected to it and copies that
		/// model's Win32 attribute values into the template's .NET attribute. String fields pass
		/// through the same System unit routine from their Data buffers; the other fields are
		/// assigned directly.
		/// </summary>
		internal void GenerateNET_WpTemplateAttributes()
		{
			AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute Attribute;
			AuditWpUtilsUnit.TReWordProcessorAttribute WinWpAttribute;
			DocumentGeneratorModelUnit.TDocumentGeneratorModel Model;
			WordProcessorModelUnit.TWordProcessorModel OtherModel;
			int I;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.DgdModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				Model = S.DgdModelManager[I];
				Attribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(Model);
				OtherModel = AuditWpRoutinesUnit.TWpRoutines.FindWpConnectedToTemplate(S, Model);
				WinWpAttribute = AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_GetAttribute(OtherModel);

				Attribute.TemplateArchiveName = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.MallName.Data);
				Attribute.TemplateArchiveFileName = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.MallFileName.Data);
				Attribute.TemplateArchiveVersion = WinWpAttribute.MallVersion;
				Attribute.TemplateType = WinWpAttribute.TemplateType;
				Attribute.TemplateDocIdGuid = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.MallDocIdGuid.Data);
				Attribute.LangText = WinWpAttribute.LangText;
				Attribute.Lang = WinWpAttribute.Lang;
				Attribute.Category = WinWpAttribute.Category;
				Attribute.MakePureWp = WinWpAttribute.MakePureWp;
				Attribute.TemplateDocCaption = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.TemplateCaption.Data);
				Attribute.UniqueGuid = WinWpAttribute.ReWpGuid;
			} // for
		}

		/// <summary>
		/// Copies the Win32 attribute of each word processor model into its .NET attribute,
		/// including LastUpdate through Assign. FinancialYearIndex takes the Win32 year number only
		/// when the model is year-connected, and 0 otherwise.
		/// </summary>
		internal void GenerateNET_WpAttributes()
		{
			int I;
			AuditWpUtilsUnit.TReWordProcessorAttribute WinWpAttribute;
			AuditWpAttributeUnit.TAuditWpAttribute Attribute;
			WordProcessorModelUnit.TWordProcessorModel WpModel;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.WpModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				WpModel = S.WpModelManager[I];
				WinWpAttribute = AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_GetAttribute(WpModel);
				Attribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel);

				Attribute.TemplateDocIdGuid = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.MallDocIdGuid.Data);
				Attribute.User = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.User.Data);
				Attribute.LastUpdate.Assign(WinWpAttribute.LastUpdate);
				Attribute.LangText = WinWpAttribute.LangText;
				Attribute.Lang = WinWpAttribute.Lang;
				Attribute.Category = WinWpAttribute.Category;
				Attribute.UniqueGuid = WinWpAttribute.ReWpGuid;
				Attribute.Reference = WinWpAttribute.Reference;
				Attribute.IsConnectedToFinancialYear = AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_IsConnectedToRYear(WpModel);
				if( Attribute.IsConnectedToFinancialYear )
				{
					Attribute.FinancialYearIndex = AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_GetYearNo(WpModel);
				}
				else
				{
					Attribute.FinancialYearIndex = 0;
				}
			} // for
		}

		/// <summary>
		/// Deletes the attribute entry stored under a fixed GUID key from every word processor
		/// model. ConvertWpModelsFromWin32IntoNET calls this only after both Generate steps have
		/// read the Win32 attributes.
		/// </summary>
		internal void RemoveWIN32_TReWordProcessorAttribute()
		{
			int I;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.WpModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				// Binary location for Indent_TReWordProcessorAttribute!
				S.WpModelManager[I].DeleteAttribute("{FBDEAE1D-93B7-4C18-A04F-E534869127F7}");
			} // for

		}

		/// <summary>
		/// Static; takes the storage as a parameter rather than reading AppStorageUnit, and runs
		/// the same claim alignment as RemoveDuplicatedAccountClaims.
		/// </summary>
		[TMethodAttribute(4)]
		public static void ValidateAfterInsertOfAuditStepTemplate( TAuditConversion.ov Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			RemoveDuplicatedAccountClaims( ov.bvt, AppStorageUnit );
		}

		internal void Dan2014_1_GenerateNET_WpTemplateAttributes()
		{
		}

		/// <summary>
		/// Converts only models whose Win32 record lacks both Category and ReWpGuid, or lacks
		/// LangText, because &amp;&amp; binds tighter than ||. These get language dansk/da and a
		/// blank user and reference. They keep their current Category or UniqueGuid when the Win32
		/// value is empty, and get a new GUID if both are empty.
		/// </summary>
		internal void Dan2014_1_GenerateNET_WpAttributes()
		{
			AuditWpUtilsUnit.TReWordProcessorAttribute WinWpAttribute;
			AuditWpAttributeUnit.TAuditWpAttribute Attribute;
			WordProcessorModelUnit.TWordProcessorModel WpModel;
			int I;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.WpModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				WpModel = S.WpModelManager[I];
				WinWpAttribute = AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_GetAttribute(WpModel);
				Attribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel);
				if( WinWpAttribute.Category.CompareTo("") == 0 && WinWpAttribute.ReWpGuid.CompareTo("") == 0 || WinWpAttribute.LangText.CompareTo("") == 0 )
				{
					if( Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.MallDocIdGuid.Data).CompareTo("") != 0 )
					{
						Attribute.TemplateDocIdGuid = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(WinWpAttribute.MallDocIdGuid.Data);
					}
					else
					{
						Attribute.TemplateDocIdGuid = "";
					}
					Attribute.User = "";
					Attribute.LangText = "dansk";
					Attribute.Lang = "da";
					if( WinWpAttribute.Category.CompareTo("") != 0 )
					{
						Attribute.Category = WinWpAttribute.Category;
					}
					if( WinWpAttribute.ReWpGuid.CompareTo("") != 0 )
					{
						Attribute.UniqueGuid = WinWpAttribute.ReWpGuid;
					}
					else if( Attribute.UniqueGuid.CompareTo("") == 0 )
					{
						Attribute.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
					}
					Attribute.Reference = "";
					// IsConnectedToFinancialYear is read from the existing .NET attribute. The
					// Win32 year number is used only when that flag is set and Category is not
					// empty; otherwise the index is 0.
					if( Attribute.IsConnectedToFinancialYear && WinWpAttribute.Category.CompareTo("") != 0 )
					{
						Attribute.FinancialYearIndex = AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_GetYearNo(WpModel);
					}
					else
					{
						Attribute.FinancialYearIndex = 0;
					}
				}
			} // for
		}

		/// <summary>
		/// Same deletion as RemoveWIN32_TReWordProcessorAttribute, run after
		/// Dan2014_1_GenerateNET_WpAttributes has read the Win32 records.
		/// </summary>
		internal void Dan2014_1_RemoveWIN32_TReWordProcessorAttribute()
		{
			int I;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.WpModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				// Binary location for Indent_TReWordProcessorAttribute!
				S.WpModelManager[I].DeleteAttribute("{FBDEAE1D-93B7-4C18-A04F-E534869127F7}");
			} // for

		}

		/// <summary>
		/// Returns the first word processor model whose Identifier lies in StartId..StopId
		/// inclusive and whose .NET attribute has the given TemplateDocIdGuid, or null. Models are
		/// scanned in manager order, so with several matches the lowest index wins.
		/// </summary>
		internal WordProcessorModelUnit.TWordProcessorModel FindWpModelInRange( string TemplateDocIdGuid, int StartId, int StopId )
		{
			WordProcessorModelUnit.TWordProcessorModel result;

			WordProcessorModelUnit.TWordProcessorModel WpModel;
			int I;

			AuditStorageUnit.TAuditStorageUnit S;

			result = null;
			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.WpModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				WpModel = S.WpModelManager[I];
				if(
					StartId <= WpModel.Identifier && 
					WpModel.Identifier <= StopId && 
					AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel).TemplateDocIdGuid.CompareTo(TemplateDocIdGuid) == 0 )
				{
					result = WpModel;
					break;
				}
			} // for
			return result;
		}

		/// <summary>
		/// Same search over template models, comparing the template attribute's TemplateDocIdGuid.
		/// </summary>
		internal DocumentGeneratorModelUnit.TDocumentGeneratorModel FindTemplateModelInRange( string TemplateDocIdGuid, int StartId, int StopId )
		{
			DocumentGeneratorModelUnit.TDocumentGeneratorModel result;

			DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel;
			int I;

			AuditStorageUnit.TAuditStorageUnit S;

			result = null;
			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			int stop__ = S.DgdModelManager.ModelsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				DgdModel = S.DgdModelManager[I];
				if(
					StartId <= DgdModel.Identifier && 
					DgdModel.Identifier <= StopId && 
					AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel).TemplateDocIdGuid.CompareTo(TemplateDocIdGuid) == 0 )
				{
					result = DgdModel;
					break;
				}
			} // for
			return result;
		}

		/// <summary>
		/// Reconciles Win32-era word processor and template models in four passes. Models with
		/// Identifier 0 to 999 are deleted from both managers. Each word processor model in the
		/// wprWithConnect range is matched by TemplateDocIdGuid against a word processor model and
		/// a template in 1000 to 1999; when its own template and both targets exist, the contents
		/// are copied into the targets. The source pair is deleted whenever its template was found,
		/// even without targets. Word processor models connected to MakePureWp templates are then
		/// deleted.
		/// </summary>
		internal void CheckWhatWIN32_WpTemplatesToKeep()
		{
			int I;
			WordProcessorModelUnit.TWordProcessorModel WpModel;
			DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel;
			WordProcessorModelUnit.TWordProcessorModel TargetWpModel;
			DocumentGeneratorModelUnit.TDocumentGeneratorModel TargetDgdModel;
			string TemplateDocIdGuid;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			for( I = S.WpModelManager.ModelsCount - 1; I >= 0; I -= 1)
			{
				WpModel = S.WpModelManager[I];
				if( 0 <= WpModel.Identifier && WpModel.Identifier <= 999 )
				{
					S.WpModelManager.DeleteModel(WpModel.Identifier);
				}
			} // for
			for( I = S.DgdModelManager.ModelsCount - 1; I >= 0; I -= 1)
			{
				DgdModel = S.DgdModelManager[I];
				if( 0 <= DgdModel.Identifier && DgdModel.Identifier <= 999 )
				{
					S.DgdModelManager.DeleteModel(DgdModel.Identifier);
				}
			} // for
			
			for( I = S.WpModelManager.ModelsCount - 1; I >= 0; I -= 1)
			{
				WpModel = S.WpModelManager[I];
				if( AuditWpUtilsUnit.TWpUtils.UseOnlyInCnv_InRange(WpModel, ReSimpleTypesUnit.TWpRange.wprWithConnect, 0) )
				{
					DgdModel = AuditWpRoutinesUnit.TWpRoutines.FindTemplateConnectedToWp(S, WpModel);
					TemplateDocIdGuid = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel).TemplateDocIdGuid;
					TargetWpModel = FindWpModelInRange(TemplateDocIdGuid, 1000, 1999);
					TargetDgdModel = FindTemplateModelInRange(TemplateDocIdGuid, 1000, 1999);
					if( DgdModel != null && TargetWpModel != null && TargetDgdModel != null )
					{
						TargetWpModel.Assign(WpModel);
						TargetDgdModel.Assign(DgdModel);
						TargetDgdModel.DoNotCompile = DgdModel.DoNotCompile;
					}
					if( WpModel != null && DgdModel != null )
					{
						S.WpModelManager.DeleteModel(WpModel.Identifier);
						S.DgdModelManager.DeleteModel(DgdModel.Identifier);
					}
				}
			} // for
			
			// Delete the word processor models connected to templates marked MakePureWp.
			int stop__ = S.DgdModelManager.ModelsCount - 1;
			// This loop runs forward because it deletes from the word processor manager, not from
			// the template list it walks.
			for( I = 0; I <= stop__; I ++ )
			{
				DgdModel = S.DgdModelManager[I];
				if( AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel).MakePureWp )
				{
					WpModel = AuditWpRoutinesUnit.TWpRoutines.FindWpConnectedToTemplate(S, DgdModel);
					if( WpModel != null )
					{
						S.WpModelManager.DeleteModel(WpModel.Identifier);
					}
				}
			} // for
		}

		/// <summary>
		/// Splits the documentation-options string on commas only, because StrictDelimiter stops
		/// spaces acting as separators. Every entry equal to DocumentationOption is removed and the
		/// list is written back. Returns true if at least one entry was removed; for example,
		/// A,UseSpecialRisk,B becomes A,B and returns true. A missing model returns false and
		/// changes nothing.
		/// </summary>
		internal bool Remove_DocumentationOption( string DocumentationOption )
		{
			bool result;

			TStringList SL;
			AuditStorageUnit.TAuditStorageUnit S;
			int I;
			MvModelUnit.TStrMd Md;

			result = false;
			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Md = (MvModelUnit.TStrMd)(S.ModelManager.GetModelWithAddress("/root/years[1]//fundamentaldata/documentation-guide/documentation-options"));
			if( Md != null )
			{
				SL = new TStringList();
				try
				{
					SL.StrictDelimiter = true;
					SL.CommaText = Md.Value;
					for( I = SL.Count - 1; I >= 0; I -= 1)
					{
						if( SL.get_Strings(I).CompareTo(DocumentationOption) == 0 )
						{
							SL.Delete(I);
							result = true;
						}
					} // for
					Md.Value = SL.CommaText;
				}
				finally
				{
					SL.Free();
				}
			}
			return result;
		}

		/// <summary>
		/// Works on each post in the year-1 post list. Every account claim is cleared with
		/// accoClearRisk when KeepEvaluationTexts is true, or with option value 3 otherwise. Then
		/// substantive testing becomes obligatory, materiality and both risks become blank, and
		/// both risk locks are released. The post's evaluation text is blanked only when
		/// KeepEvaluationTexts is false.
		/// </summary>
		internal void ClearRisksOnPlan_5( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [DefaultParameterValue(false)]bool KeepEvaluationTexts )
		{
			MvAuditStepModelsUnit.TPostMd PostMd;
			int I;
			int J;
			AuditStorageUnit.TAuditStorageUnit Storage;
			MvModelUnit.TMd Model;

			Storage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Model = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(Storage, 1);
			if( Model != null )
			{
				int stop__ = Model.ModelCount() - 1;
				for( I = 0; I <= stop__; I ++ )
				{
					PostMd = (MvAuditStepModelsUnit.TPostMd)(Model.GetModel(I));
					if( PostMd != null )
					{
						int stop___ = PostMd.AccountClaimList.Count - 1;
						for( J = 0; J <= stop___; J ++ )
						{
							if( KeepEvaluationTexts )
							{
								PostMd.AccountClaimList[J].Clear(MvAuditStepModelsUnit.TAccountClaimClearOptions.accoClearRisk);
							}
							else
							{
								PostMd.AccountClaimList[J].Clear((MvAuditStepModelsUnit.TAccountClaimClearOptions)3);
							}
						} // for
						PostMd.SubstantiveTesting = MvAuditStepModelsUnit.TSubstantiveTesting.stObligatory;
						PostMd.Materiality = MvAuditStepModelsUnit.TMateriality.mtBlank;
						PostMd.SetRiskIrAndCr(MvAuditStepModelsUnit.TInherentRisk.irBlank, true, MvAuditStepModelsUnit.TControlRisk.crBlank, true);
						PostMd.LockInherentRisk = false;
						PostMd.LockControlRisk = false;
						if( ! KeepEvaluationTexts )
						{
							PostMd.EvaluationText = "";
						}
					}
				} // for
			}
		}

		/// <summary>
		/// Inserts a new key ratio item directly after the first item whose Term equals
		/// TermToInsertAfter; for example, terms A, B, C with B as the anchor give A, B, New, C.
		/// Without a match nothing is inserted, and the loop stops after one insert so the new item
		/// is never compared.
		/// </summary>
		public void AddNewKeyRatio( [In]string NewTerm, [In]string NewTermCaption, [In]string TermToInsertAfter, CustomDataRows.TCustomDataRowManager RowManager )
		{
			int I;

			KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData ManagerRowAttribute = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData.GetInstance(RowManager, true);
			int stop__ = ManagerRowAttribute.KeyRatioItemsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				if( ManagerRowAttribute[I].Term.CompareTo(TermToInsertAfter) == 0 )
				{
					ManagerRowAttribute.InsertKeyRatioItem(new KeyRatioRowAttributeUnit.TKeyRatioItem(NewTerm, NewTermCaption, false), I + 1);
					break;
				}
			} // for

		}

		/// <summary>
		/// Only the first item with a matching Term gets the new caption; a missing term changes
		/// nothing.
		/// </summary>
		public void RenameKeyRatio( [In]string Term, [In]string NewTermCaption, CustomDataRows.TCustomDataRowManager RowManager )
		{
			int I;

			KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData ManagerRowAttribute = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData.GetInstance(RowManager, true);
			int stop__ = ManagerRowAttribute.KeyRatioItemsCount - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				if( ManagerRowAttribute[I].Term.CompareTo(Term) == 0 )
				{
					ManagerRowAttribute[I].Caption = NewTermCaption;
					break;
				}
			} // for

		}

		/// <summary>
		/// Walks the items backwards so a deletion never shifts an item not yet checked, and
		/// deletes an item as soon as its Term appears in Terms. A null Terms array gives an inner
		/// upper bound of -1, so nothing is deleted.
		/// </summary>
		public void DeleteKeyRatios( [In]string[] Terms, CustomDataRows.TCustomDataRowManager RowManager )
		{
			int J;
			string T;
			int I;

			KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData ManagerRowAttribute = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData.GetInstance(RowManager, true);
			for( I = ManagerRowAttribute.KeyRatioItemsCount - 1; I >= 0; I -= 1)
			{
				T = ManagerRowAttribute[I].Term;
				int stop__ = (Terms != null ? Terms.Length : 0) - 1;
				for( J = 0; J <= stop__; J ++ )
				{
					if( T.CompareTo(Terms[J]) == 0 )
					{
						ManagerRowAttribute.DeleteKeyRatioItem(I);
						break;
					}
				} // for

			} // for

		}

		/// <summary>
		/// True only when the task's bit is set in the application's conversion ID mask, truncated
		/// to 16 bits, and GetYearConvTask also allows the task. The ordinal is the bit index, so
		/// ordinals of 16 and up always give false. Example: ordinal 3 tests the bit valued 8; a
		/// mask of 10 has that bit set, so the result then depends on GetYearConvTask.
		/// </summary>
		[TMethodAttribute(4)]
		public static bool DoConvertByTask( TAuditConversion.ov Self, OptionsUnit.TConvType ConvType )
		{
			bool result;

			result = false;
			if( (int)ConvType < 16 )
			{
				result = ((ushort)AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDs() & (1 << (int)(ConvType))) != 0 && RePaths.Units.RePaths.GetYearConvTask(ConvType);
			}
			return result;
		}

		/// <summary>
		/// Acts only when the answer includes nydoPdf or nydoPdfWithExtDoc and an active storage
		/// unit exists. One print tree is built and reused for both flags. CreateFullDokPDF gets
		/// false as its third argument for nydoPdf and true for nydoPdfWithExtDoc, so with both
		/// flags set it is called twice.
		/// </summary>
		[TMethodAttribute(4)]
		public static void YearConvertCreatePDF( TAuditConversion.ov Self, NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf AskResultNewYearDocumentationPdf )
		{
			AuditStorageUnit.TAuditStorageUnit ActiveStorageUnit;
			PrintTreeUnit.TPrintTreeRoot PrtTree;
			string M;

			ActiveStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
			if( ActiveStorageUnit != null && ActiveStorageUnit.IsBureauFile )
			{
				M = "Vill du skapa en PDF av hela dokumentationen i det gamla årets revisionsfil (exkl bifogade externa filer)?" + "\r\n" + "Du får välja var PDF-filen ska sparas." + "\r\n" + "Vill du ha den i Byrå får du därefter dra in PDF-filen till mappen Handlingar.";
			}
			else
			{
				M = "Vill du skapa en PDF av hela dokumentationen (exkl bifogade externa filer)?" + "\r\n" + "Den kommer att sparas i samma mapp som föregående års revisionsfil.";
			}
			if( (AskResultNewYearDocumentationPdf & NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoPdf) != 0 || (AskResultNewYearDocumentationPdf & NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoPdfWithExtDoc) != 0 )
			{
				if( ActiveStorageUnit != null )
				{
					PrtTree = BuildPrintTreeUnit.Units.BuildPrintTreeUnit.BuildPrtTree(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit);
					if( PrtTree != null )
					{
						if( (AskResultNewYearDocumentationPdf & NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoPdf) != 0 )
						{
							TPrintDlgForm.CreateFullDokPDF(ActiveStorageUnit, PrtTree, false);
						}
						if( (AskResultNewYearDocumentationPdf & NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoPdfWithExtDoc) != 0 )
						{
							TPrintDlgForm.CreateFullDokPDF(ActiveStorageUnit, PrtTree, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the Signable flag on the tree node with the given GUID if that node exists. This
		/// lookup passes true to GetTreeModel, while most helpers here pass false.
		/// </summary>
		protected internal void ChangeSignable( [In]string Guid, bool SignableOnOff )
		{
			MvNavigationTreeUnit.TItemMd Md;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Md = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Guid, S.GetTreeModel(true));
			if( Md != null )
			{
				Md.Signable = SignableOnOff;
			}

		}

		/// <summary>
		/// Adds a LockSignedNodes boolean, created with false and true, to the assignment entry
		/// model under /root/years[1]/; nothing happens if that model is missing.
		/// </summary>
		protected internal void InsertUserControlHandlerModel()
		{
			MvAssignmentEntryUnit.TMvAssignmentEntryModel Model = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit), "/root/years[1]/");
			if( Model != null )
			{
				Model.AddModel(new MvModelUnit.TBoolMd("LockSignedNodes", false, true), true);
			}
		}

		/// <summary>
		/// Appends a password string column after the last existing column of the assignment staff
		/// grid, using ModelCount as the insert position.
		/// </summary>
		protected internal void AddPasswordColumnInAssignmentGrid()
		{
			MvModelUnit.TGridMd GridColumns;

			MvAssignmentEntryUnit.TMvAssignmentEntryModel Model = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel(AppStorageUnit, "/root/years[1]/");
			if( Model != null )
			{
				GridColumns = (MvModelUnit.TGridMd)(Model.GetModelWithAddress("assignmentstaff-model-endless"));
				if( GridColumns != null )
				{
					GridColumns.InsertColInExistingGrid(GridColumns.ModelCount(), "password", new MvModelUnit.TStrMd("password", ""));
				}
			}
		}

		/// <summary>
		/// Both wrappers remove one named option through Remove_DocumentationOption and return
		/// whether it was present.
		/// </summary>
		protected internal bool Remove_doUseSpecialRisk()
		{
			return Remove_DocumentationOption("UseSpecialRisk");
		}

		protected internal bool Remove_doTestOfInternalControls()
		{
			return Remove_DocumentationOption("TestOfInternalControls");
		}

		/// <summary>
		/// Moves budget data from an old budget form into the assignment entry form. With a budget
		/// model: if no assignment model exists yet but its tree node does, one is created through
		/// FormDataNeeded and stripped of its own budget-grid and annotations. The budget's grid
		/// and annotations are then extracted and added to the assignment model, and the budget
		/// model is removed from its owner. Without a budget model, a fresh seven-column budget
		/// grid and annotations are added and filled from staff and template.
		/// </summary>
		protected internal void MoveBudgetIntoAssignment( string OldBudegtTreeGuid, string AssignmentEntryTreeGuid )
		{
			AuditStorageUnit.TAuditStorageUnit S;
			MvNavigationTreeUnit.TItemMd BudgetItemMd;
			MvNavigationTreeUnit.TItemMd AssignItemMd;
			MvAssignmentEntryUnit.TMvAssignmentEntryModel AssignmentModel;
			MvPlanningUnit.TMvBudgetPlanningModel BudgetPlanningModel;
			MvModelUnit.TMd Md = null;
			MvNavigationTreeUnit.TItemMd TempMd;
			MvModelUnit.TMd TargetMd;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			BudgetItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(OldBudegtTreeGuid, S.GetTreeModel(false));
			AssignItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(AssignmentEntryTreeGuid, S.GetTreeModel(false));
			BudgetPlanningModel = BudgetItemMd != null ? (MvPlanningUnit.TMvBudgetPlanningModel)(S.ModelManager.GetModelWithAddress(BudgetItemMd.GetMvAddress())) : null;
			AssignmentModel = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel(S, "/root/years[1]/");

			if( BudgetPlanningModel != null )
			{
				if( AssignmentModel == null && AssignItemMd != null )
				{
					AssignmentModel = (MvAssignmentEntryUnit.TMvAssignmentEntryModel)(AssignItemMd.FormDataNeeded());
					AssignmentModel.RemoveModel(AssignmentModel.FindModel("budget-grid", false));
					AssignmentModel.RemoveModel(AssignmentModel.FindModel("annotations", false));
				}
				if( AssignmentModel != null )
				{
					if( BudgetPlanningModel.FindModel("budget-grid", ref Md, false) )
					{
						AssignmentModel.AddModel(BudgetPlanningModel.ExtractModel(Md), true);
					}
					if( BudgetPlanningModel.FindModel("annotations", ref Md, false) )
					{
						AssignmentModel.AddModel(BudgetPlanningModel.ExtractModel(Md), true);
					}
				}

				TargetMd = BudgetPlanningModel.Owner;
				TargetMd.RemoveModel(BudgetPlanningModel);
			}
			else
			{
				if( AssignmentModel != null )
				{
					// Own budget table! 

					MvModelUnit.TGridMd BudgetGrid = new MvModelUnit.TGridMd("budget-grid", "");
					BudgetGrid.AddModel(new MvModelUnit.TColMd("code", new MvModelUnit.TStrMd("code")), true);
					BudgetGrid.AddModel(new MvModelUnit.TColMd("text", new MvModelUnit.TStrMd("text")), true);
					BudgetGrid.AddModel(new MvModelUnit.TColMd("tot-operation-hours", new MvModelUnit.TFloatMd("tot-operation-hours")), true);
					BudgetGrid.AddModel(new MvModelUnit.TColMd("start", new MvModelUnit.TStrMd("start")), true);
					BudgetGrid.AddModel(new MvModelUnit.TColMd("end", new MvModelUnit.TStrMd("end")), true);
					BudgetGrid.AddModel(new MvModelUnit.TColMd("cost", new MvModelUnit.TFloatMd("cost")), true);
					BudgetGrid.AddModel(new MvModelUnit.TColMd("cost-last-year", new MvModelUnit.TFloatMd("cost-last-year")), true);
					AssignmentModel.AddModel(BudgetGrid, true);
					AssignmentModel.AddModel(new MvModelUnit.TStrMd("annotations", ""), true);

					// Own staff cost table:
					MvAssignmentEntryUnit.TMvAssignmentEntryModel.UpdateAssignmentStaffInBudget(S);
					MvAssignmentEntryUnit.TMvAssignmentEntryModel.UpdateBudgetRowsFromTemplate(S);
				}
			}                     
			// Runs after both branches, so the old tree node is removed whenever it was found,
			// whether or not a budget model existed.
			if( BudgetItemMd != null )
			{
				TempMd = (MvNavigationTreeUnit.TItemMd)(BudgetItemMd.Owner);
				// The extenders are taken over before the budget node is removed, when
				// AssignItemMd was found.
				if( AssignItemMd != null )
				{
					AssignItemMd.GetModelsExtenders(BudgetItemMd);
				}
				TempMd.RemoveModel(BudgetItemMd);
			}
		}

		/// <summary>
		/// Adds account claim columns to company description forms of the plan stage. The first
		/// part handles the form item with the first GUID and each of its children: where an
		/// inherentrisk-grid's inherentrisknot-str column has rows, an accountclaimconnection-str
		/// column is inserted at index 3. The second part handles the form item with the second
		/// GUID. Its controls grid gets an accountclaims-edit column at index 3 when
		/// description-edit has rows, or is created with four columns and one row. A non-empty
		/// control text is appended to the description in the first row.
		/// </summary>
		protected internal void AccountClaimHandle()
		{
			MvNavigationTreeUnit.TItemMd ItemMd;
			MvNavigationTreeUnit.TMvFormItemMd FormItemMd;
			MvModelUnit.TMd TempModel;
			int I;
			MvModelUnit.TGridMd Grid;
			MvModelUnit.TColMd Col;
			MvModelUnit.TStrMd EditStr;
			int I_4;
			MvCompanyDescriptionUnit.TMvCompanyDescriptionModel CompanyDescription;

			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			ItemMd = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane));
			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", ItemMd);
			FormItemMd = (MvNavigationTreeUnit.TMvFormItemMd)(MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", ItemMd));

			// Convert all existing Inherent Risk:
			if( FormItemMd != null )
			{
				CompanyDescription = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FormItemMd);
				if( CompanyDescription != null )
				{
					Grid = (MvModelUnit.TGridMd)(CompanyDescription.FindModel("inherentrisk-grid", false));
					if( Grid != null )
					{
						Col = (MvModelUnit.TColMd)(Grid.FindModel("inherentrisknot-str", false));
						if( Col.ModelCount() != 0 )
						{
							Col = new MvModelUnit.TColMd("accountclaimconnection-str", new MvModelUnit.TStrMd("", ""));
							Grid.InsertColumn(3, Col);
						}
					}
				}
			}

			int stop__ = (FormItemMd != null ? FormItemMd.ModelCount() : 0) - 1;
			for( I = 0; I <= stop__; I ++ )
			{
				if( FormItemMd != null )
				{                        
					TempModel = (MvNavigationTreeUnit.TItemMd)FormItemMd.GetModel(I);

					// Each child's Id is used as a GUID to find its form item under the plan-stage
					// node.
					MvNavigationTreeUnit.TMvFormItemMd ExtFormItemMd = (MvNavigationTreeUnit.TMvFormItemMd)(MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(TempModel.Id, ItemMd));
					TempModel = null;
					// The model is taken only when the lower-cased address built from the year
					// string, the group string and the form id resolves to a company description
					// model.
					if( MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(ExtFormItemMd.GetYearStr() + MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj.GroupString() + "/" + ExtFormItemMd.FormId)) is MvCompanyDescriptionUnit.TMvCompanyDescriptionModel )
					{
						TempModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, ExtFormItemMd);
					}

					if( TempModel != null )
					{
						Grid = (MvModelUnit.TGridMd)(TempModel.FindModel("inherentrisk-grid", false));
						if( Grid != null )
						{
							Col = (MvModelUnit.TColMd)(Grid.FindModel("inherentrisknot-str", false));
							if( Col.ModelCount() != 0 )
							{
								Col = new MvModelUnit.TColMd("accountclaimconnection-str", new MvModelUnit.TStrMd("", ""));
								Grid.InsertColumn(3, Col);
							}
						}
					}
				}
			} // for

			ItemMd = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane));
			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", ItemMd);
			FormItemMd = (MvNavigationTreeUnit.TMvFormItemMd)(MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{FA24AD49-1F97-4E86-A67C-C3BA173EB432}", ItemMd));

			if( FormItemMd != null )
			{
				CompanyDescription = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FormItemMd);
				if( CompanyDescription != null )
				{
					Grid = (MvModelUnit.TGridMd)(CompanyDescription.FindModel("controls-model-endless", false));
					if( Grid != null )
					{
						Col = (MvModelUnit.TColMd)(Grid.FindModel("description-edit", false));
						if( Col.ModelCount() != 0 )
						{
							Col = new MvModelUnit.TColMd("accountclaims-edit", new MvModelUnit.TStrMd("", ""));
							Grid.InsertColumn(3, Col);
						}
						TempModel = CompanyDescription.FindModel("control", false);
						Col = (MvModelUnit.TColMd)(Grid.FindModel("description-edit", false));
						if( TempModel != null && Col != null && TempModel.ValueAsString().CompareTo("") != 0 )
						{
							I_4 = 0;
							EditStr = (MvModelUnit.TStrMd)(Col[I_4]);
							// The existing text and the control text are joined with nothing
							// between them.
							EditStr.Value = EditStr.Value + "" + TempModel.ValueAsString();
						}
					}
					else
					{
						CompanyDescription.AddModel(new MvModelUnit.TBoolMd("use-table-format", false, true), true);
						Grid = new MvModelUnit.TGridMd("controls-model-endless", "");
						Grid.AddModel(new MvModelUnit.TColMd("description-edit", new MvModelUnit.TStrMd("description-edit", "")), true);
						Grid.AddModel(new MvModelUnit.TColMd("planned-edit", new MvModelUnit.TStrMd("planned-edit", "")), true);
						Grid.AddModel(new MvModelUnit.TColMd("posts-edit", new MvModelUnit.TStrMd("posts-edit", "")), true);
						Grid.AddModel(new MvModelUnit.TColMd("accountclaims-edit", new MvModelUnit.TStrMd("accountclaims-edit", "")), true);
						Grid.AddRow();
						CompanyDescription.AddModel(Grid, true);

						TempModel = CompanyDescription.FindModel("control", false);
						Col = (MvModelUnit.TColMd)(Grid.FindModel("description-edit", false));
						if( TempModel != null && Col != null && TempModel.ValueAsString().CompareTo("") != 0 )
						{
							I_4 = 0;
							EditStr = (MvModelUnit.TStrMd)(Col[I_4]);
							EditStr.Value = EditStr.Value + "" + TempModel.ValueAsString();
						}
					}
				}
			}
		}

		/// <summary>
		/// Depth-first, children before the node itself. Every form item whose form model is a
		/// company description with an inherentrisk-grid gets an accountclaimconnection-str column
		/// inserted at index 3, with no check on the existing column's rows.
		/// </summary>
		private static void AddAccountClaimColumnInSubtree( MvNavigationTreeUnit.TItemMd StartItemMd )
		{
			if( StartItemMd != null )
			{
				int stop__ = StartItemMd.ModelCount() - 1;
				for( int I = 0; I <= stop__; I ++ )
				{
					AddAccountClaimColumnInSubtree((MvNavigationTreeUnit.TItemMd)(StartItemMd.GetModel(I)));
				} // for

				if( StartItemMd is MvNavigationTreeUnit.TMvFormItemMd )
				{
					MvModelUnit.TMd Model = ((MvNavigationTreeUnit.TMvFormItemMd)(StartItemMd)).GetAuditFormMd();
					if( Model != null && Model is MvCompanyDescriptionUnit.TMvCompanyDescriptionModel )
					{
						MvModelUnit.TMd GridMd = null;

						if( ((MvCompanyDescriptionUnit.TMvCompanyDescriptionModel)(Model)).FindModel("inherentrisk-grid", ref GridMd, false) )
						{
							((MvModelUnit.TGridMd)(GridMd)).InsertColumn(3, new MvModelUnit.TColMd("accountclaimconnection-str", new MvModelUnit.TStrMd("", "")));
						}
					}
				}
			}
		}
    
		/// <summary>
		/// Starts AddAccountClaimColumnInSubtree at the root of the navigation tree.
		/// </summary>
		protected internal void AddAccountClaimInInherentRiskList_2_03()
		{
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			AddAccountClaimColumnInSubtree(S.GetTreeModel(false));
		}

		/// <summary>
		/// Instance form of the claim alignment, using the storage from AppStorageUnit.
		/// </summary>
		protected internal void RemoveDuplicatedAccountClaims()
		{
			RemoveDuplicatedAccountClaims( ov.bvt, AppStorageUnit );

		}

		/// <summary>
		/// A node marked SmallDocumentation is made available at all three documentation amounts;
		/// any other node only at full.
		/// </summary>
		private static void SetAmountOfDocumentationOnNode( MvNavigationTreeUnit.TItemMd aNode )
		{
			if( aNode.SmallDocumentation )
			{
				CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, aNode, MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			}
			else
			{
				CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, aNode, MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			}
		}

		/// <summary>
		/// Visits each node before its children, so every node in the subtree is set.
		/// </summary>
		private static void ConvertSmallDocInSubtree( MvNavigationTreeUnit.TItemMd ParentNode )
		{
			if( ParentNode != null )
			{
				SetAmountOfDocumentationOnNode(ParentNode);

				int stop__ = ParentNode.ModelCount() - 1;
				for( int I = 0; I <= stop__; I ++ )
				{
					ConvertSmallDocInSubtree((MvNavigationTreeUnit.TItemMd)(ParentNode.GetModel(I)));
				} // for
			}
		}

		/// <summary>
		/// The argument is cast to TAuditStorageUnit, and the tree returned by its
		/// GetTreeModel(true) is converted from the root down.
		/// </summary>
		protected internal void ConvertSmallDocToAmountDoc( [DefaultParameterValue(null)]BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			MvNavigationTreeUnit.TItemMd TreeModel = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).GetTreeModel(true);

			ConvertSmallDocInSubtree(TreeModel);
		}

		/// <summary>
		/// Expects a model with a checklist child. The note and answer cells of every row are
		/// blanked and the add-to-pm cells set to false; any missing part is skipped.
		/// </summary>
		private static void ClearChecklistModel( MvModelUnit.TMd aChlModel )
		{
			MvModelUnit.TMd BaseRiskAssessment;
			int I;
			MvModelUnit.TMd Model_2;
			int I_2;
			MvModelUnit.TMd Model_3;
			int I_3;

			BaseRiskAssessment = aChlModel.GetModelWithAddress("checklist");
			if( BaseRiskAssessment != null )
			{
				Model_2 = BaseRiskAssessment.GetModelWithAddress("col-note");
				if( Model_2 != null )
				{
					int stop__ = Model_2.ModelCount() - 1;
					for( I = 0; I <= stop__; I ++ )
					{
						((MvModelUnit.TStrMd)(Model_2.GetModel(I))).Value = "";
					} // for
				}
				Model_2 = BaseRiskAssessment.GetModelWithAddress("answer");
				if( Model_2 != null )
				{
					int stop___ = Model_2.ModelCount() - 1;
					for( I_2 = 0; I_2 <= stop___; I_2 ++ )
					{
						((MvModelUnit.TStrMd)(Model_2.GetModel(I_2))).Value = "";
					} // for
				}
				Model_3 = BaseRiskAssessment.GetModelWithAddress("add-to-pm");
				if( Model_3 != null )
				{
					int stop____ = Model_3.ModelCount() - 1;
					for( I_3 = 0; I_3 <= stop____; I_3 ++ )
					{
						((MvModelUnit.TBoolMd)(Model_3.GetModel(I_3))).Value = false;
					} // for
				}
			}
		}

		/// <summary>
		/// Chooses which checklists to clear by form type. IT-environment company descriptions
		/// clear their evaluation and observation checklists, and preparation meetings their
		/// significant checklist. Information-system company descriptions clear nothing. Any other
		/// form is passed whole to ClearChecklistModel, which does nothing without a checklist
		/// child.
		/// </summary>
		private static void ClearChecklistsOnForm( MvModelUnit.TMd aFormItemModel )
		{
			if( aFormItemModel != null )
			{
				MvModelUnit.TMd Model;

				if( aFormItemModel is MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel )
				{
					Model = aFormItemModel.GetModelWithAddress("evaluation-checklist");
					if( Model != null )
					{
						ClearChecklistModel(Model);
					}
					Model = aFormItemModel.GetModelWithAddress("observation-checklist");
					if( Model != null )
					{
						ClearChecklistModel(Model);
					}
				}
				else if( aFormItemModel is MvPlanningUnit.TMvPreparationMeetingModel )
				{
					Model = aFormItemModel.GetModelWithAddress("significant-checklist");
					if( Model != null )
					{
						ClearChecklistModel(Model);
					}
				}
				else if( ! (aFormItemModel is MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel) )
				{
					ClearChecklistModel(aFormItemModel);
				}
			}
		}

		/// <summary>
		/// Visits each node before its children. A node whose address resolves to an audit form has
		/// its checklists cleared; other nodes only pass the recursion down.
		/// </summary>
		private static void EmptyChecklistsInSubtree( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd Child )
		{
			MvModelUnit.TMd FormModel;

			if( Child != null )
			{
				FormModel = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).ModelManager.GetModelWithAddress(Child.GetMvAddress());
				if( FormModel != null && FormModel is AuditFormMdUnit.TAuditFormMd )
				{
					ClearChecklistsOnForm((AuditFormMdUnit.TAuditFormMd)(FormModel));
				}
				int stop__ = Child.ModelCount() - 1;
				for( int I = 0; I <= stop__; I ++ )
				{
					EmptyChecklistsInSubtree(AppStorageUnit, (MvNavigationTreeUnit.TItemMd)(Child.GetModel(I)));
				} // for
			}
		}

		/// <summary>
		/// ExecuteCnv calls this when the versions match; it is empty here and derived classes may
		/// override it.
		/// </summary>
		protected internal virtual void  SameVersion( VersionUnit.TBuildVersion AppVersion )
		{
		}

		/// <summary>
		/// ExecuteCnv calls this for an older file. This base version always throws, so a derived
		/// class must override it for a conversion to succeed.
		/// </summary>
		protected internal virtual void  FileNeedsConversion( VersionUnit.TBuildVersion FileVersion, VersionUnit.TBuildVersion AppVersion )
		{
			throw new global::System.Exception("Conversion not ready in TAuditConvertion.FileNeedsConversion");

		}

		/// <summary>
		/// Returns a new version set to -1 in all four parts; derived classes may override it.
		/// </summary>
		public virtual VersionUnit.TBuildVersion GetOldestConvertedVersion()
		{
			VersionUnit.TBuildVersion result = new VersionUnit.TBuildVersion();

			result.Init(-1, -1, -1, -1);
			return result;
		}

		/// <summary>
		/// Called last in ConvertWpModelsFromWin32IntoNET; empty here.
		/// </summary>
		public virtual void  RemoveBookmarks( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
		}

		/// <summary>
		/// The stored value is kept in an AnsiString before its length is measured by Trim.
		/// </summary> 
		public void  UpdateOwnReportOption()
		
		{
			AuditStorageUnit.TAuditStorageUnit SU;
			ReTypes.TOwnReportOptions ROO;
			AnsiString XML = new AnsiString();

			SU = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			XML.Data = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(SU.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdLastOwnReportOptions));
			// Nothing happens when the stored options are blank after trimming.
			if( Borland.Vcl.Units.SysUtils.Trim(Borland.Delphi.Units.System.__n295aa26e710f203661a48328(XML.Data)).CompareTo("") != 0 )
			{
				IXMLDocument D = new TXMLDocument(null);
				TXMLDocOptions TempO = 0;
				D.SetOptions(TempO);
				D.SetActive(true);
				// Whitespace preservation is set both in the parse options and on the DOM
				// document, so whitespace in the stored XML is not dropped while parsing.
				D.SetParseOptions(D.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
				((IDOMParseOptions)(D.GetDOMDocument())).preserveWhiteSpace = true;
				D.LoadFromXML(XML);
				ROO = new ReTypes.TOwnReportOptions();
				ROO.Load(D.GetDocumentElement());
				TOwnReportOptionsForm.SaveToRootProperty(SU, ROO);
			}
		}

		/// <summary>
		/// Year-change clean-ups. External documents are always converted, and the account
		/// reference step always runs because it checks its own task. Signatures, checklists,
		/// inherent risk and plan 5 evaluation are cleared only when DoConvertByTask allows their
		/// task.
		/// </summary>
		public void  ConvertByTask( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AuditStorageUnit.TAuditStorageUnit SU;

			SU = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			YearConvertExternalDocuments(SU);
			if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctEmptSign) )
			{
				SignatureFrameUnit.TSignatureFrame.ClearSignAndDateNewFinacialYear(AppStorageUnit); 	// This changes Sign/Date on forms
			}
			YearConvertRemoveAccountReference((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));//will delete MvAccountReferenceModel.List.
			if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctEmptCheckL) )
			{
				YearConvertEmptyChecklists(AppStorageUnit); 			//will erase note, answer and pm cells.
			}
			if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctEmptIRisc) )
			{
				YearConvertEmptyRisc(AppStorageUnit); 				// will erase risk evaluation.
			}
			if( DoConvertByTask(ov.bvt, OptionsUnit.TConvType.ctEmptPL5) )
			{
				YearConvertEmptyPlan_5(AppStorageUnit); 			// will erase evaluation of plan5.
			}
		}

		/// <summary>
		/// Order matters. Both Generate steps read the Win32 attributes before those entries are
		/// deleted, and CheckWhatWIN32_WpTemplatesToKeep matches on the TemplateDocIdGuid values
		/// that GenerateNET_WpAttributes wrote.
		/// </summary>
		protected internal void  ConvertWpModelsFromWin32IntoNET()
		{
			GenerateNET_WpTemplateAttributes();
			GenerateNET_WpAttributes();
			RemoveWIN32_TReWordProcessorAttribute();
			CheckWhatWIN32_WpTemplatesToKeep();
			RemoveBookmarks(AppStorageUnit);

		}

		/// <summary>
		/// All templates are deleted first, so only word processor attributes are converted; the
		/// Win32 entries are removed afterwards.
		/// </summary>
		protected internal void  Dan2014_1_ConvertWpModelsFromWin32IntoNET( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			AuditWpRoutinesUnit.TWpRoutines.DeleteAllDgdTemplates(S);
			Dan2014_1_GenerateNET_WpAttributes();
			Dan2014_1_RemoveWIN32_TReWordProcessorAttribute();
		}

		/// <summary>
		/// Called during the financial year conversion before YearConvertInternalWp and
		/// the 'convert-financial-year' tag of YearCnv.xml are processed.
		/// </summary>
		protected internal virtual void  YearConvertConnectedWp( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
		}

		/// <summary>
		/// This procedure will be called on a lots of rem-file with varying versions. 
		/// </summary>
		protected internal virtual void  RemoveTooOldYearsInAccountsDB( BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit )
		{
			int I;
			int MinimumYearCount;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			IAccountsManager AccountsManager = S.AccountsManager;
			IFinancialYearQuery FinancialYearQuery = AccountsManager.NewFinancialYearQuery();

			// Sorting by end date with the newest first puts the years to keep at the front of the
			// list.
			FinancialYearQuery.SetSortOrder(TFinancialYearSortOrder.fyoEndDate);
			FinancialYearQuery.SetSortDirection(TSortDirection.sdDescending);

			IFinancialYearList FinancialYearList = AccountsManager.GetFinancialYearList(FinancialYearQuery);
			int stop__ = FinancialYearList.GetCount() - 1;
			MinimumYearCount = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.MaxAccountsManagerYears();
			// Deletes from the last index down to MaxAccountsManagerYears, keeping that many of
			// the newest years; for example, 7 years with a maximum of 5 deletes indexes 6 and 5.
			// With no more years than the maximum, the loop does not run.
			for( I = stop__; I >= MinimumYearCount; I -= 1)
			{
				AccountsManager.DeleteFinancialYear(FinancialYearList.GetFinancialYear(I));
			} // for
		}

		/// <summary>
		/// Replaces the caption of the node with the given GUID; a missing node is ignored.
		/// </summary>
		protected internal void  RenameTreeNode( [In]string Guid, [In]string NewName )
		{
			MvNavigationTreeUnit.TItemMd Md;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Md = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Guid, S.GetTreeModel(false));
			if( Md != null )
			{
				Md.Caption = NewName;
			}

		}

		/// <summary>
		/// Appends text to the existing caption; for example, caption Plan with TextToAdd " (old)"
		/// gives "Plan (old)".
		/// </summary>
		protected internal void  AddTextToTreeNode( [In]string Guid, [In]string TextToAdd )
		{
			MvNavigationTreeUnit.TItemMd Md;
			AuditStorageUnit.TAuditStorageUnit S;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			Md = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Guid, S.GetTreeModel(false));
			if( Md != null )
			{
				Md.Caption = Md.Caption + TextToAdd;
			}

		}

		/// <summary>
		/// Removes the form model first and then the tree node, each from its own owner; either one
		/// is skipped when it is not found.
		/// </summary>
		protected internal void  RemoveTreeNodeAndFormMd( [In]string Guid )
		{
			MvModelUnit.TMd FormMd;
			AuditStorageUnit.TAuditStorageUnit S;
			MvModelUnit.TMd Owner_;

			MvNavigationTreeUnit.TItemMd ItemMd;

			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			FindTreeNodeAndFormMd(Guid, out ItemMd, out FormMd);
			if( FormMd != null )
			{
				Owner_ = FormMd.Owner;
				Owner_.RemoveModel(FormMd);
			}
			if( ItemMd != null )
			{
				Owner_ = ItemMd.Owner;
				Owner_.RemoveModel(ItemMd);
			}

		}

		/// <summary>
		/// If Guid is of a MvFormItemMd, both ItemMd and FormMd will be assigned.
		/// If Guid is of a Basic BaseItemMd, only ItemMd will be assigned.
		/// </summary>
		protected internal void  FindTreeNodeAndFormMd( [In]string Guid, out MvNavigationTreeUnit.TItemMd ItemMd, out MvModelUnit.TMd FormMd )
		{
			AuditStorageUnit.TAuditStorageUnit S;
			S = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			ItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Guid, S.GetTreeModel(false));
			if( ItemMd != null )
			{
				FormMd = S.ModelManager.GetModelWithAddress(ItemMd.GetMvAddress());
			}
			else
			{
				FormMd = null;
			}

		}

		/// <summary>
		/// Appends each non-empty source row to the target's inherentrisk-grid, copying the text,
		/// the special-risk toggle and the post connection list. An empty last target row is reused
		/// before a new one is added. Example: with target rows filled and empty, and source rows
		/// x, empty and y, x fills target row 1, the empty source row is skipped, and y goes into a
		/// newly added row 2.
		/// </summary>
		protected internal void  CopyInherentRisk( MvModelUnit.TMd SourceFormMd, MvModelUnit.TMd TargetFormMd )
		{
			MvModelUnit.TGridMd TargetGridMd;

			if( SourceFormMd != null && TargetFormMd != null )
			{
				MvModelUnit.TGridMd SourceGridMd = (MvModelUnit.TGridMd)(SourceFormMd.GetModelWithAddress("inherentrisk-grid"));
				TargetGridMd = (MvModelUnit.TGridMd)(TargetFormMd.GetModelWithAddress("inherentrisk-grid"));
				if( SourceGridMd != null )
				{
					int I;

					int stop__ = SourceGridMd.RowCount() - 1;
					for( I = 0; I <= stop__; I ++ )
					{
						if( ! SourceGridMd.EmptyRow(I) )
						{
							if( ! TargetGridMd.EmptyRow(TargetGridMd.RowCount() - 1) )
							{
								TargetGridMd.AddRow();
							}
							((MvModelUnit.TStrMd)(TargetGridMd.GetCell("inherentrisknot-str", TargetGridMd.RowCount() - 1))).Value = ((MvModelUnit.TStrMd)(SourceGridMd.GetCell("inherentrisknot-str", I))).Value;
							((MvModelUnit.TBoolMd)(TargetGridMd.GetCell("inherentspecialrisk-toggel", TargetGridMd.RowCount() - 1))).Value = ((MvModelUnit.TBoolMd)(SourceGridMd.GetCell("inherentspecialrisk-toggel", I))).Value;
							((MvModelUnit.TStrMd)(TargetGridMd.GetCell("postconnectionlist-str", TargetGridMd.RowCount() - 1))).Value = ((MvModelUnit.TStrMd)(SourceGridMd.GetCell("postconnectionlist-str", I))).Value;
						}
					} // for
				}

			}
		}

		/// <summary>
		/// Merges the source control-risk text into the target when the source is not blank. A
		/// missing target model is established first and then looked up again. A non-blank target
		/// gets the trimmed target, a CRLF and the trimmed source; a blank target gets the trimmed
		/// source alone. Example: target "A" and source " B " become A, CRLF, B.
		/// </summary>
		protected internal void  CopyControlRisk( MvModelUnit.TMd SourceFormMd, MvModelUnit.TMd TargetFormMd )
		{
			if( SourceFormMd != null && TargetFormMd != null )
			{
				MvModelUnit.TStrMd SourceDescriptionMd = (MvModelUnit.TStrMd)(SourceFormMd.GetModelWithAddress("control-risk"));
				MvModelUnit.TStrMd TargetDescriptionMd = (MvModelUnit.TStrMd)(TargetFormMd.GetModelWithAddress("control-risk"));
				if( SourceDescriptionMd != null && Borland.Vcl.Units.SysUtils.Trim(SourceDescriptionMd.Value).CompareTo("") != 0 )
				{
					if( TargetDescriptionMd == null )
					{
						TRisk_Frame.EstablishControlRiskMd(AppStorageUnit, TargetDescriptionMd);
						TargetDescriptionMd = (MvModelUnit.TStrMd)(TargetFormMd.GetModelWithAddress("control-risk"));
					}
					if( Borland.Vcl.Units.SysUtils.Trim(TargetDescriptionMd.Value).CompareTo("") != 0 )
					{
						TargetDescriptionMd.Value = Borland.Vcl.Units.SysUtils.Trim(TargetDescriptionMd.Value) + "\r\n" + Borland.Vcl.Units.SysUtils.Trim(SourceDescriptionMd.Value);
					}
					else
					{
						TargetDescriptionMd.Value = Borland.Vcl.Units.SysUtils.Trim(SourceDescriptionMd.Value);
					}
				}
			}
		}
	}
	#pragma warning restore 169
	#pragma warning restore 219
	#pragma warning restore 414
}

/*
 * Describes each of a set of audit form models, view frames and one country-specific class through
 * a nested meta object that knows the outer type at run time and can build instances of it. Each
 * meta constructor stores the outer type's handle in FInstanceTypeHandle and points FClassParent
 * at the meta instance that a parent type keeps in a static field. This gives a chain that follows
 * the class inheritance, for example TMvAccountingNoteModel to TMvAssessment_Model to
 * TMvAssessmentModel to the audit form meta. Each static constructor creates a meta, keeps it in
 * its own static field (bzf through caa), and then forces the outer type's static constructor to
 * run. Model metas return fixed form ids or group strings and build models from a navigation item
 * or from an XML element. Frame metas build frames from an owner.
 */
using System;
using System.ComponentModel;
using MvModelUnit;
namespace MvAssesmTopUnit {
	[Borland.Delphi.TUnitName("MvAssesmTopUnit")]
	public partial class TMvAssesmTopModel : AuditFormMdUnit.TAuditFormMd {
		#region nested types
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class TMvAssesmTopModelMeta : AuditFormMdUnit.TAuditFormMd.gb {
			#region constructors and destructors

			/// <summary>
			/// Called from the static constructor below: it binds this meta to TMvAssesmTopModel
			/// through the type handle and takes its parent from
			/// AuditFormMdUnit.TAuditFormMd.gb.bnh, the same parent TMvAssessmentModelMeta uses, so
			/// both sit directly under the audit form meta.
			/// </summary>
			public TMvAssesmTopModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvAssesmTopModel).TypeHandle;
				// The parent is copied from the static field when this constructor runs, not
				// looked up later, so FClassParent reflects whatever bnh holds at that moment.
				base.FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
			}
			/// <summary>
			/// The static constructor runs before first use of this meta type. The meta is assigned
			/// to bzf only after its instance constructor has finished, so the instance constructor
			/// must not read bzf.
			/// </summary>
			static TMvAssesmTopModelMeta() {
				bzf = new TMvAssesmTopModel.TMvAssesmTopModelMeta();
				// RunClassConstructor runs TMvAssesmTopModel's static constructor if it has not
				// run yet and does nothing otherwise, so the model type's static state is ready
				// once this meta is.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAssesmTopModel).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// Fixed form id "top". Besides the form id, this meta also supplies a group string, as
			/// TMvAssessmentModelMeta does.
			/// </summary>
			public override string HardCodedFormId() => "top";
			public override string GroupString() => "assesmtop";
			/// <summary>
			/// Factory for a navigation tree item: it passes ItemMd to the model constructor and
			/// returns the new model typed as object, so callers cast it back.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAssesmTopModel(ItemMd);
			/// <summary>
			/// Second factory, building the model from an XML element and the file version text.
			/// DefaultParameterValue records otelementl as ObjectType's default in metadata, and In
			/// marks the parameter as input only.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvAssesmTopModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}

}
namespace MvAssesmTopFrameUnit {
	[Borland.Delphi.TUnitName("MvAssesmTopFrameUnit")]
	public partial class TMvAssesmTopFrame : Borland.Vcl.TFrame,AuditMvViewUnit.IAuditViewGui {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvAssesmTopFrameMeta : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 {
			#region constructors and destructors

			/// <summary>
			/// Frame metas follow the model pattern but take their parent from the static field of
			/// the TFrame base meta type. Frame metas therefore chain to the VCL frame meta, not to
			/// any model meta.
			/// </summary>
			public TMvAssesmTopFrameMeta() {
				base.FInstanceTypeHandle = typeof(TMvAssesmTopFrame).TypeHandle;
				base.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Stores the frame meta in bzg, then makes sure TMvAssesmTopFrame's static constructor
			/// has run.
			/// </summary>
			static TMvAssesmTopFrameMeta() {
				bzg = new TMvAssesmTopFrame.TMvAssesmTopFrameMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAssesmTopFrame).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// Frames are built from an owner alone; this meta has no form id and no XML factory.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner) => new TMvAssesmTopFrame(AOwner);
			#endregion
		}
		#endregion
	}
}
namespace CountrySpecificEnuUnit {
	[Borland.Delphi.TUnitName("CountrySpecificEnuUnit")]
	public partial class TEnuCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TEnuCountrySpecificMeta : CountrySpecificBaseUnit.TBaseCountrySpecific.fm {
			#region constructors and destructors

			/// <summary>
			/// Binds TEnuCountrySpecific to this meta and takes the parent from
			/// TBaseCountrySpecific.fm.bms.
			/// </summary>
			public TEnuCountrySpecificMeta() {
				base.FInstanceTypeHandle = typeof(TEnuCountrySpecific).TypeHandle;
				base.FClassParent = CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms;
			}
			/// <summary>
			/// Same two steps as the other metas: store the new meta in bzh, then run
			/// TEnuCountrySpecific's static constructor if it has not run.
			/// </summary>
			static TEnuCountrySpecificMeta() {
				bzh = new TEnuCountrySpecific.TEnuCountrySpecificMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEnuCountrySpecific).TypeHandle);
			}

			#endregion

			#region virtual methods

			/// <summary>
			/// This factory is declared virtual rather than override, so it is introduced at this
			/// level and derived metas can override it. It creates the object from an app storage
			/// unit.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => new TEnuCountrySpecific(AppStorageUnit);
			#endregion

		}
		#endregion
	}

}
namespace MvPlanningUnit {
	[Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvRiskAnalysisPlanningModel : MvPlanningUnit.TMvPlanningModel {
		#region nested types
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class TMvRiskAnalysisPlanningModelMeta : TMvPlanningModel.me {
			#region constructors and destructors

			/// <summary>
			/// The three planning metas in MvPlanningUnit all use TMvPlanningModel.me.btg as
			/// parent, so each sits one step below the planning model's meta.
			/// </summary>
			public TMvRiskAnalysisPlanningModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvRiskAnalysisPlanningModel).TypeHandle;
				base.FClassParent = TMvPlanningModel.me.btg;
			}
			static TMvRiskAnalysisPlanningModelMeta() {
				// Each meta type in this file writes a different static field. A new meta needs a
				// field of its own, or it would overwrite another type's meta.
				bzi = new TMvRiskAnalysisPlanningModel.TMvRiskAnalysisPlanningModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRiskAnalysisPlanningModel).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// Mixed-case id "RiskAnalysis", unlike the lowercase hyphenated checklist ids. The
			/// string is returned exactly as written, so any case change changes the id.
			/// </summary>
			public override string HardCodedFormId() => "RiskAnalysis";
			/// <summary>
			/// Builds a risk analysis planning model from a navigation item; the object result must
			/// be cast by the caller.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvRiskAnalysisPlanningModel(ItemMd);
			/// <summary>
			/// XML factory: the element, file version and object type go straight to the model
			/// constructor.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvRiskAnalysisPlanningModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvEvalEmphasisAndMethodPlanningModel : MvPlanningUnit.TMvPlanningModel {
		#region nested types
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class TMvEvalEmphasisAndMethodPlanningModelMeta : TMvPlanningModel.me {
			#region constructors and destructors

			/// <summary>
			/// Same parent, btg, as the risk analysis meta, making the two planning metas siblings.
			/// </summary>
			public TMvEvalEmphasisAndMethodPlanningModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvEvalEmphasisAndMethodPlanningModel).TypeHandle;
				base.FClassParent = TMvPlanningModel.me.btg;
			}
			static TMvEvalEmphasisAndMethodPlanningModelMeta() {
				// Stores this meta in bzj, then runs the model type's static constructor if it has
				// not run.
				bzj = new TMvEvalEmphasisAndMethodPlanningModel.TMvEvalEmphasisAndMethodPlanningModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEvalEmphasisAndMethodPlanningModel).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// The id "EvalEmphasis" is shorter than the class name; it is the literal this meta
			/// reports, not a value derived from the type.
			/// </summary>
			public override string HardCodedFormId() => "EvalEmphasis";
			/// <summary>
			/// Creates the evaluation emphasis planning model from its navigation item.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvEvalEmphasisAndMethodPlanningModel(ItemMd);
			/// <summary>
			/// Creates the evaluation emphasis planning model from a stored XML element, passing
			/// all three arguments unchanged.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvEvalEmphasisAndMethodPlanningModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}

}
namespace MvPlanning_EvalEmphasisAndMethodViewUnit {
	[Borland.Delphi.TUnitName("MvPlanning_EvalEmphasisAndMethodViewUnit")]
	public partial class TEvalEmphasisAndMethodPlanningFrame : Borland.Vcl.TFrame,AuditMvViewUnit.IAuditViewGui {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TEvalEmphasisAndMethodPlanningFrameMeta : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 {
			#region constructors and destructors

			/// <summary>
			/// Frame meta for the evaluation emphasis view. Its parent is the TFrame meta field, as
			/// with the other frames.
			/// </summary>
			public TEvalEmphasisAndMethodPlanningFrameMeta() {
				base.FInstanceTypeHandle = typeof(TEvalEmphasisAndMethodPlanningFrame).TypeHandle;
				base.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			static TEvalEmphasisAndMethodPlanningFrameMeta() {
				// bzk receives the meta, and then TEvalEmphasisAndMethodPlanningFrame's static
				// initialisation is forced.
				bzk = new TEvalEmphasisAndMethodPlanningFrame.TEvalEmphasisAndMethodPlanningFrameMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEvalEmphasisAndMethodPlanningFrame).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// The new frame is created for AOwner, the only input a frame meta takes.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner) => new TEvalEmphasisAndMethodPlanningFrame(AOwner);
			#endregion
		}
		#endregion
	}
}
namespace MvPlanningUnit {
	[Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvSelectionPlanningModel : MvPlanningUnit.TMvPlanningModel {
		#region nested types

		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvSelectionPlanningModelMeta : TMvPlanningModel.me {
			#region constructors and destructors

			/// <summary>
			/// The third planning meta, also parented on btg.
			/// </summary>
			public TMvSelectionPlanningModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvSelectionPlanningModel).TypeHandle;
				base.FClassParent = TMvPlanningModel.me.btg;
			}
			static TMvSelectionPlanningModelMeta() {
				// Stores the meta in bzl before running the outer model's static constructor.
				bzl = new TMvSelectionPlanningModel.TMvSelectionPlanningModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvSelectionPlanningModel).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// Capitalised id "Selection", matching the style of the other planning ids.
			/// </summary>
			public override string HardCodedFormId() => "Selection";
			/// <summary>
			/// Navigation item factory for the selection planning model.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvSelectionPlanningModel(ItemMd);
			/// <summary>
			/// XML factory for the selection planning model.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvSelectionPlanningModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
}
namespace MvPlanning_SelectionViewUnit {
	[Borland.Delphi.TUnitName("MvPlanning_SelectionViewUnit")]
	public partial class TMvPlanning_SelectionFrame : Borland.Vcl.TFrame,AuditMvViewUnit.IAuditViewGui {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvPlanning_SelectionFrameMeta : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6 {
			#region constructors and destructors

			/// <summary>
			/// Frame meta for the selection planning view, chained to the TFrame meta.
			/// </summary>
			public TMvPlanning_SelectionFrameMeta() {
				base.FInstanceTypeHandle = typeof(TMvPlanning_SelectionFrame).TypeHandle;
				base.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			static TMvPlanning_SelectionFrameMeta() {
				// bzm holds this frame meta once the static constructor completes.
				bzm = new TMvPlanning_SelectionFrame.TMvPlanning_SelectionFrameMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvPlanning_SelectionFrame).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// Creates the selection planning frame for the given owner.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOwner) => new TMvPlanning_SelectionFrame(AOwner);
			#endregion

		}
		#endregion

	}
}
namespace MvClosingAuditCheckListUnit {
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvBookkeepingCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvBookkeepingCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// All nine checklist metas that follow take TMvBaseClosingAuditCheckListModel.rt.byr
			/// as parent, so they are siblings directly under the base checklist meta.
			/// </summary>
			public TMvBookkeepingCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvBookkeepingCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvBookkeepingCACheckListModelMeta() {
				// Stores the bookkeeping checklist meta in bzn, then runs the model's static
				// constructor if it has not run.
				bzn = new TMvBookkeepingCACheckListModel.TMvBookkeepingCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvBookkeepingCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// Hyphenated lowercase id "bookkeeping-act", the style shared by all checklist metas
			/// here.
			/// </summary>
			public override string HardCodedFormId() => "bookkeeping-act";
			/// <summary>
			/// The factory overrides differ between the checklist metas only in the model class
			/// they create.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvBookkeepingCACheckListModel(ItemMd);
			/// <summary>
			/// XML factory; ObjectType carries the same otelementl default as in every other model
			/// meta here.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvBookkeepingCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvMoneyCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvMoneyCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Money checklist meta, parented on byr like its siblings.
			/// </summary>
			public TMvMoneyCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvMoneyCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvMoneyCACheckListModelMeta() {
				// bzo receives this meta.
				bzo = new TMvMoneyCACheckListModel.TMvMoneyCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvMoneyCACheckListModel).TypeHandle);
			}

			#endregion

			#region overridden methods

			/// <summary>
			/// The id "money-laundering" is returned as a fixed literal.
			/// </summary>
			public override string HardCodedFormId() => "money-laundering";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvMoneyCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvMoneyCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvEvaluationCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class TMvEvaluationCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Evaluation checklist meta, parented on byr.
			/// </summary>
			public TMvEvaluationCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvEvaluationCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvEvaluationCACheckListModelMeta() {
				// bzp receives this meta, followed by a forced run of the model's static
				// constructor.
				bzp = new TMvEvaluationCACheckListModel.TMvEvaluationCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEvaluationCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The longest checklist id here; the id string is independent of the class name, so
			/// renaming the class leaves it unchanged.
			/// </summary>
			public override string HardCodedFormId() => "evaluation-of-irregularity-and-errors";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvEvaluationCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvEvaluationCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion


		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvRelatedCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvRelatedCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Related-party checklist meta, parented on byr.
			/// </summary>
			public TMvRelatedCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvRelatedCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvRelatedCACheckListModelMeta() {
				// bzq receives this meta.
				bzq = new TMvRelatedCACheckListModel.TMvRelatedCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRelatedCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "related-party" is returned unchanged.
			/// </summary>
			public override string HardCodedFormId() => "related-party";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvRelatedCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvRelatedCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion


		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvServiceCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class TMvServiceCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Service organisation checklist meta, parented on byr.
			/// </summary>
			public TMvServiceCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvServiceCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvServiceCACheckListModelMeta() {
				// bzr receives this meta.
				bzr = new TMvServiceCACheckListModel.TMvServiceCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvServiceCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "service-organization" is returned unchanged.
			/// </summary>
			public override string HardCodedFormId() => "service-organization";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvServiceCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvServiceCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion


		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvUsingCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvUsingCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Checklist meta for the using experts model, parented on byr.
			/// </summary>
			public TMvUsingCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvUsingCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvUsingCACheckListModelMeta() {
				// bzs receives this meta.
				bzs = new TMvUsingCACheckListModel.TMvUsingCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvUsingCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "using-other-experts-work" is returned unchanged.
			/// </summary>
			public override string HardCodedFormId() => "using-other-experts-work";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvUsingCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvUsingCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvEventCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvEventCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Event checklist meta, parented on byr.
			/// </summary>
			public TMvEventCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvEventCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvEventCACheckListModelMeta() {
				// bzt receives this meta.
				bzt = new TMvEventCACheckListModel.TMvEventCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEventCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "event-after-the-balance-sheet-date" is returned unchanged.
			/// </summary>
			public override string HardCodedFormId() => "event-after-the-balance-sheet-date";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvEventCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvEventCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvGoingCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvGoingCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Going concern checklist meta, parented on byr.
			/// </summary>
			public TMvGoingCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvGoingCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvGoingCACheckListModelMeta() {
				// bzu receives this meta.
				bzu = new TMvGoingCACheckListModel.TMvGoingCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvGoingCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "going-on-concern" is returned exactly as written.
			/// </summary>
			public override string HardCodedFormId() => "going-on-concern";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvGoingCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvGoingCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion


		}
		#endregion

	}
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvStatementCACheckListModel : MvClosingAuditCheckListUnit.TMvBaseClosingAuditCheckListModel {
		#region nested types
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvStatementCACheckListModelMeta : TMvBaseClosingAuditCheckListModel.rt {
			#region constructors and destructors

			/// <summary>
			/// Written statement checklist meta, the last of the nine siblings under byr.
			/// </summary>
			public TMvStatementCACheckListModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvStatementCACheckListModel).TypeHandle;
				base.FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			static TMvStatementCACheckListModelMeta() {
				// bzv receives this meta.
				bzv = new TMvStatementCACheckListModel.TMvStatementCACheckListModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvStatementCACheckListModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "written-statement-from-the-board-of-directors" is returned unchanged.
			/// </summary>
			public override string HardCodedFormId() => "written-statement-from-the-board-of-directors";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvStatementCACheckListModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvStatementCACheckListModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
		#endregion

	}
}
namespace MvAssessmentUnit {
	#region declarations
	[Borland.Delphi.TUnitName("MvAssessmentUnit")]
	public partial class TMvAssessmentHeadModel : TMvAssessmentModel {
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvAssessmentHeadModelMeta : TMvAssessmentModel.TMvAssessmentModelMeta {
			#region constructors and destructors

			/// <summary>
			/// The parent is bzx, the meta that TMvAssessmentModelMeta's static constructor stores.
			/// This matches TMvAssessmentHeadModel deriving from TMvAssessmentModel.
			/// </summary>
			public TMvAssessmentHeadModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvAssessmentHeadModel).TypeHandle;
				base.FClassParent = TMvAssessmentModel.TMvAssessmentModelMeta.bzx;
			}
			/// <summary>
			/// bzw receives the head meta, then the head model's static constructor is forced.
			/// </summary>
			static TMvAssessmentHeadModelMeta() {
				bzw = new TMvAssessmentHeadModel.TMvAssessmentHeadModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAssessmentHeadModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The form id "assesm-head" and the two factories are the only overrides in this meta
			/// class.
			/// </summary>
			public override string HardCodedFormId() => "assesm-head";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAssessmentHeadModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvAssessmentHeadModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
	}

	
	[Borland.Delphi.TUnitName("MvAssessmentUnit")]
	public partial class TMvAssessmentModel : AuditFormMdUnit.TAuditFormMd {
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvAssessmentModelMeta : AuditFormMdUnit.TAuditFormMd.gb {
			#region constructors and destructors

			/// <summary>
			/// Root of the assessment chain: like TMvAssesmTopModelMeta, it is parented on the
			/// audit form meta field bnh.
			/// </summary>
			public TMvAssessmentModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvAssessmentModel).TypeHandle;
				base.FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
			}
			/// <summary>
			/// bzx, stored here, becomes the parent value read by the head and intermediate
			/// assessment metas.
			/// </summary>
			static TMvAssessmentModelMeta() {
				bzx = new TMvAssessmentModel.TMvAssessmentModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAssessmentModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The group string "assessment-action" is overridden here without a form id. The four
			/// assessment metas below derive from this meta class, two directly and two through
			/// TMvAssessment_ModelMeta.
			/// </summary>
			public override string GroupString() => "assessment-action";
			/// <summary>
			/// Creates the plain assessment model; derived metas override this to create their own
			/// types.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAssessmentModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvAssessmentModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
	}

	
	[Borland.Delphi.TUnitName("MvAssessmentUnit")]
	public partial class TMvAssessMModel : TMvAssessment_Model {
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvAssessMModelMeta : TMvAssessment_Model.TMvAssessment_ModelMeta {
			#region constructors and destructors

			/// <summary>
			/// TMvAssessMModel sits two steps down: its parent is bzz, whose own parent is bzx.
			/// </summary>
			public TMvAssessMModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvAssessMModel).TypeHandle;
				base.FClassParent = TMvAssessment_Model.TMvAssessment_ModelMeta.bzz;
			}
			static TMvAssessMModelMeta() {
				// bzy receives this meta.
				bzy = new TMvAssessMModel.TMvAssessMModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAssessMModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// Short id "assesm", distinct from "assesm-head" and "top".
			/// </summary>
			public override string HardCodedFormId() => "assesm";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAssessMModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvAssessMModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
	}

	
	[Borland.Delphi.TUnitName("MvAssessmentUnit")]
	public partial class TMvAssessment_Model : TMvAssessmentModel {
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvAssessment_ModelMeta : TMvAssessmentModel.TMvAssessmentModelMeta {
			#region constructors and destructors

			/// <summary>
			/// Middle of the assessment chain. Its parent is bzx, and its own instance bzz is the
			/// parent of TMvAssessMModelMeta and TMvAccountingNoteModelMeta.
			/// </summary>
			public TMvAssessment_ModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvAssessment_Model).TypeHandle;
				base.FClassParent = TMvAssessmentModel.TMvAssessmentModelMeta.bzx;
			}
			static TMvAssessment_ModelMeta() {
				// bzz is stored here and is read later by the constructors of the two metas
				// parented on it.
				bzz = new TMvAssessment_Model.TMvAssessment_ModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAssessment_Model).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// This meta overrides only the two factories and sets neither a form id nor a group
			/// string.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAssessment_Model(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvAssessment_Model(ModelElement, FileVersion, ObjectType);
			#endregion
					

		}
	}


	[Borland.Delphi.TUnitName("MvAssessmentUnit")]
	public partial class TMvAccountingNoteModel : TMvAssessment_Model {
		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class TMvAccountingNoteModelMeta : TMvAssessment_Model.TMvAssessment_ModelMeta {
			#region constructors and destructors

			/// <summary>
			/// The accounting note meta is parented on bzz, two levels below the assessment root
			/// meta.
			/// </summary>
			public TMvAccountingNoteModelMeta() {
				base.FInstanceTypeHandle = typeof(TMvAccountingNoteModel).TypeHandle;
				base.FClassParent = TMvAssessment_Model.TMvAssessment_ModelMeta.bzz;
			}
			static TMvAccountingNoteModelMeta() {
				// caa receives the accounting note meta.
				caa = new TMvAccountingNoteModel.TMvAccountingNoteModelMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAccountingNoteModel).TypeHandle);
			}

			#endregion
					
			#region overridden methods

			/// <summary>
			/// The id "accounting-note" is returned unchanged.
			/// </summary>
			public override string HardCodedFormId() => "accounting-note";
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAccountingNoteModel(ItemMd);
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement,string FileVersion, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.otelementl)]  TMd.__n61fe8b8c67aa6043a72eb7fa ObjectType) => new TMvAccountingNoteModel(ModelElement, FileVersion, ObjectType);
			#endregion

		}
	}
	#endregion declarations
}

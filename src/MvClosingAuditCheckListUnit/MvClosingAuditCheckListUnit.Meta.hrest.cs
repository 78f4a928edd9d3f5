// MvClosingAuditCheckListUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvClosingAuditCheckListUnit
{
  partial class TMvUsingCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvUsingCACheckListModel.TMvUsingCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvStatementCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvStatementCACheckListModel.TMvStatementCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvServiceCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvServiceCACheckListModel.TMvServiceCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvRelatedCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvRelatedCACheckListModel.TMvRelatedCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvMoneyCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvMoneyCACheckListModel.TMvMoneyCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvGoingCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvGoingCACheckListModel.TMvGoingCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEventCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvEventCACheckListModel.TMvEventCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEvaluationCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvEvaluationCACheckListModel.TMvEvaluationCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvCommunicationCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvCommunicationCACheckListModel.wh { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvClosingAuditHeadModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel.rs { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvBookkeepingCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvBookkeepingCACheckListModel.TMvBookkeepingCACheckListModelMeta { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvAdministrationCACheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvAdministrationCACheckListModel.wg { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvClosingAuditCheckListModel { public new class Meta : global::MvClosingAuditCheckListUnit.TMvClosingAuditCheckListModel.ru { public static readonly new Meta Instance = new Meta(); } }
}

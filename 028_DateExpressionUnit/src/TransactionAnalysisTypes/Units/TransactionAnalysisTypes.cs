/*
 * Initialises the Borland.Delphi System unit, the VCL Contnrs unit and
 * AccountsManagerInterfaceUnit, in that order, through its static constructor, then calls
 * Initialize. The nested TypeReferences class holds one field for each of eight query and report
 * types.
 */
namespace TransactionAnalysisTypes.Units {
    public sealed class TransactionAnalysisTypes {
        static TransactionAnalysisTypes() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            Initialize();
        }
        public static void Initialize() {
        }
        /// <summary>
        /// Lists TQueryRunType through TMarkedRowType, each as a private field named after its
        /// type.
        /// </summary>
        private sealed class TypeReferences {
            private TQueryRunType TQueryRunType;
            private TQueryAccessLevel TQueryAccessLevel;
            private TQueryType TQueryType;
            private TSpecialCreateAndEditQuery TSpecialCreateAndEditQuery;
            private TJournalEntryQuerySortOrder TJournalEntryQuerySortOrder;
            private TReportContentsType TReportContentsType;
            private TReportLayoutType TReportLayoutType;
            private TMarkedRowType TMarkedRowType;
        }
    }
}

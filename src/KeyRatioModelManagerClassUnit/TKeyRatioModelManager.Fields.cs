// 044: the fields of TKeyRatioModelManager (its methods in TKeyRatioModelManager.cs read and set them; no file declares
// them) and the forms the unit names its class reference in (Meta.Instance, ai.fb).
namespace KeyRatioModelManagerClassUnit
{
    public partial class TKeyRatioModelManager
    {
        internal global::PelviZo.TMEPStorageUnit FStorageUnit;
        internal global::DataModelTypes.TModelManagerState FState;
        internal int FCalculateOn;
        internal string FDefaultTerms = "", FPathToDefaultFile = "", FDefaultFileName = "";
        internal global::KeyRatioCalculatedValueModelUnit.TKRModelManager FModelManager;
        protected internal bool Disposed_;
        internal TGetKeyRatioPrintTree FOnGetKeyRatioPrintTree;
        internal TGetComparativeValuesPrintTree FOnGetComparativeValuesPrintTree;
        internal TGetComparativeValuesListPrintTree FOnGetComparativeValuesListPrintTree;
        internal TPrintKeyRatioReport FOnPrintKeyRatioReport;
        internal TPrintComparativeReport FOnPrintComparativeReport;
        internal TPrintComparativeListReport FOnPrintComparativeListReport;
        public partial class TKeyRatioModelManagerMeta { public static TKeyRatioModelManagerMeta fb; }
        public static class Meta { public static TKeyRatioModelManagerMeta Instance => ai.fb; }
        public static class ai { public static TKeyRatioModelManagerMeta fb => TKeyRatioModelManagerMeta.fb ?? (TKeyRatioModelManagerMeta.fb = new TKeyRatioModelManagerMeta()); }
    }
}

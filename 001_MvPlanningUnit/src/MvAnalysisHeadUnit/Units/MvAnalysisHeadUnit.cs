/*
 * Runs the class constructors of the units listed in MvAnalysisHeadUnit's static constructor, in
 * list order, the first time this class is initialized, and holds a type reference to
 * TMvAnalysisHeadModel. Each listed type is initialized at most once, so entries that something
 * else has already initialized are passed over. A call to the empty ctm method from other code is
 * what forces this to happen.
 */
namespace MvAnalysisHeadUnit.Units
{
    public sealed class MvAnalysisHeadUnit 
    {
        #region Statics Constructor
        /// <summary>
        /// Runs once, under the CLR's initialization lock. A failure in any listed constructor
        /// comes back as a TypeInitializationException and leaves this class unusable as well.
        /// CountrySpecificNorUnit lists this class, so if it is not yet initialized when that list
        /// reaches it, everything below completes before CountrySpecificNorUnit goes on to its next
        /// entry.
        /// </summary>
        static MvAnalysisHeadUnit()
        {
            // This constructor is already running on this thread, so naming this class here
            // returns immediately.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAnalysisHeadUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Classes is initialized here, near the start of this list, unless something has
            // already done so.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            // MvAnalysisHeadFrameUnit is reached only after the model, view and navigation entries
            // above it, so any of those not yet initialized have finished their constructors
            // before this entry runs.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAnalysisHeadFrameUnit.Units.MvAnalysisHeadFrameUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);

            ctm();
            
        }

        /// <summary>
        /// Empty. A call to MvAnalysisHeadUnit.ctm() from elsewhere makes the CLR run the static
        /// constructor above first, once per process.
        /// </summary>
        public static  void ctm() { }

        #endregion

        #region Type References

        /// <summary>
        /// Private nested holder whose field gives this class a reference to TMvAnalysisHeadModel.
        /// The field is visible only inside TypeReferences.
        /// </summary>
        private static class TypeReferences
        {
            private static TMvAnalysisHeadModel TMvAnalysisHeadModel;
        }

        #endregion
    }
}

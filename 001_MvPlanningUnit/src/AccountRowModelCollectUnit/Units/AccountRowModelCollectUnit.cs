/*
 * Publishes string key constants and, through its static constructor, forces the class
 * constructors of other units to run in a fixed order before it calls the empty Initialize hook.
 * Those units are the Borland runtime and VCL units and the model, row, attribute and storage
 * units. Reading one of the constants does not start that chain, because constant values are
 * substituted where they are used.
 */
namespace AccountRowModelCollectUnit.Units {
    
    
    public sealed class AccountRowModelCollectUnit {
        
        /// <summary>
        /// Public const fields are copied into each assembly that reads them at build time, so
        /// changing a value also means rebuilding those callers.
        /// </summary>
        public const string CAccount_edit = "account-edit";
        
        public const string CAccountcompilation_model = "accountcompilation-model";
        
        public const string CAccountcompilation_model_endless = "accountcompilation-model-endless";

        /// <summary>
        /// The name and the value differ here. This constant holds "periodstartsum-floatedit", and
        /// the endsum and change constants below hold "periodendsum-floatedit" and
        /// "variationsum-floatedit", so code that matches keys must use the values.
        /// </summary>
        public const string CAccountcompilation_model_startsum = "periodstartsum-floatedit";

        public const string CAccountcompilation_model_endsum = "periodendsum-floatedit";

        public const string CAccountcompilation_model_change = "variationsum-floatedit";
        
        public const string Cterm_edit = "term-edit";
        
        public const string Cref_edit = "ref-edit";

        /// <summary>
        /// These keys share leading parts with the sum keys above. For example, "periodend" begins
        /// both "periodend-floatedit" and "periodendsum-floatedit", so a prefix check alone matches
        /// both.
        /// </summary>
        public const string Cperiodend_floatedit = "periodend-floatedit";

        public const string Cvariation_floatedit = "variation-floatedit";

        public const string Cperiodstart_floatedit = "periodstart-floatedit";
        
        /// <summary>
        /// Runs once per application domain, on first use of the type. RunClassConstructor
        /// initializes a type only if that has not happened yet, so the calls below set the order
        /// in which these classes initialize. A failure in any of them surfaces as a
        /// TypeInitializationException.
        /// </summary>
        static AccountRowModelCollectUnit() {
            // Returns at once, since this constructor is already running on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelCollectUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUnit.Units.AccountUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitAccountRowAttributeUnit.Units.SplitAccountRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeUnit.Units.SplitRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProcessRowAttributeUnit.Units.ProcessRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAccountReferenceModelUnit.Units.MvAccountReferenceModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
            // Runs only after every listed dependency is initialized; as written it does nothing.
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        private sealed class UnitTypes {
            
            /// <summary>
            /// The only member of the private nested class, typed TAccountRowModelCollect.
            /// </summary>
            private TAccountRowModelCollect TAccountRowModelCollect;
        }
    }
}

/*
 * Makes sure, the first time the class is used, that the static constructors of fifteen row,
 * template, storage and runtime unit classes have run in the listed order, and then calls an
 * initialization hook. It declares no constants, so any static-member access or new instance is
 * what starts the chain. Its only state is one private static field inside a nested class.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;

namespace DataRowManagerAttributeConvertUnit
{
    namespace Units
    {

        /// <summary>
        /// 
        /// <code>
        /// DataRowManagerAttributeConvertUnit = class
        ///   private class var
        ///     TDataRowManagerAttributeConvert: DataRowManagerAttributeConvertUnit.TDataRowManagerAttributeConvert;
        /// end;
        /// </code>
        /// </summary>
        public sealed class DataRowManagerAttributeConvertUnit
        {
            /// <summary>
            /// A TypeInitializationException from any listed unit stops the chain at that unit.
            /// That leaves this class failing with the same exception on every later access, for
            /// the rest of the process.
            /// </summary>
            static DataRowManagerAttributeConvertUnit() // Embedded static constructor run when needed
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataRowManagerAttributeConvertUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
                // Last listed, so it is set up after every unit above it and before
                // initialization() runs.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);

                // Initialize unit
                initialization();
            }

            /// <summary>
            /// Called once by the static constructor after all fifteen units are ready. An outside
            /// first call runs it twice: once from the static constructor that the call triggers,
            /// and once for the caller.
            /// </summary>
            public static void initialization()
            {
            }

            // Real class, static class or enum declarations
            private static class DataRowManagerAttributeConvertUnit_Private
            {
                /// <summary>
                /// Reachable only from inside the private nested class. Until it is assigned, it
                /// holds the default value of its type.
                /// </summary>
                private static TDataRowManagerAttributeConvert TDataRowManagerAttributeConvert;
            }
        }
    }
}

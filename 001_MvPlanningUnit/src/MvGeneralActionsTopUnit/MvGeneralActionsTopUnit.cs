/*
 * Defines seven string constants: a form id, a model name, a path derived from that name, and four
 * keys. On first use of a non-const static member, the class also initializes its listed model,
 * navigation, report, storage and UI units in order, and then calls its hook. Const reads are
 * copied into callers at compile time and never start that constructor. This class and
 * MvGeneralActionsTopFrameUnit list each other, so the one touched first completes after the
 * other. Its only state is one private static field inside a nested class.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;

namespace MvGeneralActionsTopUnit
{
    namespace Units
    {

        public sealed class MvGeneralActionsTopUnit
        {
            /// <summary>
            /// Equal to cAssesmTopFormId, so a lookup by this string alone matches either top form.
            /// </summary>
            public const string cGeneralActionsTopFormId = "top";
            public const string cGeneralActionsTopModels = "generalactionstop";
            /// <summary>
            /// Built by compile-time concatenation: "/root/years[1]/" + "generalactionstop" gives
            /// "/root/years[1]/generalactionstop". It shares its prefix with cFullAssesmTopModels,
            /// so the two model paths sit side by side under the same first years element.
            /// </summary>
            public const string cFullGeneralActionsTopModels = "/root/years[1]/" + cGeneralActionsTopModels;
            /// <summary>
            /// This key, the next two keys and cConclusion_LastYearMemo repeat the strings of the
            /// same-named constants in MvAssesmTopUnit character for character. Changing one copy
            /// without the other makes keys from the two classes stop matching.
            /// </summary>
            public const string cAddConclusionToReport = "add-to-pm-conclusion";
            public const string cAddConclusionToLetter = "add-to-letter-conclusion";
            public const string cAddConclusionToModified = "add-to-modified-conclusion";
            public const string cConclusion_LastYearMemo = "conclusion-last-year";

            static MvGeneralActionsTopUnit() // Embedded static constructor run when needed
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvGeneralActionsTopUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
                // The frame unit lists this class back. Since this constructor is already in
                // progress on the current thread, that reverse call returns at once, and the frame
                // unit completes its setup first.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvGeneralActionsTopFrameUnit.Units.MvGeneralActionsTopFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);

                // Initialize unit
                initialization();
            }

            /// <summary>
            /// Runs only after every listed unit, including the frame unit, is initialized. A first
            /// outside call runs it twice: once from the triggered static constructor and once for
            /// the caller.
            /// </summary>
            public static void initialization()
            {
            }

            // Real class, static class or enum declarations
            private static class MvGeneralActionsTopUnit_Private
            {
                /// <summary>
                /// Only code inside the private nested class can refer to this field. Until it is
                /// assigned, it holds the default value of its type.
                /// </summary>
                private static TMvGeneralActionsTopModel TMvGeneralActionsTopModel;
            }
        }
    }
}

/*
 * Defines seven string constants: a form id, a model name, a path built from that name, and four
 * keys. On first use, the class also makes sure a list of model, navigation, report, storage and
 * UI unit classes have been initialized in order, and then calls its hook. Reading a constant
 * never runs that static constructor, because const values are copied into the caller at compile
 * time. This class and MvAssesmTopFrameUnit name each other in their lists, so whichever is
 * touched first completes last. Its only state is one private static field inside a nested class.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;

namespace MvAssesmTopUnit
{
    namespace Units
    {

        public sealed class MvAssesmTopUnit
        {
            /// <summary>
            /// Has the same value as cGeneralActionsTopFormId, so code that compares form ids by
            /// value cannot tell these two forms apart by this string alone.
            /// </summary>
            public const string cAssesmTopFormId = "top";
            public const string cAssesmTopModels = "assesmtop";
            /// <summary>
            /// Concatenated at compile time: "/root/years[1]/" + "assesmtop" gives
            /// "/root/years[1]/assesmtop". Changing cAssesmTopModels changes this path along with
            /// it. In XPath form, years[1] means the first years element, since XPath counts from
            /// one.
            /// </summary>
            public const string cFullAssesmTopModels = "/root/years[1]/" + cAssesmTopModels;
            /// <summary>
            /// This key, the next two keys and cConclusion_LastYearMemo have exactly the same
            /// strings as their namesakes in MvGeneralActionsTopUnit. A key taken from one class
            /// therefore matches text written with the other.
            /// </summary>
            public const string cAddConclusionToReport = "add-to-pm-conclusion";
            public const string cAddConclusionToLetter = "add-to-letter-conclusion";
            public const string cAddConclusionToModified = "add-to-modified-conclusion";
            public const string cConclusion_LastYearMemo = "conclusion-last-year";

            static MvAssesmTopUnit() // Embedded static constructor run when needed
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssesmTopUnit).TypeHandle);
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
                // The frame unit lists this class back. Because this constructor is already
                // running on the current thread, that reverse call returns at once, so the frame
                // unit finishes its setup before this class does.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssesmTopFrameUnit.Units.MvAssesmTopFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);

                // Initialize unit
                initialization();
            }

            /// <summary>
            /// Runs only after all listed units are initialized, including the frame unit. An
            /// outside first call runs it twice: once inside the static constructor and once for
            /// the caller.
            /// </summary>
            public static void initialization()
            {
            }

            // Real class, static class or enum declarations
            private static class MvAssesmTopUnit_Private
            {
                /// <summary>
                /// Hidden in the private nested class, so no code outside it can refer to this
                /// field. Until it is assigned, it holds the default value of its type.
                /// </summary>
                private static TMvAssesmTopModel TMvAssesmTopModel;
            }
        }
    }
}

/*
 * Loading this unit only forces the type initializers of its listed dependencies to run, in order,
 * and then calls an empty Initialization hook. It declares no other members or state.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using AuditStorageUnit;
using ReTypes;
using MvAssignmentEntryUnit;
using MvAuditStepModelsUnit;
using MvUtilsUnit;
using PrintOwnReportUnit;
using AuditFormMdUnit;

namespace AuditReportGeneratorUnit.Units
{
    /// <summary>
    /// Holds nothing but the static constructor, so the first reference to the type is what
    /// triggers the dependency start-up below.
    /// </summary>
    public sealed class AuditReportGeneratorUnit
    {
        static AuditReportGeneratorUnit()
        {
            // Requesting the initializer of the type whose initializer is already running on this
            // thread returns immediately, so this first call does nothing.
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            // PrintOwnReportUnit runs AuditFormMdUnit's initializer, which runs this unit's, which
            // in turn runs PrintOwnReportUnit's again, forming a cycle. The runtime breaks it by
            // returning for whichever initializer is already in progress on the same thread.
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            // Runs only after all the dependency calls above have returned.
            Initialization();
        }

        /// <summary>
        /// Module initialization
        /// </summary>
        public static void Initialization()
        {
        } // AuditReportGeneratorUnit.Initialization

    } // AuditReportGeneratorUnit
} // AuditReportGeneratorUnit

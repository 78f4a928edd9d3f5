/*
 * Loading this unit forces the type initializers of the units it depends on to run, in the listed
 * order, and then calls its own Initialization hook, which is empty. The class holds no state and
 * declares no other members, so its only effect is this start-up ordering.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using PrintTreeUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using CyveviaSystemTypes;
using PrintOwnReportUnit;
using ReTypes;
using AuditReportGeneratorUnit;
using AuditPrint;
using AuditPrint_FormToReport;

namespace AuditFormMdUnit.Units
{
    /// <summary>
    /// It declares no instance members, so only its static constructor has any effect.
    /// </summary>
    public sealed class AuditFormMdUnit
    {
        // unit AuditFormMdUnit;
        static AuditFormMdUnit()
        {
            // Asking the runtime to run this class's own initializer while that initializer is
            // already running on the same thread returns at once without re-entering it.
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            // PrintOwnReportUnit's and AuditPrint's initializers each run this unit's initializer
            // in turn. When such a cycle reaches a type whose initializer is already in progress
            // on the same thread, the runtime returns without waiting, so a unit reached that way
            // may not yet be fully initialized here.
            RuntimeHelpers.RunClassConstructor(typeof(PrintTreeUnit.Units.PrintTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LogNetUnit.Units.LogNetUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePrintTreeClassUnit.Units.RePrintTreeClassUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint_FormToReport.Units.AuditPrint_FormToReport).TypeHandle);
            // Runs only after every dependency call above has returned, so anything added to
            // Initialization comes after them.
            Initialization();
        }

        /// <summary>
        /// Module initialization
        /// </summary>
        public static void Initialization()
        {
        } // AuditFormMdUnit.Initialization

    } // AuditFormMdUnit
} // AuditFormMdUnit.Units

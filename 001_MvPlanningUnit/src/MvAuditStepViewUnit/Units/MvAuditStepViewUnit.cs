/*
 * Declares eight shared integer values for the class. Its static constructor drives a 62-step
 * chain of RunClassConstructor calls covering the runtime library, VCL control units and the
 * model, view, storage, navigation, printing and form units. Those initializers all run before
 * anything in this class is used. The chain includes AuditStepSelectionQueriesFormUnit and
 * ToggleActiveWhenFormUnit, whose own constructors force further units as they are reached.
 * Because each class constructor runs at most once, a unit that is already initialized costs
 * nothing. The order written here only decides when units not yet touched start. InitializeUnit is
 * an empty hook called at the very end.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvViewUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvEndlessControlUnit;
using RenmeNo;
using BaseAppStorageUnit;
using MvAuditStepModelsUnit;
using PostConnectionUnit;
using DataModelTypes;
using CYVEVIAModelUnit;
using AuditStrings;
using AuditMvViewUnit;
using NavigationViewInterface;
using AccountUnit;
using ReTypes;
using AuditStepSelectionQueriesFormUnit;
using AuditAppUnit;
using MvUtilsUnit;
using ColorStyleUnit;
using MvMemoEditFormUnit;
using CYVEVIAMessagesUnit;
using MvAuditStepUnit;
using ToggleActiveWhenFormUnit;
using AuditStorageUnit;
using CompDataUnit;
using CyveviaSystemTypes;
using AuditModelManagerUnit;
using AuditBasicUnit;
using AuditConstUnit;
using CYVEVIANavigationUnit;
using RePrintAuditStepUnit;
using SelectAuditStepPrintoutOptionsFormUnit;
using MvNavigationTreeUnit;
using UpdateAuditFormUnit;
using ScaleUtilsUnit;
using CountryAppSpecificBaseUnit;
using MainFormInterface;
using ReMultiUser;
using PelviZo;
using TorvaVio;
using AuditStorageUnitList;

namespace MvAuditStepViewUnit.Units
{
    public sealed partial class MvAuditStepViewUnit
    {
        /// <summary>
        /// These eight internal static ints are shared by every part of this partial class and
        /// readable anywhere in the assembly. The static constructor does not assign any of them,
        /// so each holds 0 until some code sets it.
        /// </summary>
        internal static int cRevMalVerticalMargin;
        internal static int cRevMalLeftMargin;
        internal static int cRevMalRightMargin;
        internal static int cAtgNrTabPos;
        internal static int cTextLeftMargin;
        internal static int cTextRightMargin;
        internal static int cBottomAtgMargin;
        internal static int cMarkRightMargin;

        /// <summary>
        /// The explicit static constructor keeps the type from being beforefieldinit. The first
        /// read of any of the eight fields, or a call to InitializeUnit, therefore runs the full
        /// chain below first.
        /// </summary>
        static MvAuditStepViewUnit()
        {
            // Returns at once: this type's own initializer is already running on the current
            // thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // Contnrs comes right after Dialogs, ahead of every project unit in the list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            // MvViewUnit, MvModelUnit and MvModelViewControlsUnit start before StdCtrls, CheckLst
            // and Grids. When they run, this list guarantees only the eleven units from System
            // through Contnrs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenmeNo.Units.RenmeNo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewInterface.Units.NavigationViewInterface).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUnit.Units.AccountUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            // If AuditStepSelectionQueriesFormUnit has not run yet, its constructor walks its own
            // list here. All its runtime and VCL entries and BaseAppStorageUnit were forced above
            // and return at once, so only AuditStepSelectionQueriesFrameUnit and HelpSystemUnit
            // can still be new at this point.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStepSelectionQueriesFormUnit.Units.AuditStepSelectionQueriesFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvMemoEditFormUnit.Units.MvMemoEditFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            // ComObj and Math are forced after CYVEVIAMessagesUnit, not with the other library
            // units near the top.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepUnit.Units.MvAuditStepUnit).TypeHandle);
            // ToggleActiveWhenFormUnit's constructor runs its own list here. HelpSystemUnit was
            // already reached through AuditStepSelectionQueriesFormUnit above. ComCtrls, which
            // this list never names, and AuditBasicUnit, which this list names only further down,
            // can therefore first start here.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ToggleActiveWhenFormUnit.Units.ToggleActiveWhenFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
            // Normally a no-op. ToggleActiveWhenFormUnit's constructor above already forces
            // AuditBasicUnit, so this call only starts it if that chain returned early through a
            // cycle back into a running initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIANavigationUnit.Units.CYVEVIANavigationUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePrintAuditStepUnit.Units.RePrintAuditStepUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectAuditStepPrintoutOptionsFormUnit.Units.SelectAuditStepPrintoutOptionsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateAuditFormUnit.Units.UpdateAuditFormUnit).TypeHandle);
            // Types is forced late, after UpdateAuditFormUnit, unless one of the earlier
            // initializers already reached it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MainFormInterface.Units.MainFormInterface).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
            // Last unit in the chain; InitializeUnit runs directly after it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// Empty. An outside call does nothing beyond triggering the static constructor on first
        /// use.
        /// </summary>
        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Holds one private static field of type TAuditStepFrame. It starts as null and is visible
        /// only inside this nested class.
        /// </summary>
        private static class UnitTypes
        {
            private static TAuditStepFrame TAuditStepFrame;
        }
    }
}

/*
 * Initializes the system, Classes, Contnrs, ValsaRen, ActnList, ImgList and SysUtils units before
 * running an empty initialization step. Its type section names TViewNavigator, TViewNavigatorList
 * and TViewNavigatorAction.
 */
using System;

namespace ViewNavigatorUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// >>> ViewNavigatorUnit
    /// </summary>
    public sealed class ViewNavigatorUnit
    {
        static ViewNavigatorUnit()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(ViewNavigatorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            // ValsaRen and this unit initialize each other. If this unit is touched first,
            // ValsaRen runs fully here while its nested call back into this constructor returns at
            // once. As a result, ValsaRen's modal stack exists before this unit's InitializeUnit
            // runs.
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        // Type section
        private class TypeSection
        {
            // Class TViewNavigator
            private TViewNavigator TViewNavigator;
            private TViewNavigatorList TViewNavigatorList;
            private TViewNavigatorAction TViewNavigatorAction;
        }
    }
}

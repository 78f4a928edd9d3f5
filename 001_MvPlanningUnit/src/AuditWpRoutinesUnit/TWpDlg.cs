/*
 * Static gateway to a word-processor dialog implementation that is registered through Init. Until
 * Init is called, both entry points are no-ops: ShowDlg does nothing and GetWpPagesAsEmf returns
 * null.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System;
using Array = System.Array;
using TList = System.Collections.Generic.List<string>;
using AuditAppUnit.Units;
using AuditStorageUnit;
using CyveviaSystemTypes;
using StructuredInfoUnit;
using WordProcessorModelUnit;
namespace AuditWpRoutinesUnit
{
    [Borland.Delphi.TUnitName ("AuditWpRoutinesUnit")]
    public partial class TWpDlg
    {
        // Fields
        internal static IWpDlg FInstance;
        static TWpDlg ()
        {
			RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
        }
        public static void Init (IWpDlg Instance)
        {
			// A later call replaces the earlier instance, and passing null disables both entry
			// points again.
			FInstance = Instance;
			return;
        }
        public static void ShowDlg (BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TWordProcessorModel WpModel)
        {
			if (FInstance != null)
				FInstance.ShowDlg(AppStorageUnit, WpModel);
			return;
        }
        public static TList GetWpPagesAsEmf (BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TWordProcessorModel WpModel)
        {
            TList result;
			result = null;
			if (FInstance != null)
			{
				// Blocks the calling thread for 500 ms before every page export, so each call
				// takes at least half a second.
				Borland.Vcl.Units.SysUtils.Sleep(500);
				result = FInstance.GetWpPagesAsEmf(AppStorageUnit, WpModel);
			}
			return result;
        }
    }
}

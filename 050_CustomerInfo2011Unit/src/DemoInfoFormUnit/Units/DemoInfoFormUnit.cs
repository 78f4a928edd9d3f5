/*
 * Initializes the demo-info form unit and the units it needs in a set order. The base system and
 * VCL units come first, application events included, then system types, the customer-info 2011
 * unit, license strings, help and the customer-info unit. An empty hook follows. Starting the 2011
 * unit pulls in its long list, including the case-limiter units, before the last three entries
 * run.
 */
using Borland.Vcl;
using Licensestrings.Units;
using HelpSystemUnit.Units;
using CustomerInfoUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using CustomerInfo2011Unit.Units;

namespace DemoInfoFormUnit.Units
{
	public sealed class DemoInfoFormUnit
	{

        private static class DemoInfoFormTypes
		{
			
			/// <summary>
			/// A private static field of the form type, reachable only from within this nested
			/// class.
			/// </summary>
			private static TDemoInfoForm TDemoInfoForm;
		}

        static DemoInfoFormUnit()
        {
            // This refers to the class being initialized, so the call returns at once instead of
            // recursing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DemoInfoFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            // This brings in the 2011 unit's own chain, with the registry, case-limiter, date and
            // settings units among them. When it returns, each of those is either initialized or,
            // if already in progress on this thread, left as it is.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit.Units.CustomerInfo2011Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Licensestrings.Units.Licensestrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            // The 2011 unit already requests the customer-info unit, so unless that chain is
            // itself still running, this call finds it done and does nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            be();
        }
        
        /// <summary>
        /// Empty; called after every unit above, and calling it from another type forces this whole
        /// initializer to have run.
        /// </summary>
        public static void be()
		{
		}
	}
}

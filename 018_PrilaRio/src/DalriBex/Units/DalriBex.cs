/*
 * Sets up the DalriBex unit. Its class constructor fills RegColListView with five column names,
 * then forces the class constructors of the System, VCL, VelvoZo, settings, PrilaRio, DorviLio and
 * XmlObject units to run in the listed order, and finally calls an empty Initialize. The runtime
 * runs each class constructor at most once, so a unit already initialized elsewhere is skipped
 * rather than set up again.
 */
namespace DalriBex.Units
{
    using Borland.Delphi;
    
    public sealed class DalriBex
    {
        /// <summary>
        /// Public static slot for a company search form; nothing in this class assigns it, so it
        /// stays null until other code sets it.
        /// </summary>
        public static TZalviNorCompanySearchForm ZalviNorCompanySearchForm;
        /// <summary>
        /// Five value names, one per list column, in the order OrgNo, Name, Address, ZipCode, City;
        /// code that indexes it by column position depends on that order.
        /// </summary>
        internal static readonly string[] RegColListView;
        static DalriBex()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DalriBex).TypeHandle);
            // The array is filled before the dependent units are forced to initialize, so any of
            // their class constructors that read it already see all five entries.
            RegColListView = new string[5] { "OrgNo", "Name", "Address", "ZipCode", "City" };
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VelvoZo.Units.VelvoZo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrilaRio.Units.PrilaRio).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DorviLio.Units.DorviLio).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlObject.Units.XmlObject).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}

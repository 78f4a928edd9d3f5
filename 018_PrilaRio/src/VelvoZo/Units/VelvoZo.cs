/*
 * Sets up the VelvoZo unit. It fills ZalviNorStatusText with eleven status messages and forces the
 * System, XmlObject, Classes and Controls units to initialize. It then registers the eight
 * ZalviNor XML classes with the XmlObject unit.
 */
namespace VelvoZo.Units
{
	using XmlObject;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
    
	public sealed class VelvoZo
	{
        
		/// <summary>
		/// Eleven entries from "OK" to "Unknown"; anything that turns a status into text by index
		/// depends on this order.
		/// </summary>
		public static readonly string[] ZalviNorStatusText;
		static VelvoZo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VelvoZo).TypeHandle);
			ZalviNorStatusText = new string[11] { "OK", "Invalid System", "Invalid Module", "Access Denied", "Use Exceeded", 
            "Internal Error", "Not Found", "Multiple Found", "Too Many Found", "Invalid Criteria", "Unknown" };
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlObject.Units.XmlObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			Initialize();
		}
        
        public static void Initialize()
		{
			// Registration comes last, after the XmlObject unit has been forced to initialize;
			// each entry is the singleton metaclass instance of one class.
			TXmlObject.MetaTXmlObject[] XmlClasses = new TXmlObject.MetaTXmlObject[8] { 
				 TZalviNorPersonXml.MetaTZalviNorPersonXml.Instance,  TZalviNorCompanyXml.MetaTZalviNorCompanyXml.Instance,  TZalviNorEmploeesXml.MetaTZalviNorEmploeesXml.Instance,  TZalviNorOwnerCompanyXml.MetaTZalviNorOwnerCompanyXml.Instance,  TZalviNorSubsidiaryCompanyXml.MetaTZalviNorSubsidiaryCompanyXml.Instance,  TZalviNorChairmanXml.MetaTZalviNorChairmanXml.Instance,  TZalviNorBoardMemberXml.MetaTZalviNorBoardMemberXml.Instance,  TZalviNorKeyPersonXml.MetaTZalviNorKeyPersonXml.Instance };
			XmlObject.Units.XmlObject.RegisterXmlClasses(XmlClasses);
		}
	}
}

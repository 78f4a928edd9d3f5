/*
 * Registers the tracking-event XML class with XmlObject when the unit initializes; unlike the
 * other units here, InitUnit does real work.
 */
using System.Runtime.CompilerServices;
using XmlObject;

namespace TrackingXml.Units
{
	public sealed class TrackingXml
	{
		static TrackingXml()
		{
			// Initialization code for package dependencies
			unchecked {
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(XmlObject.Units.XmlObject).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				// Registration of classes
				InitUnit();
			}
		}
		
		public static void InitUnit() {
			// XmlObject's unit constructor has already run by this point, because the static
			// constructor initializes it before calling InitUnit.
			TXmlObject.__na9547078b6e7f0aadd418a4a[] xmlClasses = 
			{
				TTrackingEventXml.MetaTrackingEventXml.fmTrackingEventXml
			};
			XmlObject.Units.XmlObject.RegisterXmlClasses(xmlClasses);
		}
	}
}

/*
 * Two nested classes, w and x, derived from an XML object base type, are tied to TTrackingEventXml
 * and TTrackingXml and create those objects for an optional owner. Each constructor records its
 * type's handle and sets FClassParent from the base type. Each static constructor stores one
 * instance, in bh or bi, and then runs the paired type's static constructor. The tracking manager
 * builds a TTrackingXml document and adds event objects to it.
 */
using System;
using Borland.Delphi.System;
using Borland.Delphi;
using System.Runtime.InteropServices.Expando;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using XmlObject;
namespace TrackingXml
{
	[TUnitName("TrackingXml")]
	public partial class TTrackingEventXml : TXmlObject {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class w : XmlObject.TXmlObject.__na9547078b6e7f0aadd418a4a {
			public w() {
				FInstanceTypeHandle = typeof(TTrackingEventXml).TypeHandle;
				FClassParent = XmlObject.TXmlObject.__na9547078b6e7f0aadd418a4a.__nb235c1e93c71e7796b98d39c;
			}
			static w() {
				bh = new TTrackingEventXml.w();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TTrackingEventXml ).TypeHandle );
			}
			/// <summary>
			/// The owner defaults to null, so an event object can be created on its own or under a
			/// parent document.
			/// </summary>
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner) {
				return new TTrackingEventXml(AOwner);
			}
		}
	}
	[TUnitName("TrackingXml")]
	public partial class TTrackingXml : TXmlObject {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class x : XmlObject.TXmlObject.__na9547078b6e7f0aadd418a4a {
			public x() {
				FInstanceTypeHandle = typeof(TTrackingXml).TypeHandle;
				FClassParent = XmlObject.TXmlObject.__na9547078b6e7f0aadd418a4a.__nb235c1e93c71e7796b98d39c;
			}
			static x() {
				bi = new TTrackingXml.x();
				// Unlike the other static constructors, this one names the global namespace,
				// because inside the TrackingXml namespace a bare System resolves to the
				// TTrackingXml property of that name.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TTrackingXml ).TypeHandle );
			}
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner) {
				return new TTrackingXml(AOwner);
			}
		}
	}
}

using Borland.Vcl;
using System.Runtime.InteropServices;
namespace MainAccountListXml {
#if ROW_UNIT_REPEAT // repeat: the fuller TXMLMainAccountListType is built from another file
	public class TXMLMainAccountListType : TXMLNode, IXMLMainAccountListType {
		/// <summary>
		/// Constructor used when wrapping an existing DOM node inside a parent node and owner
		/// document.
		/// </summary>
		public TXMLMainAccountListType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) {
		}
		/// <summary>
		/// Constructor that builds the node on a host node; the add style falls back to its default
		/// value.
		/// </summary>
		public TXMLMainAccountListType(TXMLNode HostNode, [In] TXMLNode.TAddStyle @as = default(TXMLNode.TAddStyle)) : base(HostNode, @as) {
		}
	} /* TXMLMainAccountListType */
#endif

#if ROW_UNIT_REPEAT // repeat: the fuller TXMLAccountsType is built from another file
	/// <summary>
	/// Node collection for the accounts list; each item sits under the same parent node.
	/// </summary>
	public class TXMLAccountsType : TXMLNodeCollection, IXMLAccountsType {
		public TXMLAccountsType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) {
		}
		public TXMLAccountsType(TXMLNode HostNode, [In] TXMLNode.TAddStyle @as = default(TXMLNode.TAddStyle)) : base(HostNode, @as) {
		}
	} /* TXMLAccountsType */
#endif

	/// <summary>
	/// Single account node; the two constructors mirror those of the list and collection types.
	/// </summary>
	public partial class TXMLAccountType : TXMLNode, IXMLAccountType {
		public TXMLAccountType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) {
		}
		public TXMLAccountType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a @as = default(TXMLNode.__n067d0dea821bcc8cf9e4e63a)) : base(HostNode, @as) {
		}
	} /* TXMLAccountType */

} /* MainAccountListXml */

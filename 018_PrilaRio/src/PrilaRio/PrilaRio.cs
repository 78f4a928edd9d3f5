/*
 * Nested classes here pair one object each with TAkRegManager, TCacheItem, IAkRegExService and
 * EAkRegException, and turn calls to __n44d8890f883820620ec58307 into constructor calls on the
 * paired type. Each constructor records the paired type's handle. Each static constructor stores
 * one instance in a field (bc through bf) and then runs the paired type's static constructor
 * through RunClassConstructor. For the manager, r also holds the path to the shared instance: Init
 * fills TAkRegManager.FInstance and GetInstance reads it back.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.DbClient;
using System.Net.Sockets;
using Borland.Vcl.StdCtrls;
using System.Web.Services.Protocols;
using Borland.Vcl.Graphics;
using Borland.Vcl.SysUtils;
using webservices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using VelvoZo;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Delphi.SysUtils;
using CYVEVIASettingsUnit;
using System.Runtime.InteropServices.Expando;
namespace PrilaRio
{
	[TUnitName("PrilaRio")]
	public abstract partial class TAkRegManager : System.IDisposable {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class r : Borland.Delphi.__na21253d601aa31a4612b438b {
			public r() {
				FInstanceTypeHandle = typeof(TAkRegManager).TypeHandle;
			}
			static r() {
				// The instance is stored first, and RunClassConstructor then makes sure
				// TAkRegManager's static constructor has run; if it has already run, the call does
				// nothing more.
				bc = new TAkRegManager.r();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TAkRegManager ).TypeHandle );
			}
			/// <summary>
			/// TAkRegManager is abstract and cannot be constructed directly, so this creation path
			/// returns null instead of an object.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307() {
				return null;
			}
			/// <summary>
			/// Creates the shared manager through this class reference and stores it in FInstance.
			/// </summary>
			public virtual void Init() {
				TAkRegManager.FInstance = (TAkRegManager)Create();
			}
			/// <summary>
			/// Only reads FInstance, so it holds a manager only after Init has run, and each Init
			/// call overwrites the previous reference.
			/// </summary>
			public virtual TAkRegManager GetInstance() {
				return TAkRegManager.FInstance;
			}
		}
	}
	partial class TCacheItem : System.IDisposable {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class s : Borland.Delphi.__na21253d601aa31a4612b438b {
			public s() {
				FInstanceTypeHandle = typeof(TCacheItem).TypeHandle;
			}
			static s() {
				bd = new TCacheItem.s();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TCacheItem ).TypeHandle );
			}
			/// <summary>
			/// The overloads mirror TCacheItem's constructors: with a TVelvoZo, with a TVelvoZo
			/// plus an array of company details, or with no arguments.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307(TVelvoZo AVelvoZo) {
				return new TCacheItem(AVelvoZo);
			}
			public virtual Object __n44d8890f883820620ec58307(TVelvoZo AVelvoZo, webservices.TAkRegCompanyDetail[] ACompanyDetails) {
				return new TCacheItem(AVelvoZo, ACompanyDetails);
			}
			public virtual Object __n44d8890f883820620ec58307() {
				return new TCacheItem();
			}
		}
	}
	partial class IAkRegExService : webservices.IAkRegservice {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class t : webservices.IAkRegservice.o {
			public t() {
				FInstanceTypeHandle = typeof(IAkRegExService).TypeHandle;
				// Unlike r and s, t also sets FClassParent, taking it from the az field of the
				// IAkRegservice nested class o that t derives from.
				FClassParent = webservices.IAkRegservice.o.az;
			}
			static t() {
				be = new IAkRegExService.t();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( IAkRegExService ).TypeHandle );
			}
			public virtual Object __n44d8890f883820620ec58307() {
				return new IAkRegExService();
			}
		}
	}
	[TUnitName("PrilaRio")]
	public partial class EAkRegException : System.Exception {
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class u : Borland.Delphi.__na21253d601aa31a4612b438b {
			public u() {
				FInstanceTypeHandle = typeof(EAkRegException).TypeHandle;
			}
			static u() {
				bf = new EAkRegException.u();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( EAkRegException ).TypeHandle );
			}
			/// <summary>
			/// The three overloads follow the usual exception constructor shapes: no arguments, a
			/// message, and a message with an inner exception.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307() {
				return new EAkRegException();
			}
			public virtual Object __n44d8890f883820620ec58307(string message) {
				return new EAkRegException(message);
			}
			public virtual Object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
				return new EAkRegException(message, innerException);
			}
		}
	}
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace webservices
{
	#region Classes
	
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("wsdl", "2.0.50727.42")]
	[Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
	public partial class GetCompanyDetailsByOrgNoCompletedEventArgs : AsyncCompletedEventArgs
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaGetCompanyDetailsByOrgNoCompletedEventArgs : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public MetaGetCompanyDetailsByOrgNoCompletedEventArgs()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(GetCompanyDetailsByOrgNoCompletedEventArgs).TypeHandle;
				}
			}
			
			static MetaGetCompanyDetailsByOrgNoCompletedEventArgs()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmGetCompanyDetailsByOrgNoCompletedEventArgs = new GetCompanyDetailsByOrgNoCompletedEventArgs.MetaGetCompanyDetailsByOrgNoCompletedEventArgs();
					RuntimeHelpers.RunClassConstructor(typeof(GetCompanyDetailsByOrgNoCompletedEventArgs).TypeHandle);
				}
			}
			
			internal virtual Object __n44d8890f883820620ec58307(Object[] results, Exception exception, Boolean cancelled, Object userState)
			{
				unchecked {
					return new GetCompanyDetailsByOrgNoCompletedEventArgs(results, exception, cancelled, userState);
				}
			}
		}
	}
	
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("wsdl", "2.0.50727.42")]
	[Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
	public partial class QueryCompanyCompletedEventArgs : AsyncCompletedEventArgs
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaQueryCompanyCompletedEventArgs : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public MetaQueryCompanyCompletedEventArgs()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(QueryCompanyCompletedEventArgs).TypeHandle;
				}
			}
			
			static MetaQueryCompanyCompletedEventArgs()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmQueryCompanyCompletedEventArgs = new QueryCompanyCompletedEventArgs.MetaQueryCompanyCompletedEventArgs();
					RuntimeHelpers.RunClassConstructor(typeof(QueryCompanyCompletedEventArgs).TypeHandle);
				}
			}
			
			internal virtual Object __n44d8890f883820620ec58307(Object[] results, Exception exception, Boolean cancelled, Object userState)
			{
				unchecked {
					return new QueryCompanyCompletedEventArgs(results, exception, cancelled, userState);
				}
			}
		}
	}
	
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("wsdl", "2.0.50727.42")]
	[Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
	[WebServiceBinding(Name="IAkRegbinding", Namespace="http://tempuri.org/")]
	public partial class IAkRegservice : SoapHttpClientProtocol
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaIAkRegservice : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public MetaIAkRegservice()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(IAkRegservice).TypeHandle;
				}
			}
			
			static MetaIAkRegservice()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmIAkRegservice = new IAkRegservice.MetaIAkRegservice();
					RuntimeHelpers.RunClassConstructor(typeof(IAkRegservice).TypeHandle);
				}
			}
			
			public virtual Object __n44d8890f883820620ec58307()
			{
				unchecked {
					return new IAkRegservice();
				}
			}
		}
	}
	#endregion
}

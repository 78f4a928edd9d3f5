using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Borland.Delphi;

namespace webservices
{
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[WebServiceBinding(Name = "IAkRegbinding", Namespace = "http://tempuri.org/")]
	[TUnitNameAttribute("webservices.IAkRegservice")]
	[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
	public partial class IAkRegservice : SoapHttpClientProtocol
	{
		private System.Threading.SendOrPostCallback GetCompanyDetailsByOrgNoOperationCompleted;

		private System.Threading.SendOrPostCallback QueryCompanyOperationCompleted;

		public GetCompanyDetailsByOrgNoCompletedEventHandler GetCompanyDetailsByOrgNoCompleted;

		public QueryCompanyCompletedEventHandler QueryCompanyCompleted;

		public IAkRegservice()
		{
			this.Url = "http://webservices.companyregistry.example/AkReg/AkRegService.dll/soap/IAkReg";
		}
		
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:AkRegIntf-IAkReg#GetCompanyDetailsByOrgNo", RequestNamespace = "urn:AkRegIntf-IAkReg", ResponseNamespace = "urn:AkRegIntf-IAkReg")]
		[return: System.Xml.Serialization.SoapElementAttribute("return")]
		public string GetCompanyDetailsByOrgNo(string ASystemId, string AModuleId, string ACustomerNo, string AOrgNo, TAkRegCompanyDetail[] ADetails)
		{
			string result;
			object[] results = Invoke("GetCompanyDetailsByOrgNo", new object[] {
				ASystemId,
				AModuleId,
				ACustomerNo,
				AOrgNo,
				ADetails});
			result = results[0] as string;
			return result;
		}
		
		public System.IAsyncResult BeginGetCompanyDetailsByOrgNo(string ASystemId, string AModuleId, string ACustomerNo, string AOrgNo, TAkRegCompanyDetail[] ADetails, System.AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("GetCompanyDetailsByOrgNo", new object[] {
				ASystemId,
				AModuleId,
				ACustomerNo,
				AOrgNo,
				ADetails}, callback, asyncState);
		}
		
		public string EndGetCompanyDetailsByOrgNo(System.IAsyncResult asyncResult)
		{
			string result;
			object[] results = EndInvoke(asyncResult);
			result = results[0] as string;
			return result;
		}
		
		public void GetCompanyDetailsByOrgNoAsync(string ASystemId, string AModuleId, string ACustomerNo, string AOrgNo, TAkRegCompanyDetail[] ADetails)
		{
			GetCompanyDetailsByOrgNoAsync(ASystemId, AModuleId, ACustomerNo, AOrgNo, ADetails, null);
		}
		
		public void GetCompanyDetailsByOrgNoAsync(string ASystemId, string AModuleId, string ACustomerNo, string AOrgNo, TAkRegCompanyDetail[] ADetails, object userState)
		{
			if (this.GetCompanyDetailsByOrgNoOperationCompleted == null) {
				this.GetCompanyDetailsByOrgNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompanyDetailsByOrgNoOperationCompleted);
			}
			InvokeAsync("GetCompanyDetailsByOrgNo", new object[] {
				ASystemId,
				AModuleId,
				ACustomerNo,
				AOrgNo,
				ADetails}, this.GetCompanyDetailsByOrgNoOperationCompleted, userState);
		}
		
		private void OnGetCompanyDetailsByOrgNoOperationCompleted(object arg)
		{
			if ((this.GetCompanyDetailsByOrgNoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
				this.GetCompanyDetailsByOrgNoCompleted(this, new GetCompanyDetailsByOrgNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:AkRegIntf-IAkReg#QueryCompany", RequestNamespace = "urn:AkRegIntf-IAkReg", ResponseNamespace = "urn:AkRegIntf-IAkReg")]
		[return: System.Xml.Serialization.SoapElementAttribute("return")]
		public string QueryCompany(string ASystemId, string AModuleId, string ACustomerNo, string AName, string AAddress, string AZipCode, string ACity)
		{
			string result;
			object[] results = Invoke("QueryCompany", new object[] {
				ASystemId,
				AModuleId,
				ACustomerNo,
				AName,
				AAddress,
				AZipCode,
				ACity});
			result = results[0] as string;
			return result;
		}
		
		public System.IAsyncResult BeginQueryCompany(string ASystemId, string AModuleId, string ACustomerNo, string AName, string AAddress, string AZipCode, string ACity, System.AsyncCallback callback, object asyncState)
		{
			return BeginInvoke("QueryCompany", new object[] {
				ASystemId,
				AModuleId,
				ACustomerNo,
				AName,
				AAddress,
				AZipCode,
				ACity}, callback, asyncState);
		}
		
		public string EndQueryCompany(System.IAsyncResult asyncResult)
		{
			string result;
			object[] results = EndInvoke(asyncResult);
			result = results[0] as string;
			return result;
		}
		
		public void QueryCompanyAsync(string ASystemId, string AModuleId, string ACustomerNo, string AName, string AAddress, string AZipCode, string ACity)
		{
			QueryCompanyAsync(ASystemId, AModuleId, ACustomerNo, AName, AAddress, AZipCode, ACity, null);
		}
		
		public void QueryCompanyAsync(string ASystemId, string AModuleId, string ACustomerNo, string AName, string AAddress, string AZipCode, string ACity, object userState)
		{
			if (this.QueryCompanyOperationCompleted == null) {
				this.QueryCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryCompanyOperationCompleted);
			}
			InvokeAsync("QueryCompany", new object[] {
				ASystemId,
				AModuleId,
				ACustomerNo,
				AName,
				AAddress,
				AZipCode,
				ACity}, this.QueryCompanyOperationCompleted, userState);
		}
		
		private void OnQueryCompanyOperationCompleted(object arg)
		{
			if ((this.QueryCompanyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
				this.QueryCompanyCompleted(this, new QueryCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		/// <summary>
		///  Cancels a particular asynchronous invocation.
		/// </summary>
		public new void CancelAsync(object userState)
		{
			base.CancelAsync(userState);
		}
	}
}

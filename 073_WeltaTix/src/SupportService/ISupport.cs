namespace WeltaTix.SupportService {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SupportService.ISupport")]
    public interface ISupport {
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#Upload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        WeltaTix.SupportService.UploadResponse Upload(WeltaTix.SupportService.UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#Upload", ReplyAction="*")]
        System.Threading.Tasks.Task<WeltaTix.SupportService.UploadResponse> UploadAsync(WeltaTix.SupportService.UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#UploadStandaloneFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        WeltaTix.SupportService.UploadStandaloneFileResponse UploadStandaloneFile(WeltaTix.SupportService.UploadStandaloneFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#UploadStandaloneFile", ReplyAction="*")]
        System.Threading.Tasks.Task<WeltaTix.SupportService.UploadStandaloneFileResponse> UploadStandaloneFileAsync(WeltaTix.SupportService.UploadStandaloneFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#Send", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        WeltaTix.SupportService.SendResponse Send(WeltaTix.SupportService.SendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#Send", ReplyAction="*")]
        System.Threading.Tasks.Task<WeltaTix.SupportService.SendResponse> SendAsync(WeltaTix.SupportService.SendRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#UploadWithReceipt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        WeltaTix.SupportService.UploadWithReceiptResponse UploadWithReceipt(WeltaTix.SupportService.UploadWithReceiptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:SupportIntf-ISupport#UploadWithReceipt", ReplyAction="*")]
        System.Threading.Tasks.Task<WeltaTix.SupportService.UploadWithReceiptResponse> UploadWithReceiptAsync(WeltaTix.SupportService.UploadWithReceiptRequest request);
    }
}

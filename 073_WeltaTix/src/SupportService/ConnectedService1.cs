namespace WeltaTix.SupportService {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Upload", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class UploadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string ASystem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string ACustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string ARecipient;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string AComment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] AZipContent;
        
        public UploadRequest() {
        }
        
        public UploadRequest(string ASystem, string ACustomer, string ARecipient, string AComment, byte[] AZipContent) {
            this.ASystem = ASystem;
            this.ACustomer = ACustomer;
            this.ARecipient = ARecipient;
            this.AComment = AComment;
            this.AZipContent = AZipContent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class UploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int @return;
        
        public UploadResponse() {
        }
        
        public UploadResponse(int @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadStandaloneFile", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class UploadStandaloneFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string ASystem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string ACustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string ARecipient;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string AComment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string AFileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] AContent;
        
        public UploadStandaloneFileRequest() {
        }
        
        public UploadStandaloneFileRequest(string ASystem, string ACustomer, string ARecipient, string AComment, string AFileName, byte[] AContent) {
            this.ASystem = ASystem;
            this.ACustomer = ACustomer;
            this.ARecipient = ARecipient;
            this.AComment = AComment;
            this.AFileName = AFileName;
            this.AContent = AContent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadStandaloneFileResponse", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class UploadStandaloneFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int @return;
        
        public UploadStandaloneFileResponse() {
        }
        
        public UploadStandaloneFileResponse(int @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Send", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class SendRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string ASystem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string ACustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string ARecipient;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string AContent;
        
        public SendRequest() {
        }
        
        public SendRequest(string ASystem, string ACustomer, string ARecipient, string AContent) {
            this.ASystem = ASystem;
            this.ACustomer = ACustomer;
            this.ARecipient = ARecipient;
            this.AContent = AContent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendResponse", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class SendResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int @return;
        
        public SendResponse() {
        }
        
        public SendResponse(int @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadWithReceipt", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class UploadWithReceiptRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string CustomerNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string SenderEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string SenderName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string ReceiverEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string ReceiverName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string Subject;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string Body;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string ReceiptBody;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] ZipContent;
        
        public UploadWithReceiptRequest() {
        }
        
        public UploadWithReceiptRequest(string CustomerNumber, string SenderEmail, string SenderName, string ReceiverEmail, string ReceiverName, string Subject, string Body, string ReceiptBody, byte[] ZipContent) {
            this.CustomerNumber = CustomerNumber;
            this.SenderEmail = SenderEmail;
            this.SenderName = SenderName;
            this.ReceiverEmail = ReceiverEmail;
            this.ReceiverName = ReceiverName;
            this.Subject = Subject;
            this.Body = Body;
            this.ReceiptBody = ReceiptBody;
            this.ZipContent = ZipContent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadWithReceiptResponse", WrapperNamespace="urn:SupportIntf-ISupport", IsWrapped=true)]
    public class UploadWithReceiptResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int @return;
        
        public UploadWithReceiptResponse() {
        }
        
        public UploadWithReceiptResponse(int @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SupportClient : System.ServiceModel.ClientBase<WeltaTix.SupportService.ISupport>, WeltaTix.SupportService.ISupport {
        
        public SupportClient() {
        }
        
        public SupportClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SupportClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SupportClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SupportClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WeltaTix.SupportService.UploadResponse WeltaTix.SupportService.ISupport.Upload(WeltaTix.SupportService.UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public int Upload(string ASystem, string ACustomer, string ARecipient, string AComment, byte[] AZipContent) {
            WeltaTix.SupportService.UploadRequest inValue = new WeltaTix.SupportService.UploadRequest();
            inValue.ASystem = ASystem;
            inValue.ACustomer = ACustomer;
            inValue.ARecipient = ARecipient;
            inValue.AComment = AComment;
            inValue.AZipContent = AZipContent;
            WeltaTix.SupportService.UploadResponse retVal = ((WeltaTix.SupportService.ISupport)(this)).Upload(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WeltaTix.SupportService.UploadResponse> WeltaTix.SupportService.ISupport.UploadAsync(WeltaTix.SupportService.UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<WeltaTix.SupportService.UploadResponse> UploadAsync(string ASystem, string ACustomer, string ARecipient, string AComment, byte[] AZipContent) {
            WeltaTix.SupportService.UploadRequest inValue = new WeltaTix.SupportService.UploadRequest();
            inValue.ASystem = ASystem;
            inValue.ACustomer = ACustomer;
            inValue.ARecipient = ARecipient;
            inValue.AComment = AComment;
            inValue.AZipContent = AZipContent;
            return ((WeltaTix.SupportService.ISupport)(this)).UploadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WeltaTix.SupportService.UploadStandaloneFileResponse WeltaTix.SupportService.ISupport.UploadStandaloneFile(WeltaTix.SupportService.UploadStandaloneFileRequest request) {
            return base.Channel.UploadStandaloneFile(request);
        }
        
        public int UploadStandaloneFile(string ASystem, string ACustomer, string ARecipient, string AComment, string AFileName, byte[] AContent) {
            WeltaTix.SupportService.UploadStandaloneFileRequest inValue = new WeltaTix.SupportService.UploadStandaloneFileRequest();
            inValue.ASystem = ASystem;
            inValue.ACustomer = ACustomer;
            inValue.ARecipient = ARecipient;
            inValue.AComment = AComment;
            inValue.AFileName = AFileName;
            inValue.AContent = AContent;
            WeltaTix.SupportService.UploadStandaloneFileResponse retVal = ((WeltaTix.SupportService.ISupport)(this)).UploadStandaloneFile(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WeltaTix.SupportService.UploadStandaloneFileResponse> WeltaTix.SupportService.ISupport.UploadStandaloneFileAsync(WeltaTix.SupportService.UploadStandaloneFileRequest request) {
            return base.Channel.UploadStandaloneFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<WeltaTix.SupportService.UploadStandaloneFileResponse> UploadStandaloneFileAsync(string ASystem, string ACustomer, string ARecipient, string AComment, string AFileName, byte[] AContent) {
            WeltaTix.SupportService.UploadStandaloneFileRequest inValue = new WeltaTix.SupportService.UploadStandaloneFileRequest();
            inValue.ASystem = ASystem;
            inValue.ACustomer = ACustomer;
            inValue.ARecipient = ARecipient;
            inValue.AComment = AComment;
            inValue.AFileName = AFileName;
            inValue.AContent = AContent;
            return ((WeltaTix.SupportService.ISupport)(this)).UploadStandaloneFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WeltaTix.SupportService.SendResponse WeltaTix.SupportService.ISupport.Send(WeltaTix.SupportService.SendRequest request) {
            return base.Channel.Send(request);
        }
        
        public int Send(string ASystem, string ACustomer, string ARecipient, string AContent) {
            WeltaTix.SupportService.SendRequest inValue = new WeltaTix.SupportService.SendRequest();
            inValue.ASystem = ASystem;
            inValue.ACustomer = ACustomer;
            inValue.ARecipient = ARecipient;
            inValue.AContent = AContent;
            WeltaTix.SupportService.SendResponse retVal = ((WeltaTix.SupportService.ISupport)(this)).Send(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WeltaTix.SupportService.SendResponse> WeltaTix.SupportService.ISupport.SendAsync(WeltaTix.SupportService.SendRequest request) {
            return base.Channel.SendAsync(request);
        }
        
        public System.Threading.Tasks.Task<WeltaTix.SupportService.SendResponse> SendAsync(string ASystem, string ACustomer, string ARecipient, string AContent) {
            WeltaTix.SupportService.SendRequest inValue = new WeltaTix.SupportService.SendRequest();
            inValue.ASystem = ASystem;
            inValue.ACustomer = ACustomer;
            inValue.ARecipient = ARecipient;
            inValue.AContent = AContent;
            return ((WeltaTix.SupportService.ISupport)(this)).SendAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WeltaTix.SupportService.UploadWithReceiptResponse WeltaTix.SupportService.ISupport.UploadWithReceipt(WeltaTix.SupportService.UploadWithReceiptRequest request) {
            return base.Channel.UploadWithReceipt(request);
        }
        
        public int UploadWithReceipt(string CustomerNumber, string SenderEmail, string SenderName, string ReceiverEmail, string ReceiverName, string Subject, string Body, string ReceiptBody, byte[] ZipContent) {
            WeltaTix.SupportService.UploadWithReceiptRequest inValue = new WeltaTix.SupportService.UploadWithReceiptRequest();
            inValue.CustomerNumber = CustomerNumber;
            inValue.SenderEmail = SenderEmail;
            inValue.SenderName = SenderName;
            inValue.ReceiverEmail = ReceiverEmail;
            inValue.ReceiverName = ReceiverName;
            inValue.Subject = Subject;
            inValue.Body = Body;
            inValue.ReceiptBody = ReceiptBody;
            inValue.ZipContent = ZipContent;
            WeltaTix.SupportService.UploadWithReceiptResponse retVal = ((WeltaTix.SupportService.ISupport)(this)).UploadWithReceipt(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WeltaTix.SupportService.UploadWithReceiptResponse> WeltaTix.SupportService.ISupport.UploadWithReceiptAsync(WeltaTix.SupportService.UploadWithReceiptRequest request) {
            return base.Channel.UploadWithReceiptAsync(request);
        }
        
        public System.Threading.Tasks.Task<WeltaTix.SupportService.UploadWithReceiptResponse> UploadWithReceiptAsync(string CustomerNumber, string SenderEmail, string SenderName, string ReceiverEmail, string ReceiverName, string Subject, string Body, string ReceiptBody, byte[] ZipContent) {
            WeltaTix.SupportService.UploadWithReceiptRequest inValue = new WeltaTix.SupportService.UploadWithReceiptRequest();
            inValue.CustomerNumber = CustomerNumber;
            inValue.SenderEmail = SenderEmail;
            inValue.SenderName = SenderName;
            inValue.ReceiverEmail = ReceiverEmail;
            inValue.ReceiverName = ReceiverName;
            inValue.Subject = Subject;
            inValue.Body = Body;
            inValue.ReceiptBody = ReceiptBody;
            inValue.ZipContent = ZipContent;
            return ((WeltaTix.SupportService.ISupport)(this)).UploadWithReceiptAsync(inValue);
        }
    }
}

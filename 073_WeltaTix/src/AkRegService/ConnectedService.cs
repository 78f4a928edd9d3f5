namespace WeltaTix.AkRegService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStartPageCalendarResponse", WrapperNamespace="urn:AkRegIntf-IAkReg", IsWrapped=true)]
    public class GetStartPageCalendarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public GetStartPageCalendarResponse() {
        }
        
        public GetStartPageCalendarResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AkRegClient : System.ServiceModel.ClientBase<WeltaTix.AkRegService.IAkReg>, WeltaTix.AkRegService.IAkReg {
        
        public AkRegClient() {
        }
        
        public AkRegClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AkRegClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AkRegClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AkRegClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WeltaTix.AkRegService.GetStartPageInformationResponse WeltaTix.AkRegService.IAkReg.GetStartPageInformation(WeltaTix.AkRegService.GetStartPageInformationRequest request) {
            return base.Channel.GetStartPageInformation(request);
        }
        
        public string GetStartPageInformation(string ALanguage, string ASystemId, float AVersion) {
            WeltaTix.AkRegService.GetStartPageInformationRequest inValue = new WeltaTix.AkRegService.GetStartPageInformationRequest();
            inValue.ALanguage = ALanguage;
            inValue.ASystemId = ASystemId;
            inValue.AVersion = AVersion;
            WeltaTix.AkRegService.GetStartPageInformationResponse retVal = ((WeltaTix.AkRegService.IAkReg)(this)).GetStartPageInformation(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WeltaTix.AkRegService.GetStartPageCalendarResponse WeltaTix.AkRegService.IAkReg.GetStartPageCalendar(WeltaTix.AkRegService.GetStartPageCalendarRequest request) {
            return base.Channel.GetStartPageCalendar(request);
        }
        
        public string GetStartPageCalendar(string ALanguage, string ASystemId) {
            WeltaTix.AkRegService.GetStartPageCalendarRequest inValue = new WeltaTix.AkRegService.GetStartPageCalendarRequest();
            inValue.ALanguage = ALanguage;
            inValue.ASystemId = ASystemId;
            WeltaTix.AkRegService.GetStartPageCalendarResponse retVal = ((WeltaTix.AkRegService.IAkReg)(this)).GetStartPageCalendar(inValue);
            return retVal.@return;
        }
    }
}

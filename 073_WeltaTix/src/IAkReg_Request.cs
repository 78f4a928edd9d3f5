using System.Diagnostics;
using System.ServiceModel;

namespace WeltaTix
{
    namespace AkRegService
    {
        [DebuggerStepThrough()]
        [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [MessageContract(WrapperName = "GetStartPageInformation", WrapperNamespace = "urn:AkRegIntf-IAkReg", IsWrapped = true)]
        public class GetStartPageInformationRequest
        {
            [MessageBodyMember(Namespace = "", Order = 0)]
            public string ALanguage;

            [MessageBodyMember(Namespace = "", Order = 1)]
            public string ASystemId;

            [MessageBodyMember(Namespace = "", Order = 2)]
            public float AVersion;

            public GetStartPageInformationRequest() { }

            public GetStartPageInformationRequest(string ALanguage, string ASystemId, float AVersion)
            {
                this.ALanguage = ALanguage;
                this.ASystemId = ASystemId;
                this.AVersion = AVersion;

            }

        }

        [DebuggerStepThrough()]
        [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [MessageContract(WrapperName = "GetStartPageInformationResponse", WrapperNamespace = "urn:AkRegIntf-IAkReg", IsWrapped = true)]
        public class GetStartPageInformationResponse
        {
            [MessageBodyMember(Namespace = "", Order = 0)]
            public string @return;

            public GetStartPageInformationResponse() { }

            public GetStartPageInformationResponse(string @return)
            {
                this.@return = @return;
            }
        }

        [DebuggerStepThrough()]
        [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [MessageContract(WrapperName = "GetStartPageCalendar", WrapperNamespace = "urn:AkRegIntf-IAkReg", IsWrapped = true)]
        public class GetStartPageCalendarRequest
        {
            [MessageBodyMember(Namespace = "", Order = 0)]
            public string ALanguage;

            [MessageBodyMember(Namespace = "", Order = 1)]
            public string ASystemId;

            public GetStartPageCalendarRequest() { }

            public GetStartPageCalendarRequest(string ALanguage, string ASystemId)
            {
                this.ALanguage = ALanguage;
                this.ASystemId = ASystemId;

            }

        }

    }
}

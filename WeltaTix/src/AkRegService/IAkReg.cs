// 073's register-service contract (the client AkRegClient and the messages are in 073's AkRegService files).
namespace WeltaTix.AkRegService
{
    using System.ServiceModel;

    [ServiceContract(Namespace = "urn:AkRegIntf-IAkReg", ConfigurationName = "AkRegService.IAkReg")]
    public interface IAkReg
    {
        [OperationContract(Action = "urn:AkRegIntf-IAkReg#GetStartPageInformation", ReplyAction = "*")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        GetStartPageInformationResponse GetStartPageInformation(GetStartPageInformationRequest request);

        [OperationContract(Action = "urn:AkRegIntf-IAkReg#GetStartPageCalendar", ReplyAction = "*")]
        [XmlSerializerFormat(Style = OperationFormatStyle.Rpc, SupportFaults = true, Use = OperationFormatUse.Encoded)]
        GetStartPageCalendarResponse GetStartPageCalendar(GetStartPageCalendarRequest request);
    }
}

// Stand-in for the interop assembly of the Application Connection Server (AppConnectionServerNetToComAPI, a COM
// server that links the sibling Cyvevia programs; not in the repository, and there is no COM under Mono). Only the
// interfaces the callers name: no server is reached, nothing is answered.
namespace AppConnectionServerNetToComAPI
{
  public interface IApplicationCommandParameters
  {
    string DirectiveStr { get; set; }
    string ClientGuid { get; set; }
    string FiscalYear { get; set; }
    string OperationPeriod { get; set; }
    string FilePath { get; set; }
    string NewFileFolderPath { get; set; }
    int OperationTypeId { get; set; }
    string AdminSignature { get; set; }
    string AdminPassword { get; set; }
    int ServiceId { get; set; }
    int StageId { get; set; }
    string SessionId { get; set; }
    int ProcessStatus { get; set; }
  }
  public interface ApplicationCommandParameters : IApplicationCommandParameters { }

  public interface IApplicationConnection
  {
    string ServerVersion_2 { get; }
    void UnregisterApplicationOneInstance(string ApplicationId, string ApplicationVersion, int ProcessId);
    void ExecuteCommand(string ApplicationId, string ApplicationVersion, int ProcessId, int ProcessStatus, string CommandStr, ApplicationCommandParameters Parameters);
  }
  public interface ApplicationConnection : IApplicationConnection { }

  /// <summary>The callbacks the server makes into a registered program.</summary>
  public interface IApplicationConnectionEvents
  {
    void OnGetMyProcessId(out int ProcessId);
    void OnIsApplicationRunning(string ApplicationId, string Version, ref bool IsRunning);
    void OnIsOkToExecuteCommand(string ApplicationId, string Version, ref bool IsOk);
    void OnIsOkToExecuteCommand_2(string ApplicationId, string ApplicationVersion, ref int ProcessId, string CommandStr, ApplicationCommandParameters Parameters, ref int ProcessStatus, out int CommandStatus, out bool IsOk);
    void OnExecuteCommand(string ApplicationId, string ApplicationVersion, string CommandStr, ApplicationCommandParameters Parameters, ref bool IsHandled);
    void OnStopApplication();
  }
}

// Stand-in for the interop assembly of the Application Connection Server (AppConnectionServerNetToComAPI, a COM
// server that links the sibling Cyvevia programs; not in the repository, and there is no COM under Mono): the
// interfaces the callers name and a small server in this process (the COM server's one object, which every caller
// shares): a program registers its callbacks; a command another caller sends to a program id and version is offered
// to the registered program (OnIsOkToExecuteCommand_2) and, if it takes it, handed on (OnExecuteCommand).
using System.Collections.Generic;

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

  /// <summary>The parameters a caller fills for a command (the coclass behind ApplicationCommandParameters).</summary>
  public class ApplicationCommandParametersClass : ApplicationCommandParameters
  {
    public string DirectiveStr { get; set; } = "";
    public string ClientGuid { get; set; } = "";
    public string FiscalYear { get; set; } = "";
    public string OperationPeriod { get; set; } = "";
    public string FilePath { get; set; } = "";
    public string NewFileFolderPath { get; set; } = "";
    public int OperationTypeId { get; set; }
    public string AdminSignature { get; set; } = "";
    public string AdminPassword { get; set; } = "";
    public int ServiceId { get; set; }
    public int StageId { get; set; }
    public string SessionId { get; set; } = "";
    public int ProcessStatus { get; set; }
  }

  /// <summary>A caller's connection to the server (the coclass behind ApplicationConnection).</summary>
  public class ApplicationConnectionClass : ApplicationConnection
  {
    class TRegistered { public string ApplicationId, ApplicationVersion, AdminLoginId; public IApplicationConnectionEvents Events; }
    static readonly List<TRegistered> Registered = new List<TRegistered>();

    static bool Same(string a, string b) => string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);

    public string ServerVersion_2 => "2015.2";

    /// <summary>A running program joins: commands for its id and version are offered to its callbacks.</summary>
    public void RegisterApplication(string ApplicationId, string ApplicationVersion, string AdminLoginId, IApplicationConnectionEvents Events)
    {
      lock (Registered)
        Registered.Add(new TRegistered { ApplicationId = ApplicationId, ApplicationVersion = ApplicationVersion, AdminLoginId = AdminLoginId, Events = Events });
    }

    /// <summary>The program (the instance of that process) leaves.</summary>
    public void UnregisterApplicationOneInstance(string ApplicationId, string ApplicationVersion, int ProcessId)
    {
      lock (Registered)
        Registered.RemoveAll(r => Same(r.ApplicationId, ApplicationId) && Same(r.ApplicationVersion, ApplicationVersion) && Id(r) == ProcessId);
    }

    public void UnregisterApplication(string ApplicationId, string ApplicationVersion)
    {
      lock (Registered)
        Registered.RemoveAll(r => Same(r.ApplicationId, ApplicationId) && Same(r.ApplicationVersion, ApplicationVersion));
    }

    static int Id(TRegistered r) { int Pid; r.Events.OnGetMyProcessId(out Pid); return Pid; }

    /// <summary>
    /// Offers the command to each registered instance of that program and version (each checks the ProcessId asked
    /// for; 0: any) until one takes it and handles it; the parameters carry the status the taking instance gave back.
    /// </summary>
    public void ExecuteCommand(string ApplicationId, string ApplicationVersion, int ProcessId, int ProcessStatus, string CommandStr, ApplicationCommandParameters Parameters)
    {
      TRegistered[] Programs;
      lock (Registered)
        Programs = Registered.FindAll(r => Same(r.ApplicationId, ApplicationId) && Same(r.ApplicationVersion, ApplicationVersion)).ToArray();
      foreach (TRegistered r in Programs)
      {
        int Pid = ProcessId, Status = ProcessStatus, CommandStatus;
        bool IsOk, IsHandled = false;
        r.Events.OnIsOkToExecuteCommand_2(ApplicationId, ApplicationVersion, ref Pid, CommandStr, Parameters, ref Status, out CommandStatus, out IsOk);
        if (!IsOk)
          continue;
        Parameters.ProcessStatus = Status;
        r.Events.OnExecuteCommand(ApplicationId, ApplicationVersion, CommandStr, Parameters, ref IsHandled);
        if (IsHandled)
          return;
      }
    }
  }
}

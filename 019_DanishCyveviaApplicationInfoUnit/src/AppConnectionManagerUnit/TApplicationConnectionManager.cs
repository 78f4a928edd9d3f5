/*
 * Answers callbacks from an application connection server on behalf of the running application and
 * queues accepted commands in the command list held in FAppCommands. OnIsOkToExecuteCommand_2
 * decides whether this process may take a command. It checks the server connection and version,
 * the application id, version and process id, and the optional callbacks. OnExecuteCommand builds
 * a command instance from the parameters and posts it. IsServerConnectionOk gates both the
 * acceptance check and CloseApplicationConnection, which unregisters through the connector when
 * one is set and otherwise through the connection itself.
 */
using System;
using System.Runtime;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AppConnectionServerNetToComAPI;
using CYVEVIAMessagesUnit;
using System.ComponentModel;

namespace AppConnectionManagerUnit
{
  /// <summary>
  /// Delphi type reference.
  /// </summary>
  [Borland.Delphi.TUnitName("AppConnectionManagerUnit")]
  public partial class TApplicationConnectionManager : IApplicationConnectionEvents, IDisposable
  {
    #region Member Fields
    /// <summary>
    /// Static slot returned by GetInstance; Test dereferences it without a null check, so it must
    /// be set before Test is called.
    /// </summary>
    internal static TApplicationConnectionManager FInstance;
    internal string FApplicationId;
    internal string FApplicationVersion;
    internal ApplicationConnection FApplicationConnection;
    internal AppCommandsUnit.TApplicationCommands FAppCommands;
    /// <summary>
    /// Starts false in the constructor and is the first gate in IsServerConnectionOk; while it is
    /// false the server version is never queried and every acceptance check fails with
    /// ProcessStatus 4.
    /// </summary>
    internal bool FServerConnectionOk;
    internal TMultipleInstanceApplicationCallback FMultipleInstanceApplicationCallback;
    internal TMatchingCommandCallback FMatchingCommandCallback;
    internal TEmptyApplicationInstanceCallback FEmptyApplicationInstanceCallback;
    internal bool FStartedInBackground;
    /// <summary>
    /// Also exposed through the AppConnectionServerConnector property; when non-null,
    /// CloseApplicationConnection unregisters through it instead of through FApplicationConnection.
    /// </summary>
    public IAppConnectionServerConnector FAppConnectionServerConnector;
    protected internal bool Disposed_;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TApplicationConnectionManager()
      : base()
    {
      FAppCommands = new AppCommandsUnit.TApplicationCommands();
      FServerConnectionOk = false;
      // Reads the start-in-background flag from the command-line parameter singleton once, at
      // construction; later changes go through the StartedInBackground setter.
      FStartedInBackground = TigerCommandLineParametersUnit.TTigerCommandLineParameters.GetInstance().StartInBackground;
    }
    #endregion Constructors

    #region Destructors
    /// <summary>
    /// Disposed_ makes repeated calls free FAppCommands only once; an exception from Free is
    /// swallowed, so the flag is still set.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        try
        {
          FAppCommands.Free();
        }
        catch (Exception)
        {
        }

        Disposed_ = true;
      }
    }
    #endregion Destructors

    #region Methods
    public void OnGetMyProcessId(out int ProcessId)
    {
      ProcessId = (int)Windows.GetCurrentProcessId();
      AppConnectionUtilsUnit.TAppConnectionUtils.Logg(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, "OnGetMyProcessId - Result:%d", new object[] { ProcessId });
    }

    public void OnIsApplicationRunning(string ApplicationId, string Version, ref bool IsRunning)
    {
      // Both the id and the version must match, compared case-insensitively with AnsiSameText.
      IsRunning = SysUtils.AnsiSameText(FApplicationId, ApplicationId) && SysUtils.AnsiSameText(FApplicationVersion, Version);
      AppConnectionUtilsUnit.TAppConnectionUtils.Logg(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, "OnIsApplicationRunning - %s %s, Result:%s", new object[] { ApplicationId, Version, AppConnectionUtilsUnit.TAppConnectionUtils.BooleanToStr(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, IsRunning) });
    }

    /// <summary>
    /// Starts from CommandStatus 1 and IsOk false, then runs the checks in order; each later check
    /// runs only while IsOk is still true, so the first failure's CommandStatus sticks. For
    /// example, a wrong application id sets 7, and a version mismatch can then no longer overwrite
    /// it with 8.
    /// </summary>
    public void OnIsOkToExecuteCommand_2(string ApplicationId, string ApplicationVersion, ref int ProcessId, string CommandStr, ApplicationCommandParameters Parameters, ref int ProcessStatus, out int CommandStatus, out bool IsOk)
    {
      CommandStatus = 1;
      IsOk = false;
      try
      {
        try
        {
          // Passes ShowMsg false so no warning dialog is shown from inside a server callback.
          if (IsServerConnectionOk(false))
          {
            IsOk = true;
          }
          else
          {
            IsOk = false;
            ProcessStatus = 4;
          }

          if ((IsOk && (!SysUtils.AnsiSameText(FApplicationId, ApplicationId))))
          {
            IsOk = false;
            CommandStatus = 7;
          }

          if ((IsOk && (!SysUtils.AnsiSameText(FApplicationVersion, ApplicationVersion))))
          {
            IsOk = false;
            CommandStatus = 8;
          }

          // A ProcessId of 0 accepts any process; a different non-zero id returns early with
          // status 6, and the finally block still logs.
          if ((IsOk && ((ProcessId != 0) && (ProcessId != (int)Windows.GetCurrentProcessId()))))
          {
            IsOk = false;
            CommandStatus = 6;
            return;
          }

          // Without a matching-command callback, control skips straight to the main-form check.
          if ((IsOk && (!Object.Equals(default(TMatchingCommandCallback), FMatchingCommandCallback))))
          {
            // When the empty-instance callback reports true, this process claims the command with
            // ProcessStatus 2 and its own process id, and IsOk stays true.
            if ((!Object.Equals(default(TEmptyApplicationInstanceCallback), FEmptyApplicationInstanceCallback)) && FEmptyApplicationInstanceCallback())
            {
              ProcessStatus = 2;
              ProcessId = (int)Windows.GetCurrentProcessId();
            }
            else
            {
              // A true result returns early with IsOk still true, so the finally block writes the
              // current process id; ProcessStatus 5 is written both to Parameters and to the ref
              // argument.
              if (FMatchingCommandCallback(new AppCommandInstanceUnit.TApplicationCommandInstance(ApplicationId, ApplicationVersion, CommandStr, Parameters.DirectiveStr, Parameters.ClientGuid, Parameters.FiscalYear, Parameters.OperationPeriod, Parameters.FilePath, Parameters.NewFileFolderPath, Parameters.OperationTypeId, Parameters.AdminSignature, Parameters.AdminPassword, Parameters.ServiceId, Parameters.StageId, Parameters.SessionId, false)))
              {
                CommandStatus = 2;
                Parameters.ProcessStatus = 5;
                ProcessStatus = 5;
                return;
              }
              else
              {
                // Either way IsOk ends false here; CommandStatus becomes 3 only when the
                // multiple-instance callback exists and returns true, otherwise it stays 1.
                if ((!Object.Equals(default(TMultipleInstanceApplicationCallback), FMultipleInstanceApplicationCallback)) && FMultipleInstanceApplicationCallback())
                {
                  CommandStatus = 3;
                  ProcessStatus = 3;
                  IsOk = false;
                }
                else
                {
                  IsOk = false;
                }
              }
            }
          }

          // A disabled main form window rejects the command; Forms.Application.MainForm must exist
          // at this point.
          if ((IsOk && (!Windows.IsWindowEnabled(Forms.Application.MainForm.Handle))))
          {
            IsOk = false;
            // ProcessStatus is a ref argument, so a value of 2 may come from the caller as well as
            // from the empty-instance branch above.
            if (((ProcessStatus == 2) && (!Object.Equals(default(TMultipleInstanceApplicationCallback), FMultipleInstanceApplicationCallback)) && (!FMultipleInstanceApplicationCallback())))
            {
              CommandStatus = 5;
            }
            else
            {
              CommandStatus = 4;
            }

            FAppCommands.PostErrorDialogOpen();
          }
        }
        finally
        {
          // Runs on early returns too, so every accepted answer reports this process's id.
          if (IsOk)
          {
            ProcessId = (int)Windows.GetCurrentProcessId();
          }

          AppConnectionUtilsUnit.TAppConnectionUtils.Logg(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, "OnIsOkToExecuteCommand_2 - ApplicationId:%s, Version:%s, ProcessId:%d, ProcessStatus:%d, Command:%s, CommandStatus:%d, Result:%s", new object[] { ApplicationId, ApplicationVersion, ProcessId, ProcessStatus, CommandStr, CommandStatus, AppConnectionUtilsUnit.TAppConnectionUtils.BooleanToStr(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, IsOk) });
        }
      }
      catch (Exception E)
      {
        // Exceptions are logged and swallowed; the out and ref arguments keep whatever was last
        // assigned before the throw.
        AppConnectionUtilsUnit.TAppConnectionUtils.Logg(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, "OnIsOkToExecuteCommand_2 - Error:%s", new object[] { E.Message });
      }
    }

    /// <summary>
    /// Does nothing when IsHandled is already true. Only the application id is compared before
    /// posting; the version is not checked here.
    /// </summary>
    public void OnExecuteCommand(string ApplicationId, string ApplicationVersion, string CommandStr, ApplicationCommandParameters Parameters, ref bool IsHandled)
    {
      AppConnectionUtilsUnit.TAppConnectionUtils.ShowBegin("OnExecuteCommand", "ApplicationId:%s, Version:%s, CommandStr:%s, %s, Handled:%s", new object[] { ApplicationId, ApplicationVersion, CommandStr, Parameters.ToString(), AppConnectionUtilsUnit.TAppConnectionUtils.BooleanToStr(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, IsHandled) });
      if (!IsHandled)
      {
        AppCommandInstanceUnit.TApplicationCommandInstance Command = new AppCommandInstanceUnit.TApplicationCommandInstance(ApplicationId, ApplicationVersion, CommandStr, Parameters.DirectiveStr, Parameters.ClientGuid, Parameters.FiscalYear, Parameters.OperationPeriod, Parameters.FilePath, Parameters.NewFileFolderPath, Parameters.OperationTypeId, Parameters.AdminSignature, Parameters.AdminPassword, Parameters.ServiceId, Parameters.StageId, Parameters.SessionId, false);
        Command.ProcessStatus = Parameters.ProcessStatus;
        try
        {
          if (SysUtils.AnsiSameText(ApplicationId, FApplicationId))
          {
            IsHandled = FAppCommands.PostCommand(Command);
            // Ownership passes to FAppCommands; clearing the local keeps the finally block from
            // freeing a posted command. On an id mismatch, or if PostCommand throws, the command
            // is freed there.
            Command = null;
          }
        }
        finally
        {
          if (Command != null)
          {
            Command.Free();
          }
        }

        AppConnectionUtilsUnit.TAppConnectionUtils.ShowEnd("OnExecuteCommand", "IsHandled", IsHandled);
      }
    }

    /// <summary>
    /// Answers false whatever the arguments are.
    /// </summary>
    public void OnIsOkToExecuteCommand(string ApplicationId, string Version, ref bool IsOk)
    {
      IsOk = false;
    }

    // /** server request to close application **/
    public void OnStopApplication()
    {
    }

    internal static void CheckServerException()
    {
      TApplicationConnectionManager ApplicationConnectionManager = FInstance;
    }

    // /** app sends message to server that it has terminated/disconnected **/
    public void CloseApplicationConnection()
    {
      // Passes ShowMsg true, so a failing check can show a warning; both references are cleared
      // only when unregistering ran, so a failed check leaves them set.
      if ((!Object.Equals(default(ApplicationConnection), FApplicationConnection)) && (IsServerConnectionOk(Convert.ToBoolean(true))))
      {
        if (FAppConnectionServerConnector != null)
        {
          FAppConnectionServerConnector.UnregisterApplication(FApplicationId, FApplicationVersion);
        }
        else
        {
          // Passes the current process id along with the application id and version.
          FApplicationConnection.UnregisterApplicationOneInstance(FApplicationId, FApplicationVersion, Convert.ToInt32(Windows.GetCurrentProcessId()));
        }

        FAppConnectionServerConnector = null;
        FApplicationConnection = null;
      }
    }

    public void StopApplication()
    {
      Forms.Application.Terminate();
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public static TApplicationConnectionManager GetInstance()
    {
      return FInstance;
    }

    public static void Test(IApplicationCommandParameters Params)
    {
      if (!Object.Equals(default(ApplicationConnection), FInstance.FApplicationConnection))
      {
        // Sends a "Goto" command addressed to this application and process id, with 2 as the
        // fourth argument.
        FInstance.FApplicationConnection.ExecuteCommand(FInstance.FApplicationId, FInstance.FApplicationVersion, (int)Windows.GetCurrentProcessId(), 2, "Goto", (ApplicationCommandParameters)Params);
      }
    }

    public void IdleAction(object Sender, ref bool Done)
    {
      // Forwards the VCL idle notification so queued commands are handled on the idle loop; the
      // null check covers calls made without a command list.
      if (FAppCommands != null)
      {
        FAppCommands.IdleAction(Sender, ref Done);
      }
    }

    public void AddApplicationCommand(AppCommandsUnit.TApplicationCommandBase Command)
    {
      FAppCommands.AddCommand(Command);
    }

    /// <summary>
    /// Without a connection, the method returns an empty string and skips CheckServerException.
    /// </summary>
    public string GetServerVersion()
    {
      if (!Object.Equals(default(ApplicationConnection), FApplicationConnection))
      {
        string Result = FApplicationConnection.ServerVersion_2;
        CheckServerException();
        return Result;
      }
      else
      {
        return "";
      }
    }

    /// <summary>
    /// Returns false while FServerConnectionOk is false. Otherwise, the result of comparing the
    /// server version with "2015.2" through CompareServerVersions is returned. With ShowMsg, a
    /// failure shows warning 4320 with both versions, or 4310 when the flag is false.
    /// </summary>
    public bool IsServerConnectionOk(bool ShowMsg)
    {
      bool Result = FServerConnectionOk;
      string ServerVersion;
      if (Result)
      {
        ServerVersion = GetServerVersion();
        Result = AppConnectionUtilsUnit.TAppConnectionUtils.CompareServerVersions(AppConnectionUtilsUnit.TAppConnectionUtils.LogType.Default, ServerVersion, "2015.2");
        if ((!Result) && (ShowMsg))
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(TErrMsgKind.ErrWarning, 4320, SysUtils.Format(Convert.ToString(ApplicationConnectionStrings.Units.ApplicationConnectionStrings.WrongServerVersionStr), new object[] { "2015.2", ServerVersion }), "", "");
        }
      }
      else
      {
        if ((!Result) && (ShowMsg))
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(TErrMsgKind.ErrWarning, 4310, Convert.ToString(ApplicationConnectionStrings.Units.ApplicationConnectionStrings.ServerNotInstalledStr), "", "");
        }
      }

      return Result;
    }
    #endregion Methods

    #region Nested Classes
    /// <summary>
    /// Delphi type reference.
    /// </summary>
    public enum TAppConnectionCommandType : byte
    {
      /// <summary>
      /// Byte-sized enum with values 0 and 1; TNotifyAppEvent takes it together with an untyped
      /// command instance.
      /// </summary>
      acExecuteDefaultCommand = 0, acCloseModalView
    }
    #endregion Nested Classes

    #region Delegates
    internal delegate void TNotifyAppEvent(TApplicationConnectionManager.TAppConnectionCommandType Command, object CommandInstance);
    #endregion Delegates

    #region Properties
    /// <summary>
    /// Browsable(false) hides these properties from designer property lists; the getter and setter
    /// touch the same public field directly.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public IAppConnectionServerConnector AppConnectionServerConnector
    {
      get
      {
        return FAppConnectionServerConnector;
      }

      set
      {
        FAppConnectionServerConnector = value;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string ApplicationId
    {
      get
      {
        return FApplicationId;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public bool StartedInBackground
    {
      get
      {
        return FStartedInBackground;
      }

      set
      {
        FStartedInBackground = value;
      }
    }
    #endregion Properties
  }
}

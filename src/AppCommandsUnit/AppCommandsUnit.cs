// AppCommandsUnit (019): the commands this program offers to its sibling programs, and the queue of command instances the
// Application Connection Server posts; they run when the program is idle. Written from the callers
// (TApplicationConnectionManager, 001's TGotoCommand and the unit's metaclass shells).
using System.Collections.Generic;
using System.Linq;
using AppCommandInstanceUnit;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AppCommandsUnit
{
    public partial class TApplicationCommandBase
    {
        internal string FApplicationId, FCommandStr;
        internal bool FCloseDialog;
        public TApplicationCommandBase(string aApplicationId, string aCommandStr, bool aCloseDialog) { FApplicationId = aApplicationId; FCommandStr = aCommandStr; FCloseDialog = aCloseDialog; }
        public string ApplicationId { get { return FApplicationId; } }
        public string CommandStr { get { return FCommandStr; } }
        /// <summary>The command needs the program free of modal dialogs: an open one is cancelled first.</summary>
        public bool CloseDialog { get { return FCloseDialog; } }
        public virtual void Execute(TApplicationCommandInstance CommandInstance)
        {
            AppConnectionUtilsUnit.TAppConnectionUtils.Show("Execute", "%s", new object[] { CommandInstance.ToString() });
        }
    }

    public partial class TApplicationCommands
    {
        public delegate void TExecuteCommandProcedure(TApplicationCommandInstance CommandInstance);
        internal readonly List<TApplicationCommandBase> FCommands = new List<TApplicationCommandBase>();
        internal readonly Queue<TQueuedCommand> FQueue = new Queue<TQueuedCommand>();

        public void AddCommand(TApplicationCommandBase Command) { FCommands.Add(Command); }

        /// <summary>Queues the instance for the command registered under its application id and command name; the
        /// queue owns the instance from here (one equal to a queued one is dropped). False when no command matches.</summary>
        public bool PostCommand(TApplicationCommandInstance CommandInstance)
        {
            TApplicationCommandBase Command = FCommands.Find(C => SysUtils.AnsiSameText(C.ApplicationId, CommandInstance.ApplicationId) && SysUtils.AnsiSameText(C.CommandStr, CommandInstance.CommandStr));
            if (Command == null || FQueue.Any(Q => Q.CommandInstance.Equal(CommandInstance))) CommandInstance.Free();
            else FQueue.Enqueue(new TQueuedCommand(CommandInstance, Command.Execute, Command.CloseDialog));
            return Command != null;
        }

        /// <summary>A command came while a modal dialog kept the program busy: the user is told once the program is idle.</summary>
        public void PostErrorDialogOpen()
        {
            TErrorDialogOpenCommand Command = new TErrorDialogOpenCommand();
            FQueue.Enqueue(new TQueuedCommand(new TApplicationCommandInstance(Command.ApplicationId, "", Command.CommandStr, ""), Command.Execute, false));
        }

        /// <summary>Runs the first queued command. One that closes dialogs waits while a modal dialog is open: the dialog
        /// is cancelled and the command tried again on the next idle. Done stays false while commands remain.</summary>
        public void IdleAction(object Sender, ref bool Done)
        {
            if (FQueue.Count == 0) return;
            TQueuedCommand Queued = FQueue.Peek();
            if (Queued.CloseDialog && Forms.Application.ModalLevel > 0)
            {
                TCustomForm Form = Forms.Screen.ActiveForm;
                if (Form != null && Form.Modal) Form.ModalResult = TModalResult.mrCancel;
                Queued.CommandInstance.IncNoOfExecutionTries();
                Done = false;
                return;
            }
            FQueue.Dequeue();
            try { Queued.Execute(Queued.CommandInstance); }
            finally { Queued.Dispose(); }
            Done = FQueue.Count == 0;
        }

        public void Free() { Dispose(); }
        public void Dispose()
        {
            while (FQueue.Count > 0) FQueue.Dequeue().Dispose();
            FCommands.Clear();
        }

        internal partial class TQueuedCommand
        {
            internal TApplicationCommandInstance CommandInstance;
            internal TExecuteCommandProcedure Execute;
            internal bool CloseDialog;
            public TQueuedCommand(TApplicationCommandInstance aCommandInstance, TExecuteCommandProcedure aExecute, bool aCloseDialog) { CommandInstance = aCommandInstance; Execute = aExecute; CloseDialog = aCloseDialog; }
            public void Dispose() { if (CommandInstance != null) CommandInstance.Free(); CommandInstance = null; }
        }

        internal partial class TErrorDialogOpenCommand
        {
            public TErrorDialogOpenCommand() : base("", "ErrorDialogOpen", false) { }
            public override void Execute(TApplicationCommandInstance CommandInstance)
            {
                base.Execute(CommandInstance);
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrWarning, 0, Borland.Delphi.Units.System.LoadResString(typeof(ApplicationConnectionStrings.Units.ApplicationConnectionStrings), ApplicationConnectionStrings.Units.ApplicationConnectionStrings.rsCommandNotAvailable));
            }
        }
    }
}

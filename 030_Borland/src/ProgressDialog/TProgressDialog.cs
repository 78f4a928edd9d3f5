/*
 * Shows a modal progress window and works through a list of processes, item by item, from a timer
 * that fires inside the modal loop. Execute resets the position counters, enables a 1 ms timer and
 * blocks in ShowModal. On each tick, TimerElapsed steps through items for about 100 ms and raises
 * start, progress, finished, aborted and end events on the current process and on the dialog. A
 * cancel click only sets a flag, which CheckCancel handles at the top of each step by asking the
 * handlers whether cancelling is allowed. The modal result set by TimerElapsed or CheckCancel ends
 * ShowModal, and Execute reports true only for mrOk.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace ProgressDialog
{
  [Borland.Delphi.TUnitNameAttribute("ProgressDialog")]
  public partial class TProgressDialog : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
  {
      /// <summary>
      /// FProcess indexes the current entry of FProcesses and FIndex the current item within it.
      /// Execute resets both to zero, so FProcess == 0 and FIndex == 0 marks the first step of a
      /// run. FCancelClicked is set by the button and cleared by CheckCancel or Execute. Disposed_
      /// keeps Dispose from running twice.
      /// </summary>
      internal Borland.Vcl.TForm FForm; internal Borland.Vcl.TLabel FLabel; internal Borland.Vcl.TProgressBar FProgressBar; internal Borland.Vcl.TButton FCancelButton; internal Borland.Vcl.TTimer FTimer; internal TProcesses FProcesses; internal int FProcess, FIndex; internal bool FCancelClicked, Disposed_;
      /// <summary>
      /// Each event holds a single handler; the add accessors below overwrite it rather than
      /// combine handlers.
      /// </summary>
      internal Borland.Vcl.TNotifyEvent FOnAborted, FOnFinished, FOnStart; internal TCancelEvent FOnCancel; internal TEndEvent FOnEnd; internal TExProgressEvent FOnProgress;
      internal string GetCaption()
      {
          return FForm.Caption;
      }
      
      internal bool GetShowCancel()
      {
          return FCancelButton.Visible;
      }
      
      internal string GetText()
      {
          return FLabel.Caption;
      }
      
      /// <summary>
      /// Sums the item counts of all processes; for processes with counts 3 and 2 it returns 5.
      /// With an empty list the loop guard 0 &lt; 0 fails and the result stays 0.
      /// </summary>
      internal int GetCount()
      {
          int result = default(int);
          int i = default(int);
          result = 0;
          {
              int stop457 = FProcesses.Count - 1;
              i = 0;
              int step458 = 1;
              if (i < stop457 + step458)
                  do
                  {
                      result += FProcesses[i].Count;
                      i += step458;
                  }
                  while (!(i == stop457 + step458));
          }
          return result;
      }
      
      /// <summary>
      /// Refresh repaints at once, because the timer loop can run for up to 100 ms without pumping
      /// messages.
      /// </summary>
      internal void SetCaption([System.Runtime.InteropServices.In] string Value)
      {
          FForm.Caption = Value;
          FForm.Refresh();
      }
      
      internal void SetShowCancel([System.Runtime.InteropServices.In] bool Value)
      {
          FCancelButton.Visible = Value;
          // Hiding the cancel button also clears the border icons, which removes the system menu
          // and close box, so the window offers no way to close it.
          if (Value)
              FForm.BorderIcons = Borland.Vcl.TBorderIcons.biSystemMenu;
          else
              FForm.BorderIcons = default(Borland.Vcl.TBorderIcons);
      }
      
      internal void SetText([System.Runtime.InteropServices.In] string Value)
      {
          FLabel.Caption = Value;
          FForm.Refresh();
      }
      
      /// <summary>
      /// Replaces every process with a single one holding Value items and resizes the bar to match.
      /// SetCount(10) leaves one process of 10 items and Max = 10, and discards any processes added
      /// through Processes.
      /// </summary>
      internal void SetCount([System.Runtime.InteropServices.In] int Value)
      {
          FProcesses.Clear();
          FProcesses.Add().Count = Value;
          FProgressBar.Max = GetCount();
      }
      
      /// <summary>
      /// Only records the click. The window stays open until CheckCancel, run from the timer loop,
      /// decides whether the cancel goes ahead.
      /// </summary>
      protected internal void CancelClicked(object Sender)
      {
          FCancelClicked = true;
      }
      
      protected internal void DoAborted()
      {
          if (FOnAborted != null)
              FOnAborted(this);
      }
      
      /// <summary>
      /// Cancelling is allowed by default; a handler vetoes it by setting the ref argument to
      /// false.
      /// </summary>
      protected internal bool DoCancel()
      {
          bool result = default(bool);
          result = true;
          if (FOnCancel != null)
              FOnCancel(this, ref result);
          return result;
      }
      
      protected internal void DoEnd(bool Completed)
      {
          if (FOnEnd != null)
              FOnEnd(this, Completed);
      }
      
      protected internal void DoFinished()
      {
          if (FOnFinished != null)
              FOnFinished(this);
      }
      
      /// <summary>
      /// Passes the current process and item index to the handler. The step proceeds unless the
      /// handler sets the ref argument to false.
      /// </summary>
      protected internal bool DoProgress()
      {
          bool result = default(bool);
          result = true;
          if (FOnProgress != null)
              FOnProgress(this, FProcess, FIndex, ref result);
          return result;
      }
      
      protected internal void DoStart()
      {
          if (FOnStart != null)
              FOnStart(this);
      }
      
      /// <summary>
      /// The form is created with the dialog's owner as its owner, so it can be destroyed before
      /// this component. Nulling the field lets Dispose skip freeing it.
      /// </summary>
      protected internal void FormDestroy(object Sender)
      {
          FForm = null;
      }
      
      protected internal void TimerElapsed(object Sender)
      {
          // The timer stays off while this pass runs, so message pumping inside handlers, such as
          // through Wait, cannot start a second pass. The finally block below decides whether to
          // switch it back on.
          FTimer.Enabled = false;
          {
              try
              {
                  try
                  {
                      // Tick counts are unsigned, so the subtraction in the loop condition still
                      // gives the elapsed time when the counter wraps.
                      uint time = Borland.Vcl.Units.Windows.GetTickCount();
                      do
                      {
                          // A true result means the cancel was accepted and ModalResult is already
                          // mrCancel, so the finally block leaves the timer off.
                          if (CheckCancel(this))
                              return;
                          // Runs once per run, before the first item. Max is read after DoStart,
                          // so an OnStart handler can still change the processes. With Max == 0
                          // the position check below also takes the finish path and fires the
                          // finished events.
                          if (FProcess == 0 && FIndex == 0)
                          {
                              DoStart();
                              FProgressBar.Max = GetCount();
                              if (FProgressBar.Max == 0)
                                  FForm.ModalResult = Borland.Vcl.TModalResult.mrOk;
                          }
                          if (FProcesses.Count > 0)
                          {
                              if (FProcesses[FProcess].Count > 0)
                              {
                                  // On the first item of a process, the label takes the process
                                  // text if that text is non-empty and differs from the current
                                  // one, then the process start event fires. A process with Count
                                  // 0 skips this and the progress step but still gets its finished
                                  // and end events below.
                                  if (FIndex == 0)
                                  {
                                      if (FProcesses[FProcess].Text != "" && Text != FProcesses[FProcess].Text)
                                          Text = FProcesses[FProcess].Text;
                                      FProcesses[FProcess].DoStart();
                                  }
                                  // The || short-circuits, so when the dialog's handler returns
                                  // false the process's DoProgress is not called. Either refusal
                                  // aborts the process first and then the dialog, and closes with
                                  // mrCancel.
                                  if (!DoProgress() || !FProcesses[FProcess].DoProgress(FIndex))
                                  {
                                      FProcesses[FProcess].DoAborted();
                                      FProcesses[FProcess].DoEnd(false);
                                      DoAborted();
                                      DoEnd(false);
                                      FForm.ModalResult = Borland.Vcl.TModalResult.mrCancel;
                                      return;
                                  }
                                  FProgressBar.StepIt();
                                  FForm.Refresh();
                              }
                              // Trace for processes with counts [2, 0, 1]: items 0 and 1 of
                              // process 0 step the bar to 2, and process 0 finishes. Process 1
                              // finishes at once without a step. Process 2 steps to 3 and
                              // finishes, and the check below closes with mrOk.
                              FIndex += 1;
                              if (FIndex >= FProcesses[FProcess].Count)
                              {
                                  FProcesses[FProcess].DoFinished();
                                  FProcesses[FProcess].DoEnd(true);
                                  FIndex = 0;
                                  FProcess += 1;
                              }
                          }
                          // The run finishes when the bar position reaches Max (the sum of counts
                          // read at start), not when FProcess passes the last process. The window
                          // is hidden before the finished and end events fire.
                          if (FProgressBar.Position >= FProgressBar.Max)
                          {
                              FForm.Hide();
                              DoFinished();
                              DoEnd(true);
                              FForm.ModalResult = Borland.Vcl.TModalResult.mrOk;
                              return;
                          }
                      } while (!(Borland.Vcl.Units.Windows.GetTickCount() - time > 100));
                  }
                  finally
                  {
                      // Re-enables the timer only while no modal result is set, so any path that
                      // chose mrOk or mrCancel stops further ticks. This runs even on the early
                      // returns.
                      FTimer.Enabled = FForm.ModalResult == Borland.Vcl.TModalResult.mrNone;
                  }
              }
              catch (System.Exception)
              {
                  // A handler exception closes the dialog as cancelled, fires the dialog's aborted
                  // and end events, and is then rethrown. The process-level events are not fired
                  // on this path.
                  FTimer.Enabled = false;
                  FForm.ModalResult = Borland.Vcl.TModalResult.mrCancel;
                  DoAborted();
                  DoEnd(false);
                  throw;
              }
          }
      }
      
      public TProgressDialog(System.ComponentModel.Component AOwner)
      {
          Borland.Vcl.TComponentHelper.Create(this, AOwner);
          {
              FProcesses = new TProcesses();
              // The window is owned by AOwner, not by this component. FormDestroy and Dispose
              // depend on that.
              FForm = new Borland.Vcl.TForm(AOwner);
              // Centres on the owner form when the owner is a form, otherwise on the screen.
              if (Borland.Vcl.TComponentHelper.get_Owner(this) is Borland.Vcl.TForm)
              {
                  FForm.Position = Borland.Vcl.TPosition.poOwnerFormCenter;
              }
              else
              {
                  FForm.Position = Borland.Vcl.TPosition.poScreenCenter;
              }
              FForm.BorderStyle = Borland.Vcl.TFormBorderStyle.bsSingle;
              FForm.BorderIcons = Borland.Vcl.TBorderIcons.biSystemMenu;
              FForm.Caption = "Progress...";
              FForm.Height = 160;
              FForm.Width = 350;
              FForm.OnDestroy = new Borland.Vcl.TNotifyEvent(FormDestroy);
              FLabel = new Borland.Vcl.TLabel(FForm);
              FLabel.Parent = FForm;
              FLabel.AutoSize = false;
              // The label height is the text height of one character, so it holds a single line.
              FLabel.SetBounds(8, 16, 326, FForm.Canvas.TextHeight("|"));
              FProgressBar = new Borland.Vcl.TProgressBar(FForm);
              FProgressBar.Parent = FForm;
              FProgressBar.Step = 1;
              FProgressBar.SetBounds(8, 54, 326, 20);
              FCancelButton = new Borland.Vcl.TButton(FForm);
              FCancelButton.Parent = FForm;
              // Cancel and Default make both Esc and Enter press this button.
              FCancelButton.Cancel = true;
              FCancelButton.Caption = "&Avbryt";
              FCancelButton.Default = true;
              FCancelButton.OnClick = new Borland.Vcl.TNotifyEvent(CancelClicked);
              FCancelButton.SetBounds(134, 94, 75, 25);
              FTimer = new Borland.Vcl.TTimer(FForm);
              FTimer.Enabled = false;
              // The timer starts disabled. Execute enables it, and the 1 ms interval makes the
              // next pass start as soon as the modal loop is idle.
              FTimer.Interval = 1;
              FTimer.OnTimer = new Borland.Vcl.TNotifyEvent(TimerElapsed);
          }
      }
      
      /// <summary>
      /// Frees the form only if FormDestroy has not already cleared the field, then frees the
      /// process list. The flag keeps repeated calls harmless.
      /// </summary>
      public virtual void Dispose()
      {
          if (!Disposed_)
          {
              if (FForm != null)
                  FForm.Free();
              FProcesses.Free();
              base.Dispose();
              Disposed_ = true;
          }
      }
      
      public bool Execute()
      {
          bool result = default(bool);
          // Resets all run state so the same dialog can be executed again; a leftover cancel click
          // from an earlier run is dropped.
          FProgressBar.Position = 0;
          FProcess = 0;
          FIndex = 0;
          FCancelClicked = false;
          // With the cancel button hidden, the window is shortened from 160 to 125 pixels, which
          // cuts off the button row at top 94.
          if (ShowCancel)
              FForm.Height = 160;
          else
              FForm.Height = 125;
          FTimer.Enabled = true;
          try
          {
              // ShowModal blocks while the timer does all the work. Only mrOk, set on completion
              // or when there is nothing to do, counts as success.
              result = FForm.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk;
              return result;
          }
          finally
          {
              // Stops the timer however the modal loop ends, including an exception rethrown from
              // TimerElapsed.
              FTimer.Enabled = false;
          }

      }
      
      public bool Execute(int Count)
      {
          bool result = default(bool);
          // Replaces the process list with one process of Count items before running, as SetCount
          // does.
          SetCount(Count);
          result = Execute();
          return result;
      }
      
      /// <summary>
      /// Pumps messages in 1 ms sleeps until Value milliseconds pass or the cancel flag is set. For
      /// example, Wait(50) returns true after about 50 ms, or false as soon as the button is
      /// clicked. The flag is not cleared here, so CheckCancel still sees the click. With Value 0
      /// the loop still runs once.
      /// </summary>
      public bool Wait([System.Runtime.InteropServices.In] uint Value)
      {
          bool result = default(bool);
          uint time = Borland.Vcl.Units.Windows.GetTickCount();
          do
          {
              Borland.Vcl.Units.Windows.Sleep(1);
              Borland.Vcl.Units.Forms.Application.ProcessMessages();
              result = !FCancelClicked;
          } while (result && 
          Borland.Vcl.Units.Windows.GetTickCount() - time <= Value);
          return result;
      }
      
      public void Refresh()
      {
          FForm.Refresh();
      }
      
      /// <summary>
      /// True only between a click and the next CheckCancel or Execute, because both clear the
      /// flag.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public bool Canceled
      {get {
          return FCancelClicked;
      }}
      
      [System.ComponentModel.Browsable(false)]
      public string Caption
      {get {
          return GetCaption();
      }
      [param: System.Runtime.InteropServices.In]
      set {
              SetCaption(value);
      }}
      
      /// <summary>
      /// Reading sums all process counts; writing replaces the process list through SetCount.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public int Count
      {get {
          return GetCount();
      }
      [param: System.Runtime.InteropServices.In]
      set {
              SetCount(value);
      }}
      
      /// <summary>
      /// The live list stepped by TimerElapsed; Count and Execute(int) replace its contents.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public TProcesses Processes
      {get {
          return FProcesses;
      }}
      
      [System.ComponentModel.Browsable(false)]
      public bool ShowCancel
      {get {
          return GetShowCancel();
      }
      [param: System.Runtime.InteropServices.In]
      set {
              SetShowCancel(value);
      }}
      
      [System.ComponentModel.Browsable(false)]
      public string Text
      {get {
          return GetText();
      }
      [param: System.Runtime.InteropServices.In]
      set {
              SetText(value);
      }}
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public Borland.Vcl.TNotifyEvent get_OnAborted()
      {return FOnAborted;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnAborted(Borland.Vcl.TNotifyEvent Value)
      {
          FOnAborted = Value;
      }
      
      /// <summary>
      /// add stores the given handler in place of any previous one, and remove clears the handler
      /// whatever delegate is passed. The same holds for the other events below.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public event Borland.Vcl.TNotifyEvent OnAborted
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
              set_OnAborted(value);
          }
          remove
          {
              set_OnAborted(null);
          }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public TCancelEvent get_OnCancel()
      {return FOnCancel;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnCancel(TCancelEvent Value)
      {
          FOnCancel = Value;
      }
      
      /// <summary>
      /// Handlers receive a ref flag that starts true and can set it false to veto a cancel click.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public event TCancelEvent OnCancel
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
              set_OnCancel(value);
          }
          remove
          {
              set_OnCancel(null);
          }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public TEndEvent get_OnEnd()
      {return FOnEnd;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnEnd(TEndEvent Value)
      {
          FOnEnd = Value;
      }
      
      /// <summary>
      /// Handlers receive true after a normal finish and false after an abort, a cancel or an
      /// exception.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public event TEndEvent OnEnd
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
              set_OnEnd(value);
          }
          remove
          {
              set_OnEnd(null);
          }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public Borland.Vcl.TNotifyEvent get_OnFinished()
      {return FOnFinished;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnFinished(Borland.Vcl.TNotifyEvent Value)
      {
          FOnFinished = Value;
      }
      
      [System.ComponentModel.Browsable(false)]
      public event Borland.Vcl.TNotifyEvent OnFinished
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
              set_OnFinished(value);
          }
          remove
          {
              set_OnFinished(null);
          }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public TExProgressEvent get_OnProgress()
      {return FOnProgress;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnProgress(TExProgressEvent Value)
      {
          FOnProgress = Value;
      }
      
      /// <summary>
      /// Handlers receive the process and item indices and can set the ref flag false to abort the
      /// run.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public event TExProgressEvent OnProgress
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
              set_OnProgress(value);
          }
          remove
          {
              set_OnProgress(null);
          }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public Borland.Vcl.TNotifyEvent get_OnStart()
      {return FOnStart;
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      public void set_OnStart(Borland.Vcl.TNotifyEvent Value)
      {
          FOnStart = Value;
      }
      
      /// <summary>
      /// Raised once per run, before Max is computed, so handlers may still fill Processes.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public event Borland.Vcl.TNotifyEvent OnStart
      {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
              set_OnStart(value);
          }
          remove
          {
              set_OnStart(null);
          }
      }
      
      /// <summary>
      /// From here on, component naming, tagging, streaming, ownership and notification members
      /// pass this instance to Borland.Vcl.TComponentHelper.
      /// </summary>
      [return: Borland.Vcl.TComponentName]
      protected internal string GetName()
      {
          return Borland.Vcl.TComponentHelper.GetName(this);
      }
      
      [System.Runtime.CompilerServices.SpecialName]
      [return: Borland.Vcl.TComponentName]
      public string get_Name()
      {
          return GetName();
      }
      
      protected internal virtual void SetName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName)
      {
          Borland.Vcl.TComponentHelper.SetName(this, NewName);
      }
      /// <summary>
      /// The explicit interface members forward to the protected virtual versions, so an override
      /// in a subclass is also reached through the interface.
      /// </summary>
      void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
      {
          this.SetName(NewName);
      }
      
      [System.Runtime.CompilerServices.SpecialName]
      public void set_Name([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName)
      {
          SetName(NewName);
      }
      
      /// <summary>
      /// Returns whatever TComponentHelper.stored_Name returns for this instance.
      /// </summary>
      public bool stored_Name()
      {
          return Borland.Vcl.TComponentHelper.stored_Name(this);
      }
      
      [return: Borland.Vcl.Variant]
      protected internal object GetTag()
      {
          return Borland.Vcl.TComponentHelper.GetTag(this);
      }
      
      /// <summary>
      /// The tag is stored by TComponentHelper rather than in a field of this class.
      /// </summary>
      [Borland.Vcl.Variant]
      [System.ComponentModel.Browsable(true)]
      public object Tag
      {
      
          [return: Borland.Vcl.Variant]
          get {
              return GetTag();
          }
          
      
          [param: Borland.Vcl.Variant]
          set {
              SetTag(value);
          }
      }
      
      protected internal void SetTag([Borland.Vcl.Variant] object Value)
      {
          Borland.Vcl.TComponentHelper.SetTag(this, Value);
      }
      
      protected internal void ChangeName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName)
      {
          Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
      }
      
      protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
      {
          Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
      }
      void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer)
      {
          this.DefineProperties(Filer);
      }
      
      protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
      {
          Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
      }
      void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
      {
          this.GetChildren(Proc, Root);
      }
      
      protected internal virtual System.ComponentModel.Component GetChildOwner()
      {
          return Borland.Vcl.TComponentHelper.GetChildOwner(this);
      }
      System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
      {
          return this.GetChildOwner();
      }
      
      protected internal virtual System.ComponentModel.Component GetChildParent()
      {
          return Borland.Vcl.TComponentHelper.GetChildParent(this);
      }
      System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
      {
          return this.GetChildParent();
      }
      
      protected internal virtual System.MarshalByRefObject GetOwner()
      {
          return Borland.Vcl.TComponentHelper.GetOwner(this);
      }
      System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
      {
          return this.GetOwner();
      }
      
      protected internal TComponentSite GetSiteObject()
      {
          return Borland.Vcl.TComponentHelper.GetSiteObject(this);
      }
      
      protected internal void HandleDisposed(object Sender, System.EventArgs Args)
      {
          Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
      }
      
      protected internal virtual void Loaded()
      {
          Borland.Vcl.TComponentHelper.Loaded(this);
      }
      void Borland.Vcl.__n540d45434920155a96117943.Loaded()
      {
          this.Loaded();
      }
      
      protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
      {
          Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
      }
      void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
      {
          this.Notification(AComponent, Operation);
      }
      
      protected internal virtual void PaletteCreated()
      {
          Borland.Vcl.TComponentHelper.PaletteCreated(this);
      }
      void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
      {
          this.PaletteCreated();
      }
      
      protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
      {
          Borland.Vcl.TComponentHelper.ReadState(this, Reader);
      }
      void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
      {
          this.ReadState(Reader);
      }
      
      protected internal void SetAncestor(bool Value)
      {
          Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
      }
      
      /// <summary>
      /// SetChildren defaults to true when the caller leaves it out.
      /// </summary>
      protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
      {
          Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
      }
      
      protected internal void SetInline(bool Value)
      {
          Borland.Vcl.TComponentHelper.SetInline(this, Value);
      }
      
      protected internal void SetDesignInstance(bool Value)
      {
          Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
      }
      
      protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
      {
          Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
      }
      void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
      {
          this.SetChildOrder(Child, Order);
      }
      
      protected internal virtual void Updating()
      {
          Borland.Vcl.TComponentHelper.Updating(this);
      }
      void Borland.Vcl.__n540d45434920155a96117943.Updating()
      {
          this.Updating();
      }
      
      protected internal virtual void Updated()
      {
          Borland.Vcl.TComponentHelper.Updated(this);
      }
      void Borland.Vcl.__n540d45434920155a96117943.Updated()
      {
          this.Updated();
      }
      
      protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName)
      {
          Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
      }
      void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
      {
          this.ValidateRename(AComponent, CurName, NewName);
      }
      
      protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
      {
          Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
      }
      void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
      {
          this.ValidateContainer(AComponent);
      }
      
      protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
      {
          Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
      }
      void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
      {
          this.ValidateInsert(AComponent);
      }
      
      protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
      {
          Borland.Vcl.TComponentHelper.WriteState(this, Writer);
      }
      void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
      {
          this.WriteState(Writer);
      }
      
      /// <summary>
      /// These public component operations are direct pass-throughs to TComponentHelper with this
      /// instance as the first argument.
      /// </summary>
      public void DestroyComponents()
      {
          Borland.Vcl.TComponentHelper.DestroyComponents(this);
      }
      
      public void Destroying()
      {
          Borland.Vcl.TComponentHelper.Destroying(this);
      }
      
      public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
      {
          return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
      }
      
      public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] string AName)
      {
          return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
      }
      
      public void FreeNotification(System.ComponentModel.Component AComponent)
      {
          Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
      }
      
      public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
      {
          Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
      }
      
      public Borland.Vcl.TComponentEnumerator GetEnumerator()
      {
          return Borland.Vcl.TComponentHelper.GetEnumerator(this);
      }
      
      public virtual System.ComponentModel.Component GetParentComponent()
      {
          return Borland.Vcl.TComponentHelper.GetParentComponent(this);
      }
      
      public virtual string GetNamePath()
      {
          return Borland.Vcl.TComponentHelper.GetNamePath(this);
      }
      
      public virtual bool HasParent()
      {
          return Borland.Vcl.TComponentHelper.HasParent(this);
      }
      
      public void InsertComponent(System.ComponentModel.Component AComponent)
      {
          Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
      }
      
      public void RemoveComponent(System.ComponentModel.Component AComponent)
      {
          Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
      }
      
      public virtual void SetParentComponent(System.ComponentModel.Component Value)
      {
          Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
      }
      
      public void SetSubComponent(bool IsSubComponent)
      {
          Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
      }
      
      public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
      {
          return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
      }
      
      public bool IsImplementorOf([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object I)
      {
          return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
      }
      
      public bool ReferenceInterface([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
      {
          return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
      }
      
      /// <summary>
      /// Static helpers that act on any component passed in, not on this dialog.
      /// </summary>
      public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] string NewName)
      {
          Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
      }
      
      public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
      {
          Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
      }
      
      /// <summary>
      /// Copying between persistent objects goes through TPersistentHelper; AssignTo is reached
      /// from the explicit interface member below.
      /// </summary>
      protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
      {
          Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
      }
      void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
      {
          this.AssignTo(Dest);
      }

      public virtual void Assign(System.MarshalByRefObject Source)
      {
          Borland.Vcl.TPersistentHelper.Assign(this, Source);
      }
      
      public virtual IDesignerNotify GetRootDesigner()
      {
          return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
      }
      
      /// <summary>
      /// Goes through TObjectHelper rather than calling Dispose directly.
      /// </summary>
      public void Free()
      {
          Borland.Delphi.TObjectHelper.Free(this);
      }
      
      [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
      public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
      {
          return Borland.Delphi.TObjectHelper.ClassType(this);
      }
      
      /// <summary>
      /// Class-level queries take the metaclass instance as Self and pass it on to TObjectHelper.
      /// </summary>
      [Borland.Delphi.TMethodAttribute(4u)]
      public static string ClassName(TProgressDialog.TProgressDialogMeta Self)
      {
          return Borland.Delphi.TObjectHelper.ClassName(Self);
      }
      
      [Borland.Delphi.TMethodAttribute(4u)]
      public static bool ClassNameIs(TProgressDialog.TProgressDialogMeta Self, [System.Runtime.InteropServices.In] string Name)
      {
          return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }
      
      [Borland.Delphi.TMethodAttribute(4u)]
      [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
      public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TProgressDialog.TProgressDialogMeta Self)
      {
          return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }
      
      [Borland.Delphi.TMethodAttribute(4u)]
      public static System.Type ClassInfo(TProgressDialog.TProgressDialogMeta Self)
      {
          return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }
      
      [Borland.Delphi.TMethodAttribute(4u)]
      public static bool InheritsFrom(TProgressDialog.TProgressDialogMeta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
      {
          return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }
      
      [Borland.Delphi.TMethodAttribute(4u)]
      public static System.Reflection.MemberInfo MethodAddress(TProgressDialog.TProgressDialogMeta Self, [System.Runtime.InteropServices.In] string AName)
      {
          return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }
      
      [Borland.Delphi.TMethodAttribute(4u)]
      public static string MethodName(TProgressDialog.TProgressDialogMeta Self, System.Reflection.MemberInfo ACode)
      {
          return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }
      
      public object FieldAddress([System.Runtime.InteropServices.In] string AName)
      {
          return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }
      
      public void Dispatch(ref object Message)
      {
          Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
      
      /// <summary>
      /// The metaclass stores this type's handle, and its virtual method constructs a dialog from
      /// an owner, so instances can be created through a metaclass reference.
      /// </summary>
      [System.CLSCompliant(false)]
      [System.Runtime.InteropServices.ComVisible(false)]
      public class TProgressDialogMeta : Borland.Delphi.__na21253d601aa31a4612b438b
      {
          public static TProgressDialogMeta cp;
          public TProgressDialogMeta() : base()
          {
              FInstanceTypeHandle = typeof(TProgressDialog).TypeHandle;
          }
          
          public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
          {
              return new TProgressDialog(AOwner);
          }
          
          /// <summary>
          /// Creates the metaclass instance and forces TProgressDialog's type initializer to run.
          /// </summary>
          static TProgressDialogMeta()
          {
              cp = new TProgressDialog.TProgressDialogMeta();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProgressDialog).TypeHandle);
          }
          
          protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID)
          {
              Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
          }
      }
      /// <summary>
      /// Forces the unit class's type initializer to run before this class is first used.
      /// </summary>
      static TProgressDialog()
      {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProgressDialog.Units.ProgressDialog).TypeHandle);
      }
      
      /// <summary>
      /// Returns true only when a pending click is accepted by the handlers. Otherwise the flag is
      /// cleared and stepping continues.
      /// </summary>
      static bool CheckCancel([System.Runtime.InteropServices.In] TProgressDialog Self)
      {
          bool result = default(bool);
          result = false;
          if (Self.FCancelClicked)
          {
              {
                  bool LCanClose = true;
                  if (Self.FProcess < Self.Count)
                  {
                      // The process handler is asked first; the && below skips the dialog's
                      // handler when the process has already refused.
                      LCanClose = Self.FProcesses[Self.FProcess].DoCancel();
                  }
                  LCanClose = LCanClose && Self.DoCancel();
                  if (LCanClose)
                  {
                      if (Self.FProcess < Self.Count)
                      {
                          Self.FProcesses[Self.FProcess].DoAborted();
                          Self.FProcesses[Self.FProcess].DoEnd(false);
                      }
                      Self.DoAborted();
                      Self.DoEnd(false);
                      Self.FForm.ModalResult = Borland.Vcl.TModalResult.mrCancel;
                      result = true;
                  }
                  // Cleared whether or not the cancel went ahead, so after a veto the user must
                  // click again.
                  Self.FCancelClicked = false;
                  Self.FForm.Refresh();
              }
          }
          return result;
      }
  }
}

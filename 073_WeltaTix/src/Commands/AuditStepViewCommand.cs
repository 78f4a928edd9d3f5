/*
 * Opens an audit-step view for one post. Execute takes the post from its parameter, from a post
 * queued by Enqueue, or from the storage unit's last visited post. It then inserts an audit-step
 * model for that post under the first year and shows it in the view manager.
 */
namespace WeltaTix.Commands {
  using System;
  using System.Windows;
  using LogNetUnit;
  using AuditAppUnit;
  using AuditAppUnit.Units;
  using AuditStorageUnit;
  using BaseAppStorageUnit;
  using AuditBasicUnit;
  using DataModelTypes;
  using MvAuditStepModelsUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class AuditStepViewCommand : BaseCommand {

    /// <summary>
    /// An empty string means no post is queued.
    /// </summary>
    private string post = "";

    public AuditStepViewCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{F8865CC2-8672-40EE-B5AB-BF6A970648C7}", TLogLevel.llNormal, TLogType.ltInfo, "=> AuditStepViewCommand");
      LogFunctionCount.Add("{E4376AAE-C6EA-4408-BB9A-40EBE69F31DB}");

      string currentPost;
      // An explicit parameter wins over everything else and must be a string, otherwise the cast
      // throws.
      if (parameter == null) currentPost = (post.Equals("") ? GetCurrentAuditPost() : post); else currentPost = (string)parameter;

      TAuditStorageUnit auditStorageUnit = App.auditApp.ForceActiveStorageUnit;
      IMEPModel cyveviaViewModel = auditStorageUnit.AuditManager.InsertAuditStepModel("/root/years[1]/", currentPost);
      App.auditApp.MainForm.ViewManager.ShowView(cyveviaViewModel, null);
      // The post is cleared even when a parameter was used, so a queued post lasts for a single
      // Execute.
      post = "";

      Log.Msg("{61871B8B-AB49-4433-9408-990D4E6CE601}", TLogLevel.llNormal, TLogType.ltInfo, "AuditStepViewCommand =>");
    }

    public void Enqueue(string Post) {
      // The post is stored before the base Enqueue is called, so an Execute with a null parameter
      // after that uses it.
      post = Post; Enqueue();
    }

    public static string GetCurrentAuditPost() {
      if ((App.auditApp != null) && (App.auditApp.ActiveStorageUnit != null)) {
        return App.auditApp.ActiveStorageUnit.LastVisitedPost;
      }
      return "";
    }

    public override bool CanExecute(object parameter) {
      // Enabled only with an active view, with the start page hidden, and with an audit-step
      // template in the active storage unit.
      return (ActiveView() != null) && (!AuditAppUnit.NewMainForm.ShowStartPage) && (TAuditStepHandler.FindAuditStepTemplate(App.auditApp.ActiveStorageUnit) != null);
    }
  }
}

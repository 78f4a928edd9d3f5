/*
 * Opens the workpaper for an audit post. A caller can preset the post through Enqueue(string).
 * Otherwise Execute falls back to the post that AuditStepViewCommand reports as current.
 */
using System;
using System.Windows;
using MvNavigationTreeUnit;
using WeltaTix.Classes;
using AuditStorageUnit;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class WorkPaperViewCommand : BaseCommand
    {
        /// <summary>
        /// Pending post for the next Execute; an empty string means none was enqueued.
        /// </summary>
        string _post = "";

        public WorkPaperViewCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{0F4087FD-DFC3-46B1-9B94-781DC519EE98}", TLogLevel.llNormal, TLogType.ltInfo, "=> WorkPaperViewCommand");
            Classes.LogFunctionCount.Add("{6F4C9D4C-17CB-4253-83FD-AE21F05441E4}");
            
            string currentXElPost = _post.Equals("") ? AuditStepViewCommand.GetCurrentAuditPost() : _post;

            TWorkpaperItemMd.ExecuteWorkPaper(App.auditApp.ActiveStorageUnit, currentXElPost);
            // Cleared so that a later run without Enqueue uses the current post again; if
            // ExecuteWorkPaper throws, this reset is skipped and the post stays pending.
            _post = "";

            Classes.Log.Msg("{149B9226-B2FE-4724-B484-568DF371266E}", TLogLevel.llNormal, TLogType.ltInfo, "WorkPaperViewCommand =>");
        }

        public void Enqueue(string post)
        {
            _post = post;
            Enqueue();
        }
    }
}

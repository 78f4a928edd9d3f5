/*
 * Opens the checklist editor dialog. The command starts collapsed and can only execute when the
 * current user name is MASTER, compared case-insensitively, so "master" also passes.
 */
using System;
using System.Windows;
using CheckListEditorFormUnit;
using CyveviaSystemTypes;

namespace WeltaTix.Commands
{
    internal class EditCheckListCommand: BaseCommand
    {
        public EditCheckListCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            Visibility = Visibility.Collapsed;
        }
        public override void Execute(object parameter)
        {
            TCheckListEditorForm.ShowDlg();
        }

        public override bool CanExecute(object parameter)
        {
          return TMEPGlobal.GetInstance().UserName.Equals("MASTER", StringComparison.OrdinalIgnoreCase);

        }
    }
}

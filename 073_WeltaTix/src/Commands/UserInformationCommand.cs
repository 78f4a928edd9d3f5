/*
 * Shows the customer information dialog for viewing and editing, through the global CustomerInfo
 * object cast to TReCustomerInfo.
 */
using Microsoft.VisualBasic;
using Cyvevia.MGsystemtypes;
using CyveviaSystemTypes;
using CustomerInfo2011Unit;
using ReCustomerinfoUnit;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class UserInformationCommand : BaseCommand
    {
        public UserInformationCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{B3061B57-E39B-48A6-8D2E-D46E0FFC5624}", TLogLevel.llFull, TLogType.ltInfo, "=> UserInformationCommand");
            LogFunctionCount.Add("{FB6A67BD-F117-48FE-AA72-517A43D63DD3}");
            (TMEPGlobal.GetInstance().CustomerInfo as TReCustomerInfo).ShowAndModifyCustomerInfo("'DLG_CustomerInfo");

            // The exit log line is written only if the dialog call returns without throwing.
            Log.Msg("{F776FE92-792D-439B-8869-5084AD0AC43B}", TLogLevel.llFull, TLogType.ltInfo, "UserInformationCommand =>");
        }
    }
}

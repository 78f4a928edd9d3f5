/*
 * Command that passes the active storage unit to TAuditFormMd.DumpModelToFile to write its model
 * out to a file.
 */
using AuditFormMdUnit;

namespace WeltaTix.Commands
{
  internal class DumpMvXmlStructureCommand : BaseCommand
  {
    public DumpMvXmlStructureCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
    }
    public override void Execute(object parameter)
    {
      TAuditFormMd.DumpModelToFile(App.auditApp.ActiveStorageUnit);

    }
  }
}

// ReportNameFormUnit (001): the shared instances that the class references restated in ReportNameFormUnit.Metaclasses.cs set in their
// class constructors (the first commit does not declare the fields; those of other units' helpers are left to them).
namespace ReportNameFormUnit
{
  partial class TInteger { partial class oc { public static oc bvd; } }
}
namespace ExecuteWpItemWithIdCommand
{
  partial class TExecuteWpItemWithIdCommand { partial class od { public static od bve; } }
}
namespace CommandQueueUnit
{
  partial class TQueueCommand { partial class oe { public static oe bvf; } }
}
namespace AuditWpNavigatorUnit
{
  partial class TAuditWpNavigator { partial class og { public static og bvh; } }
}
namespace AuditWpTemplateFunctionsUnit
{
  partial class TWpTemplateFunctions { partial class oh { public static oh bvi; } }
}
namespace WpMetadataUnit
{
  partial class TWpMetadata { partial class oi { public static oi bvj; } }
}
namespace AuditWpTemplateArchiveUnit
{
  partial class EWpTemplateCanNotConvert { partial class oj { public static oj bvk; } }
  partial class EWpTemplate { partial class ok { public static ok bvl; } }
}
namespace RePrintTreeClassUnit
{
  partial class TWpPrintNode { partial class ol { public static ol bvm; } }
}
namespace AuditWpRoutinesUnit
{
  partial class TWpDlg { partial class om { public static om bvn; } }
}
namespace MvAuditStepModelsUnit
{
  partial class TSortedStepsList { partial class oq { public static oq bvp; } }
  partial class TStepListUnderPostType { partial class os { public static os bvq; } }
  partial class TGuidColMd { partial class ox { public static ox bvv; } }
}
namespace AuditConversionUnit
{
  partial class EConversionException { partial class ow { public static ow bvu; } }
}
namespace AuditWpUtilsUnit
{
  partial class TReWordProcessorAttribute { partial class pa { public static pa bvy; } }
  partial class TWpUtils { partial class pb { public static pb bvz; } }
}
namespace RemFileOptionsUnit
{
  partial class TRemFileOptions { partial class pd { public static pd bwb; } }
}

/*
 * Forces the static constructors of the Delphi System unit and then the audit form, app storage,
 * navigation tree, audit storage, audit model manager and model unit classes to run before this
 * class finishes initializing. The class declares nothing else, so touching it only guarantees
 * those units have started, in the listed order.
 */
namespace AuditFormHelperUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;

  using AuditFormMdUnit.Units;
  using BaseAppStorageUnit.Units;
  using MvNavigationTreeUnit.Units;
  using AuditStorageUnit.Units;
  using AuditModelManagerUnit.Units;
  using MvModelUnit.Units;

  public sealed class AuditFormHelperUnit
  {
    static AuditFormHelperUnit()
    {
      // RuntimeHelpers.RunClassConstructor runs a type's static constructor if it has not run yet
      // and otherwise does nothing, so these calls fix the start-up order, with System first.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
}
  }
}

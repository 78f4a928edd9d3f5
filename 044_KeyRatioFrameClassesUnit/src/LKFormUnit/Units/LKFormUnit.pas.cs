/*
 * A unit class whose static constructor makes the listed framework units and BasSniFormUnit
 * initialize before calling the empty Initialize. Its nested TypeReferences names the TLkForm
 * type.
 */
namespace LKFormUnit.Units
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  public sealed class LKFormUnit
  {
    #region Static code
    /// <summary>
    /// Units are initialized in the order listed. BasSniFormUnit pulls in
    /// LineInBusinessFileUtilsUnit, which requests LKFormUnit again. If initialization starts here,
    /// the runtime sees this constructor already running on the thread and returns at once, so
    /// those units finish before this one does. Reordering or adding dependencies can change which
    /// unit is initialized when.
    /// </summary>
    static LKFormUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LKFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BasSniFormUnit.Units.BasSniFormUnit).TypeHandle);
      Initialize();
    }
    #endregion

    #region Methods
    public static void Initialize()
    {
    }
    #endregion

    #region Classes
    /// <summary>
    /// Holds a field of type TLkForm so this unit class refers to that form type; nothing here
    /// assigns it.
    /// </summary>
    private class TypeReferences
    {
      private TLkForm TLkForm;
    }
    #endregion
  }
}

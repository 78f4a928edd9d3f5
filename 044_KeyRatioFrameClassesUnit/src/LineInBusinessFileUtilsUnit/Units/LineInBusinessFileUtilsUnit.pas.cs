/*
 * A unit class that forces SniUnit, SniUnit2, the system utilities, LKFormUnit and several
 * framework units to initialize, then calls the empty Initialize. It also publishes one string
 * constant and names TLineInBusinessFiles through TypeReferences.
 */
namespace LineInBusinessFileUtilsUnit.Units
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  public sealed class LineInBusinessFileUtilsUnit
  {
    #region Constants
    public const string cScbSniPass = "scb_sni_password";
    #endregion

    #region Static code
    /// <summary>
    /// Requesting this type's own class constructor from inside it returns at once because that
    /// constructor is already running. LKFormUnit depends on BasSniFormUnit, which depends on this
    /// unit. Whichever of the three starts first therefore finishes last, and the others see it
    /// only partly initialized.
    /// </summary>
    static LineInBusinessFileUtilsUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LineInBusinessFileUtilsUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SniUnit.Units.SniUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SniUnit2.Units.SniUnit2).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LKFormUnit.Units.LKFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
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
    /// Refers to TLineInBusinessFiles through an unassigned private field.
    /// </summary>
    private class TypeReferences
    {
      private TLineInBusinessFiles TLineInBusinessFiles;
    }
    #endregion
  }
}

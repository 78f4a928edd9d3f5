/*
 * A unit class in the same form as SniUnit. Its static constructor initializes a list of framework
 * units, including Db, DBTables, DBGrids and ADODB, then calls the empty Initialize, and
 * TypeReferences names TSniTable2.
 */
namespace SniUnit2.Units
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  public sealed class SniUnit2
  {
    #region Static code
    /// <summary>
    /// A class constructor runs only once per application domain. Units already initialized by
    /// SniUnit, which LineInBusinessFileUtilsUnit requests just before this one, are therefore
    /// skipped here. The own-type call at the start returns at once because this constructor is
    /// already running.
    /// </summary>
    static SniUnit2()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SniUnit2).TypeHandle);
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
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBTables).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DBGrids).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
      Initialize();
    }
    #endregion

    #region Methods
    /// <summary>
    /// Has no body, so this unit's start-up consists only of the initialization requested above.
    /// </summary>
    public static void Initialize()
    {
    }
    #endregion

    #region Classes
    /// <summary>
    /// Names TSniTable2 through a private field that is never assigned in this class.
    /// </summary>
    private class TypeReferences
    {
      private TSniTable2 TSniTable2;
    }
    #endregion
  }
}

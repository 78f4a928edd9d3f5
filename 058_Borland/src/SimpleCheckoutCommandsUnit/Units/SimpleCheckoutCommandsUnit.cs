/*
 * Declares the class-reference objects for the checkout command types TSimpleCheckoutCommand,
 * TXml, TMoveFileToNetwork and TSimpleCheckoutCommandList. Each one is a nested class derived from
 * ___Root. It keeps a single static Instance, records the handle of the type it describes, and
 * builds objects through CreateInstance overloads that forward to matching constructors. Each
 * static constructor creates the singleton and then forces the described type's own static
 * constructor to run. TMoveFileToNetworkClass derives from TSimpleCheckoutCommandClass and links
 * to that singleton as FClassParent. TagName gives each command class a tag string.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.Runtime.InteropServices;

using Borland.Vcl.Units;
using Borland.Vcl;

namespace SimpleCheckoutCommandsUnit.Units
{
/// <summary>
/// The static constructor runs the empty Initialization method once, before this class is first
/// accessed.
/// </summary>
public sealed class SimpleCheckoutCommandsUnit 
{
  static SimpleCheckoutCommandsUnit()
  {
    Initialization();
  }

  public static void Initialization()
	{
  }

  #region Legacy run-time type information

  private class LegacyTypeInfo
  {
    private TBuildVersion TBuildVersion;
    private TSimpleCheckoutCommand TSimpleCheckoutCommand;
    private TMoveFileToNetwork TMoveFileToNetwork;
    private TSimpleCheckoutCommandList TSimpleCheckoutCommandList;
  }

  #endregion
}
}
namespace SimpleCheckoutCommandsUnit
{
///<summary>
///            Klasse som representerar alla kommand som kan ligga i ett fil i CC-mappen.
///        </summary>
 [TUnitName("SimpleCheckoutCommandsUnit")]

public partial class TSimpleCheckoutCommand 
{
  #region Legacy run-time type information
  /// <summary>
  /// ComVisible(false) hides the class from COM, and CLSCompliant(false) exempts it from the
  /// assembly's CLS checks.
  /// </summary>
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TSimpleCheckoutCommandClass: Borland.Delphi.___Root
  {
    /// <summary>
    /// The one shared instance, assigned in the static constructor; TMoveFileToNetworkClass reads
    /// it as its parent link.
    /// </summary>
    internal static TSimpleCheckoutCommandClass Instance;

    public TSimpleCheckoutCommandClass()
    {
      FInstanceTypeHandle = typeof(TSimpleCheckoutCommand).TypeHandle;
    }
    
    static TSimpleCheckoutCommandClass()
    {
      Instance = new TSimpleCheckoutCommand.TSimpleCheckoutCommandClass();
      // The singleton is created first, then TSimpleCheckoutCommand's static constructor is forced
      // to run, so using this class object also initialises the type it describes;
      // RunClassConstructor does nothing if that constructor has already run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleCheckoutCommand).TypeHandle);
    }
    
    public virtual object CreateInstance(String ConnectedToLocalFile)
    {
      return new TSimpleCheckoutCommand(ConnectedToLocalFile);
    }
    
    /// <summary>
    /// The base tag is an empty string; the subclass below overrides it with its own tag.
    /// </summary>
    public virtual String TagName()
    {
      return "";
    }
    
  }
  #endregion
}
}
namespace SimpleCheckoutCommandsUnit
{

///<summary>
///            Helper Klass för XML.
///        </summary>
internal partial class TXml 
{
  #region Legacy run-time type information
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TXmlClass: Borland.Delphi.___Root
  {
    internal static TXmlClass Instance;

    public TXmlClass()
    {
      FInstanceTypeHandle = typeof(TXml).TypeHandle;
    }
    
    static TXmlClass()
    {
      Instance = new TXml.TXmlClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXml).TypeHandle);
    }
    
    public virtual object CreateInstance()
    {
      return new TXml();
    }
    
  }
  #endregion
}
}
namespace SimpleCheckoutCommandsUnit
{

///<summary>
///            Hanterar när en fil som ligger lokalt ska flyttas över till nätverket.
///        </summary>
 [TUnitName("SimpleCheckoutCommandsUnit")]

public partial class TMoveFileToNetwork : TSimpleCheckoutCommand
{
  #region Legacy run-time type information
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TMoveFileToNetworkClass: TSimpleCheckoutCommand.TSimpleCheckoutCommandClass
  {
    /// <summary>
    /// The new modifier hides the base Instance field, so TMoveFileToNetworkClass.Instance and
    /// TSimpleCheckoutCommandClass.Instance are two separate singletons.
    /// </summary>
    internal static new TMoveFileToNetworkClass Instance;

    public TMoveFileToNetworkClass()
    {
      FInstanceTypeHandle = typeof(TMoveFileToNetwork).TypeHandle;
      // Reading the parent's Instance runs TSimpleCheckoutCommandClass's static constructor if it
      // has not run yet, so this class object is linked to the parent singleton, as in the command
      // hierarchy.
      FClassParent = TSimpleCheckoutCommand.TSimpleCheckoutCommandClass.Instance;
    }
    
    static TMoveFileToNetworkClass()
    {
      Instance = new TMoveFileToNetwork.TMoveFileToNetworkClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMoveFileToNetwork).TypeHandle);
    }
    
    /// <summary>
    /// The overloads mirror TMoveFileToNetwork's constructors: no arguments, the connected local
    /// file alone, or that file plus the local and original data file names.
    /// </summary>
    public virtual object CreateInstance()
    {
      return new TMoveFileToNetwork();
    }
    
    public virtual object CreateInstance(String ConnectedToLocalFile, String LocalDataFileName, 
      String OriginalDataFileName)
    {
      return new TMoveFileToNetwork(ConnectedToLocalFile, LocalDataFileName, OriginalDataFileName);
    }
    
    public override String TagName()
    {
      // Fixed tag for move-to-network commands, replacing the base class's empty string.
      return "move-file-to-network";
    }
    
    public virtual object CreateInstance(String ConnectedToLocalFile)
    {
      return new TMoveFileToNetwork(ConnectedToLocalFile);
    }
    
  }
  #endregion
}
}
namespace SimpleCheckoutCommandsUnit
{

///<summary>
///            En lista med alla SimpleCheckoutCommand som finns för en viss fil
///        </summary>
 [TUnitName("SimpleCheckoutCommandsUnit")]

public partial class TSimpleCheckoutCommandList : IDisposable
{
  #region Legacy run-time type information
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class TSimpleCheckoutCommandListClass: Borland.Delphi.___Root
  {
    internal static TSimpleCheckoutCommandListClass Instance;

    public TSimpleCheckoutCommandListClass()
    {
      FInstanceTypeHandle = typeof(TSimpleCheckoutCommandList).TypeHandle;
    }
    
    static TSimpleCheckoutCommandListClass()
    {
      Instance = new TSimpleCheckoutCommandList.TSimpleCheckoutCommandListClass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSimpleCheckoutCommandList).TypeHandle);
    }
    
    public virtual object CreateInstance()
    {
      return new TSimpleCheckoutCommandList();
    }
    
  }
  #endregion
}
}

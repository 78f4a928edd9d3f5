/*
 * Models a four-part version (major, minor, release, build) in which -1 marks an absent part. It
 * parses a version from dotted text, compares two versions part by part, and prints a version back
 * with dots or underscores. ParseVersion fills the parts through ExtractVersionPart, which
 * consumes its ref string one field per call, so the four calls must stay in order.
 * TCyveviaAppVersion pairs one parsed TBuildVersion with a free display string.
 */
namespace VersionUnit
{
  using System;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

                      
  /// <summary>
  /// Represents the Delphi type of record VersionUnit.TBuildVersion
  /// </summary>
  [StructLayout(LayoutKind.Auto), TUnitName("VersionUnit")]
  public struct TBuildVersion
  {
    /// <summary>
    /// -1 means the part is absent; IsEmpty and both ToString methods depend on that marker.
    /// </summary>
    public int MajorVersion;
    
    
    public int MinorVersion;
    
    
    public int Release;
    
    
    public int Build;
    
    
    /// <summary>
    /// Declares -1, the absent marker, as the default for each of the four parts.
    /// </summary>
    public void Init([System.Runtime.InteropServices.DefaultParameterValue(-1)] int MajorVersion, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int MinorVersion, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Release, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Build)
    {
      
      this.MajorVersion = MajorVersion;
      this.MinorVersion = MinorVersion;
      this.Release = Release;
      this.Build = Build;
    }
    
    
    /// <summary>
    /// Compares lexicographically, so the first part that differs decides, and any result that is
    /// neither equal nor less is cvGreaterThan. -1 compares like any int, so an absent part ranks
    /// below 0: (1,2,-1,-1) is less than (1,2,0,-1).
    /// </summary>
    public TCmpValue Compare(TBuildVersion Version)
    {
      if ((MajorVersion == Version.MajorVersion) && (MinorVersion == Version.MinorVersion) && (Release == Version.Release) && 
        (Build == Version.Build)) return TCmpValue.cvEqualTo; else if ((MajorVersion < Version.MajorVersion) || (MajorVersion == Version.MajorVersion) && (MinorVersion < Version.MinorVersion) || (MajorVersion == Version.MajorVersion) && (MinorVersion == Version.MinorVersion) && (Release < Version.Release) || 
        (MajorVersion == Version.MajorVersion) && (MinorVersion == Version.MinorVersion) && (Release == Version.Release) && (Build < Version.Build)) return TCmpValue.cvLessThan; else return TCmpValue.cvGreaterThan;
    }
    
    
    /// <summary>
    /// Parses into a temporary before comparing; text with no numeric fields gives all -1 parts and
    /// so ranks below any version whose major part is 0 or more.
    /// </summary>
    public TCmpValue Compare(string Version)
    {
      TBuildVersion other = new TBuildVersion();
      other.ParseVersion(Version);
      return Compare(other);
    }
    
    
    public bool Equal(TBuildVersion Version)
    {
      return (Compare(Version) == TCmpValue.cvEqualTo);
    }
    
    
    public bool Equal(string Version)
    {
      return (Compare(Version) == TCmpValue.cvEqualTo);
    }
    
    
    /// <summary>
    /// True only when all four parts are -1, as after ParseVersion("").
    /// </summary>
    public bool IsEmpty()
    {
      return ((MajorVersion == -1) && (MinorVersion == -1) && (Release == -1) && (Build == -1));
    }
    
    
    public bool LessThan(TBuildVersion Version)
    {
      return (Compare(Version) == TCmpValue.cvLessThan);
    }
    
    
    public bool LessThan(string Version)
    {
      return (Compare(Version) == TCmpValue.cvLessThan);
    }
    
    
    public bool GreaterThan(TBuildVersion Version)
    {
      return (Compare(Version) == TCmpValue.cvGreaterThan);
    }
    
    
    public bool GreaterThan(string Version)
    {
      return (Compare(Version) == TCmpValue.cvGreaterThan);
    }
    
    
    /// <summary>
    /// Each call takes the next field from the shared ref string. Once that string is empty, the
    /// remaining parts read as -1.
    /// </summary>
    public void ParseVersion(string Version)
    {
      
      this.MajorVersion = ExtractVersionPart(ref Version);
      this.MinorVersion = ExtractVersionPart(ref Version);
      this.Release = ExtractVersionPart(ref Version);
      this.Build = ExtractVersionPart(ref Version);
    }
    
    
    /// <summary>
    /// Drops release and build so only major.minor is printed; for example, 2,5,1,7 prints as
    /// "2.5".
    /// </summary>
    public void TruncRelease()
    {
      this.Release = -1;
      this.Build = -1;
    }
    
    
    /// <summary>
    /// Returns "" when MajorVersion is -1; otherwise it appends each later part that is not
    /// negative. A gap such as 1,-1,3,-1 prints "1.3", which would parse back with 3 as the minor
    /// part.
    /// </summary>
    public override string ToString()
    {
      if (MajorVersion == -1) return "";
      string retVal = SysUtils.IntToStr(MajorVersion);
      if (MinorVersion > -1) retVal = retVal + "." + SysUtils.IntToStr(MinorVersion);
      if (Release > -1) retVal = retVal + "." + SysUtils.IntToStr(Release);
      if (Build > -1) retVal = retVal + "." + SysUtils.IntToStr(Build);
      return retVal;
    }
    
    
    /// <summary>
    /// Same rules as ToString but joined with '_'; for example, 4,0,2,-1 gives "4_0_2".
    /// </summary>
    public string ToString_Underscore()
    {
      if (MajorVersion == -1) return "";
      string retVal = SysUtils.IntToStr(MajorVersion);
      if (MinorVersion > -1) retVal = retVal + "_" + SysUtils.IntToStr(MinorVersion);
      if (Release > -1) retVal = retVal + "_" + SysUtils.IntToStr(Release);
      if (Build > -1) retVal = retVal + "_" + SysUtils.IntToStr(Build);
      return retVal;
    }
    
    
    static TBuildVersion() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);}
    
    
    /// <summary>
    /// Splits the field before the first dot, found by Pos, off the ref string. With no dot, the
    /// whole remainder becomes the field and Version is set to "", so later calls also yield -1.
    /// </summary>
    private static int ExtractVersionPart(ref string Version)
    {
      int p = Borland.Delphi.Units.System.Pos(".", Version);
      string s;
      if (p > 0)
      {
        s = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Version, 1, p - 1);
        Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Version, 1, p);
      }
      else
      {
        s = Version;
        Version = "";
      };
      // Text that StrToIntDef cannot parse also yields -1, the absent marker.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(s), "") == 0) return -1; else return SysUtils.StrToIntDef(s, -1);
    }
    
  }
  
  [TUnitName("VersionUnit")]
  public class TCyveviaAppVersion
  {
    
    /// <summary>
    /// Held by value, so the Internal getter returns a copy, and calling ParseVersion or
    /// TruncRelease on that copy leaves this object unchanged.
    /// </summary>
    internal TBuildVersion FInternal = new TBuildVersion();
    internal string FVisual = "";
    
    public TCyveviaAppVersion() : base() {
      // ParseVersion("") sets all four parts to -1, so Internal.IsEmpty() is true and
      // Internal.ToString() gives "".
      FInternal.ParseVersion("");
      FVisual = "";
    }
    
    
    public TCyveviaAppVersion(string Internal, string Visual) : base() {
      FInternal.ParseVersion(Internal);
      FVisual = Visual;
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public TBuildVersion Internal
    {
      get
      {
        return FInternal;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string Visual
    {
      get
      {
        return FVisual;
      }
      
    }
    
    /// <summary>
    /// Disposes of the instance.
    /// </summary>
    public void Free() {TObjectHelper.Free(this);}

    /// <summary>
    /// Returns a reference to the runtime class.
    /// </summary>
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() {return TObjectHelper.ClassType(this);}

    /// <summary>
    /// Returns the name of the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string ClassName(ei Self) {return TObjectHelper.ClassName((TClass)(object)Self);}

    /// <summary>
    /// Returns true if the passed name maps to the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool ClassNameIs(ei Self, [In] string Name) {return TObjectHelper.ClassNameIs((TClass)(object)Self, Name);}

    /// <summary>
    /// Returns a reference to the parent runtime class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
[return: TAliasType(typeof(TClass))]
public static TClass ClassParent(ei Self) {return TObjectHelper.ClassParent((TClass)(object)Self);}

    /// <summary>
    /// Low-level method that returns a pointer to the requested class info.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static Type ClassInfo(ei Self) {return TObjectHelper.ClassInfo((TClass)(object)Self);}

    /// <summary>
    /// Returns true if a certain runtime class is identical to or a parent of another class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool InheritsFrom(ei Self, TClass AClass) {return TObjectHelper.InheritsFrom((TClass)(object)Self, AClass);}

    /// <summary>
    /// Returns info about a member given a member name.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static MemberInfo MethodAddress(ei Self, [In] string AName) {return TObjectHelper.MethodAddress((TClass)(object)Self, AName);}

    /// <summary>
    /// Returns the method name assigned to the given pointer.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string MethodName(ei Self, MemberInfo ACode) {return TObjectHelper.MethodName((TClass)(object)Self, ACode);}

    /// <summary>
    /// Returns the address of a field.
    /// </summary>
public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}

    /// <summary>
    /// Runtime dispatch mechanism.
    /// </summary>
public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}

    /// <summary>
    /// Represents a forward declared alias handle to the Delphi class VersionUnit.TCyveviaAppVersion.
    /// </summary>
    [TUnitName("VersionUnit")]
    public class ei {}
    
    static TCyveviaAppVersion() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);}
    
  }
}

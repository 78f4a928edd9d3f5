/*
 * Holds the descriptive data of one template file as a record with no setters. Every value is
 * fixed by the constructor and read back through read-only properties, so a changed version needs
 * a new instance, and Duplicate builds a field-for-field copy. The template file list and the
 * selection list store these objects, and the template list looks them up by the Guid string.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;

namespace WpFileUnit
{
  [TUnitNameAttribute("WpFileUnit")]
  public partial class TWpFile
  {
    internal string FFileName;
    internal string FTemplateName;
    internal string FCaption;
    internal string FLanguage;
    internal string FLanguageText;
    internal string FGuid;
    internal string FCategory;
    internal string FTreeTag;
    /// <summary>
    /// Backs PureWp, which reads it through GetPureWp.
    /// </summary>
    internal bool FMakePureWp;
    internal string FChangedByApp;
    internal string FChangesOnDate;
    internal string FChangesOnTime;
    /// <summary>
    /// -1 unless the constructor was given an explicit position.
    /// </summary>
    internal int FOldStreamPosition;

    /// <summary>
    /// Both this method and the PureWp property return FMakePureWp; any change to how PureWp is
    /// derived belongs here.
    /// </summary>
    internal bool GetPureWp()
    {
      return FMakePureWp;
    }

    /// <summary>
    /// The parameter order differs from the field order: TemplateName comes before Caption here, so
    /// Duplicate and all callers must pass arguments in this order. OldStreamPosition defaults to
    /// -1 when omitted. None of the strings are checked, so null or empty values are stored as
    /// given.
    /// </summary>
    public TWpFile(string FileName, [In] string TemplateName, [In] string Caption, [In] string Language, [In] string LanguageText, [In] string Guid, [In] string Category, [In] string TreeTag, [In] bool MakePureWp, [In] string ChangedByApp, [In] string ChangesOnDate, [In] string ChangesOnTime, [Optional] [DefaultParameterValue(-1)] int OldStreamPosition)
    {
      FFileName = FileName;
      FCaption = Caption;
      FTemplateName = TemplateName;
      FLanguage = Language;
      FGuid = Guid;
      FCategory = Category;
      FTreeTag = TreeTag;
      FMakePureWp = MakePureWp;
      FOldStreamPosition = OldStreamPosition;
      FLanguageText = LanguageText;
      FChangedByApp = ChangedByApp;
      FChangesOnDate = ChangesOnDate;
      FChangesOnTime = ChangesOnTime;
    }

    /// <summary>
    /// Passes every field back in the constructor's parameter order, including FOldStreamPosition,
    /// so the copy keeps the stored position rather than falling back to the -1 default. The string
    /// references are shared, which has no effect because strings are immutable and this class has
    /// no setters.
    /// </summary>
    public TWpFile Duplicate()
    {
      return new TWpFile(FFileName, FTemplateName, FCaption, FLanguage, FLanguageText, FGuid, FCategory, FTreeTag, FMakePureWp, FChangedByApp, FChangesOnDate, FChangesOnTime, FOldStreamPosition);
    }

    /// <summary>
    /// Browsable(false) hides this and the following read-only properties from design-time property
    /// grids; each one returns its backing field unchanged.
    /// </summary>
    [System.ComponentModel.Browsable(false)]

    public string FileName
    {
      get
      {
        return FFileName;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string Caption
    {
      get
      {
        return FCaption;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string TemplateName
    {
      get
      {
        return FTemplateName;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string Language
    {
      get
      {
        return FLanguage;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string LanguageText
    {
      get
      {
        return FLanguageText;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string Guid
    {
      get
      {
        return FGuid;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string Category
    {
      get
      {
        return FCategory;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string TreeTag
    {
      get
      {
        return FTreeTag;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string ChangedByApp
    {
      get
      {
        return FChangedByApp;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string ChangesOnDate
    {
      get
      {
        return FChangesOnDate;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public string ChangesOnTime
    {
      get
      {
        return FChangesOnTime;
      }
    }

    /// <summary>
    /// Returns -1 when the instance was built without a position.
    /// </summary>
    [System.ComponentModel.Browsable(false)]

    public int OldStreamPosition
    {
      get
      {
        return FOldStreamPosition;
      }
    }

    [System.ComponentModel.Browsable(false)]

    public bool PureWp
    {
      get
      {
        return GetPureWp();
      }
    }

    /// <summary>
    /// Releases the instance through TObjectHelper; the members below also forward unchanged.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(MetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]

    public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}

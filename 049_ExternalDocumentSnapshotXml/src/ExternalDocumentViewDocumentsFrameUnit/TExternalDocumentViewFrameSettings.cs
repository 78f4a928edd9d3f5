/*
 * Holds the display and save options of an external-document view frame and moves them to and from
 * the settings store returned by TMEPSettings.GetInstance, under a section built from
 * ExternalDocuments plus an optional sub-section name. The display mode is stored as a word and
 * mapped back to the enum by a matching pair of conversion methods. Visible groups are stored as a
 * count key followed by one indexed key per group, so writing and reading must use the same
 * layout. GroupNameForNewDocuments and MetaDataForNewDocuments are kept only in memory, and
 * Dispose releases the group list that this object owns.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ExternalDocumentViewDocumentsFrameUnit;

namespace ExternalDocumentViewDocumentsFrameUnit
{
  [Borland.Delphi.TUnitName("ExternalDocumentViewDocumentsFrameUnit")]
  public partial class TExternalDocumentViewFrameSettings : IDisposable
  {
    internal TShowDocumentTypeIcons FShowDocumentTypeIcons;
    internal bool FSaveAsLinkSetting;
    internal bool FAsLinkCheckedByDefault;
    internal string FDefaultDescriptionOfDocument;
    internal Borland.Vcl.TStringList FVisibleGroups;
    internal int FLevelsInTree;
    internal string FDefaultDirectory;
    internal string FGroupNameForNewDocuments;
    internal Borland.Vcl.IXMLDocument FMetaDataForNewDocuments;
    protected internal bool Disposed_;
    /// <summary>
    /// Maps each of the five named values to its stored word and returns null for any other value;
    /// GetShowDocumentTypeIconsFromString and both persistence methods rely on these exact words.
    /// </summary>
    internal string GetShowDocumentTypeIconsAsString(TShowDocumentTypeIcons aShowDocumentTypeIcons)
    {
      string Result;
      switch (aShowDocumentTypeIcons)
      {
        case TShowDocumentTypeIcons.diNone: Result = @"None"; break;
        case TShowDocumentTypeIcons.diAll: Result = @"All"; break;
        case TShowDocumentTypeIcons.diAllLinks: Result = @"AllLinks"; break;
        case TShowDocumentTypeIcons.diBrokenLinks: Result = @"BrokenLinks"; break;
        case TShowDocumentTypeIcons.diEmbedded: Result = @"Embedded"; break;
        default: Result = null; break;
      }
      return Result;
    }

    /// <summary>
    /// Starts from diNone and tests the words for All, AllLinks, BrokenLinks and Embedded in turn,
    /// taking the first whose helper call returns zero. Any other input, including None, yields
    /// diNone, so an unknown stored word falls back to showing no icons.
    /// </summary>
    internal TShowDocumentTypeIcons GetShowDocumentTypeIconsFromString(string aValue)
    {
      TShowDocumentTypeIcons Result;
      Result = TShowDocumentTypeIcons.diNone;
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetShowDocumentTypeIconsAsString(TShowDocumentTypeIcons.diAll), aValue) == 0) { Result = TShowDocumentTypeIcons.diAll; }
      else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetShowDocumentTypeIconsAsString(TShowDocumentTypeIcons.diAllLinks), aValue) == 0) { Result = TShowDocumentTypeIcons.diAllLinks; }
      else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetShowDocumentTypeIconsAsString(TShowDocumentTypeIcons.diBrokenLinks), aValue) == 0) { Result = TShowDocumentTypeIcons.diBrokenLinks; }
      else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GetShowDocumentTypeIconsAsString(TShowDocumentTypeIcons.diEmbedded), aValue) == 0) { Result = TShowDocumentTypeIcons.diEmbedded; }
      return Result;
    }

    /// <summary>
    /// These values are also what the Read method falls back to for keys missing from the store,
    /// because each read passes the current field as its default.
    /// </summary>
    protected internal TExternalDocumentViewFrameSettings() : base()
    {
      FShowDocumentTypeIcons = TShowDocumentTypeIcons.diAll;
      FSaveAsLinkSetting = true;
      FAsLinkCheckedByDefault = false;
      FDefaultDescriptionOfDocument = "";
      FVisibleGroups = new Borland.Vcl.TStringList();
      FLevelsInTree = -1;
      FDefaultDirectory = "";
      FGroupNameForNewDocuments = "";
      FMetaDataForNewDocuments = null;
    }

    /// <summary>
    /// Class procedure whose Self metaclass argument is ignored; each call returns a fresh instance
    /// holding the constructor defaults, which the caller then owns and must dispose.
    /// </summary>
    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static TExternalDocumentViewFrameSettings GetDefaultSettings(TExternalDocumentViewFrameSettings.t Self)
    {
      return new TExternalDocumentViewFrameSettings();
    }

    /// <summary>
    /// Disposed_ makes repeated calls harmless: the list is freed once. It frees whichever list the
    /// field holds at that time, including one assigned through the VisibleGroups setter.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        FVisibleGroups.Free();
        FMetaDataForNewDocuments = null;
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Every value except DefaultDirectory is read with the current field as its default, so a
    /// missing key leaves that setting unchanged, while a missing DefaultDirectory becomes the
    /// empty string.
    /// </summary>
    public void ReadSettingsFromRegistry(string aSubSectionName)
    {
      CYVEVIASettingsUnit.TMEPSettings CYVEVIASettings;
      int GroupCount;
      int LastIndex;
      int Index;
      string VisibleGroup;
      string SubSectionName;
      SubSectionName = @"ExternalDocuments";
      // The sub-section name is appended after a backslash only when this helper call returns
      // nonzero, giving a section of the form ExternalDocuments\name.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aSubSectionName, "") != 0)
      {
        SubSectionName = SubSectionName + @"\" + aSubSectionName;
      }
      CYVEVIASettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
      FShowDocumentTypeIcons = GetShowDocumentTypeIconsFromString(CYVEVIASettings.ReadString(SubSectionName, @"ShowDocumentTypeIcons", GetShowDocumentTypeIconsAsString(FShowDocumentTypeIcons), false));
      FSaveAsLinkSetting = CYVEVIASettings.ReadBool(SubSectionName, @"SaveAsLinkSetting", FSaveAsLinkSetting, false);
      FAsLinkCheckedByDefault = CYVEVIASettings.ReadBool(SubSectionName, @"AsLinkCheckedByDefault", FAsLinkCheckedByDefault, false);
      FDefaultDescriptionOfDocument = CYVEVIASettings.ReadString(SubSectionName, @"DefaultDescriptionOfDocument", FDefaultDescriptionOfDocument, false);
      // The stored count decides how many indexed keys are read; when it is absent, the current
      // size of the list is used instead.
      GroupCount = CYVEVIASettings.ReadInteger(SubSectionName, @"VisibleGroupsCount", FVisibleGroups.Count, false);
      Index = 0;
      LastIndex = GroupCount - 1;
      // Example: a count of 3 gives LastIndex 2, which is raised to 3 so the loop reads
      // VisibleGroups0, VisibleGroups1 and VisibleGroups2 and stops when Index reaches 3. A count
      // of 0 or less skips the loop.
      if (LastIndex >= Index)
      {
        LastIndex = LastIndex + 1;
        do
        {
          VisibleGroup = CYVEVIASettings.ReadString(SubSectionName, @"VisibleGroups" + SysUtils.IntToStr(Index), "", false);
          // Missing keys come back as the empty default; an entry is added only when this helper
          // call returns nonzero.
          if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(VisibleGroup, "") != 0)
          {
            FVisibleGroups.Add(VisibleGroup);
          }
          ++Index;
        }
        while (Index != LastIndex);
      }
      FLevelsInTree = CYVEVIASettings.ReadInteger(SubSectionName, @"LevelsInTree", FLevelsInTree, false);
      FDefaultDirectory = CYVEVIASettings.ReadString(SubSectionName, @"DefaultDirectory", "", false);
    }

    /// <summary>
    /// Mirrors ReadSettingsFromRegistry key for key, so the two must be changed together. The
    /// version number is written to the section before any value.
    /// </summary>
    public void WriteSettingsToRegistry(string aSubSectionName)
    {
      CYVEVIASettingsUnit.TMEPSettings CYVEVIASettings;
      int LastIndex;
      int Index;
      string SubSectionName;
      SubSectionName = @"ExternalDocuments";
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aSubSectionName, "") != 0)
      {
        SubSectionName = SubSectionName + @"\" + aSubSectionName;
      }
      CYVEVIASettings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
      CYVEVIASettings.WriteVersionNr(SubSectionName, false);
      CYVEVIASettings.WriteString(SubSectionName, @"ShowDocumentTypeIcons", GetShowDocumentTypeIconsAsString(FShowDocumentTypeIcons), false);
      CYVEVIASettings.WriteBool(SubSectionName, @"SaveAsLinkSetting", FSaveAsLinkSetting, false);
      CYVEVIASettings.WriteBool(SubSectionName, @"AsLinkCheckedByDefault", FAsLinkCheckedByDefault, false);
      CYVEVIASettings.WriteString(SubSectionName, @"DefaultDescriptionOfDocument", FDefaultDescriptionOfDocument, false);
      // The count is written before the entries because the reader uses it to know how many
      // VisibleGroupsN keys to fetch.
      CYVEVIASettings.WriteInteger(SubSectionName, @"VisibleGroupsCount", FVisibleGroups.Count, false);
      LastIndex = FVisibleGroups.Count - 1;
      Index = 0;
      // Same loop shape as the reader: two groups give LastIndex 1, raised to 2, and write
      // VisibleGroups0 and VisibleGroups1. An empty list writes no entries.
      if (LastIndex >= Index)
      {
        LastIndex = LastIndex + 1;
        do
        {
          CYVEVIASettings.WriteString(SubSectionName, @"VisibleGroups" + SysUtils.IntToStr(Index), FVisibleGroups[Index], false);
          ++Index;
        }
        while (Index != LastIndex);
      }
      CYVEVIASettings.WriteInteger(SubSectionName, @"LevelsInTree", FLevelsInTree, false);
      CYVEVIASettings.WriteString(SubSectionName, @"DefaultDirectory", FDefaultDirectory, false);
    }

    /// <summary>
    /// The accessors below read and write the backing fields directly, with no validation and no
    /// effect on stored settings until WriteSettingsToRegistry is called.
    /// </summary>
    [Browsable(false)]
    public TShowDocumentTypeIcons ShowDocumentTypeIcons
    {
      get
      {
        return FShowDocumentTypeIcons;
      }

      set
      {
        FShowDocumentTypeIcons = value;
      }

    }

    [Browsable(false)]
    public string DefaultDescriptionOfDocument
    {
      get
      {
        return FDefaultDescriptionOfDocument;
      }

      set
      {
        FDefaultDescriptionOfDocument = value;
      }

    }

    [Browsable(false)]
    public bool AsLinkCheckedByDefault
    {
      get
      {
        return FAsLinkCheckedByDefault;
      }

      set
      {
        FAsLinkCheckedByDefault = value;
      }

    }

    [Browsable(false)]
    public bool SaveAsLinkSetting
    {
      get
      {
        return FSaveAsLinkSetting;
      }

      set
      {
        FSaveAsLinkSetting = value;
      }

    }

    /// <summary>
    /// The setter replaces the reference without copying it, so the assigned list becomes the one
    /// Dispose frees and the one the Read method appends to.
    /// </summary>
    [Browsable(false)]
    public Borland.Vcl.TStringList VisibleGroups
    {
      get
      {
        return FVisibleGroups;
      }

      set
      {
        FVisibleGroups = value;
      }

    }

    [Browsable(false)]
    public int LevelsInTree
    {
      get
      {
        return FLevelsInTree;
      }

      set
      {
        FLevelsInTree = value;
      }

    }

    [Browsable(false)]
    public string DefaultDirectory
    {
      get
      {
        return FDefaultDirectory;
      }

      set
      {
        FDefaultDirectory = value;
      }

    }

    /// <summary>
    /// Neither this value nor MetaDataForNewDocuments is written or read by the persistence
    /// methods.
    /// </summary>
    [Browsable(false)]
    public string GroupNameForNewDocuments
    {
      get
      {
        return FGroupNameForNewDocuments;
      }

      set
      {
        FGroupNameForNewDocuments = value;
      }

    }

    [Browsable(false)]
    public Borland.Vcl.IXMLDocument MetaDataForNewDocuments
    {
      get
      {
        return FMetaDataForNewDocuments;
      }

      set
      {
        FMetaDataForNewDocuments = value;
      }

    }

    /// <summary>
    /// The members from here on forward the object-level operations to TObjectHelper, passing this
    /// instance or the Self metaclass unchanged.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static string ClassName(TExternalDocumentViewFrameSettings.t Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static bool ClassNameIs(TExternalDocumentViewFrameSettings.t Self, [System.Runtime.InteropServices.In]string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TExternalDocumentViewFrameSettings.t Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static System.Type ClassInfo(TExternalDocumentViewFrameSettings.t Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static bool InheritsFrom(TExternalDocumentViewFrameSettings.t Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static System.Reflection.MemberInfo MethodAddress(TExternalDocumentViewFrameSettings.t Self, [System.Runtime.InteropServices.In]string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [Borland.Delphi.TMethod(TMethodKind.mkClassProcedure)]
    public static string MethodName(TExternalDocumentViewFrameSettings.t Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([System.Runtime.InteropServices.In]string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Forces the class constructor of the Units.ExternalDocumentViewDocumentsFrameUnit type to run
    /// before this class is first used.
    /// </summary>
    static TExternalDocumentViewFrameSettings()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ExternalDocumentViewDocumentsFrameUnit).TypeHandle);
    }
  }

}

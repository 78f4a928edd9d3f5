/*
 * Shows a folder browser so the user can pick a directory, returning the choice through a ref
 * path. ShowPathDlgBox supplies a resource title and delegates to ShowPathDlgWithStaticText. That
 * method normalizes the path, configures and runs a TBrowseFolder, and frees it afterwards. The
 * help tag is stored in the unit-wide HelpText, so it is shared state that outlives each call. The
 * remaining methods forward TObject-style calls to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemStrings;
using CyveviaSystemTypes;

namespace ShowPathUnit
{
  [TUnitName("ShowPathUnit")]
  public partial class TShowPath
  {
    #region Methods
    /// <summary>
    /// The path is converted with PathGetLongName here and again in the callee. The title comes
    /// from the PresentPathStr resource.
    /// </summary>
    public static bool ShowPathDlgBox(ref string aPath, [In] string aHelpTag)
    {
      bool ShowPathDlgBox;
      aPath = ShowPathUnit.Units.ShowPathUnit.PathGetLongName(aPath);
      ShowPathDlgBox = ShowPathDlgWithStaticText(ref aPath, aHelpTag, Borland.Delphi.Units.System.LoadResString(typeof(CyveviaSystemStrings.Units.CyveviaSystemStrings), "CyveviaSystemStrings:PresentPathStr"));
      return ShowPathDlgBox;
    }

  public static bool ShowPathDlgWithStaticText(ref string aPath, [In] string aHelpTag, [In] string aText)
    {

      // aPath is rewritten before the dialog runs, so a cancelled dialog still hands back the
      // normalized form without a trailing delimiter: with a long name of C:\Data\ the caller
      // receives C:\Data.
      aPath = ShowPathUnit.Units.ShowPathUnit.PathGetLongName(aPath);
      CyveviaSystemTypes.Units.CyveviaSystemTypes.CloseWorkingMsg();
      TBrowseFolder FBrowseFolder;
      bool Result = false;
      aPath = Borland.Vcl.Units.SysUtils.ExcludeTrailingPathDelimiter(aPath);

      // Written to unit-wide state rather than to the dialog, so the value persists after this
      // call and is replaced by the next one.
      ShowPathUnit.Units.ShowPathUnit.HelpText = aHelpTag;
      // Owned by Application but freed explicitly in the finally block, so it does not outlive the
      // call even if Execute throws.
      FBrowseFolder = new TBrowseFolder(Borland.Vcl.Units.Forms.Application);
      try
      {
        FBrowseFolder.SelectedDirectory = aPath;
        FBrowseFolder.Directory = aPath;
        FBrowseFolder.Title = aText;
        FBrowseFolder.CustomButtonCaption = Borland.Delphi.Units.System.LoadResString(typeof(CyveviaSystemStrings.Units.CyveviaSystemStrings), "CyveviaSystemStrings:HelpButtonStr");
        // The help button gets a caption and a click handler yet stays hidden, so the handler only
        // matters if CustomButtonVisible is turned on.
        FBrowseFolder.CustomButtonVisible = false;
        FBrowseFolder.set_OnCustomButtonClick(new TCustomButtonClickEvent(ShowPathUnit.Units.ShowPathUnit.CustomButtonClick));
        // On success the chosen folder is returned with a trailing delimiter, so C:\Data becomes
        // C:\Data\, and Result becomes true. Otherwise Result stays false.
        if (FBrowseFolder.Execute())
        {
          aPath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(FBrowseFolder.SelectedDirectory);
          Result = true;
        }
      }
      finally
      {
        FBrowseFolder.Free();
      }
      return Result;

    }
    #endregion

    #region TObject methods implementation
    /// <summary>
    /// Each member below forwards to TObjectHelper, passing this instance or the given Self.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4)]
    public static string ClassName(x Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(x Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4)]
    public static TClass ClassParent(x Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4)]
    public static Type ClassInfo(x Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(x Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo MethodAddress(x Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(x Self, MemberInfo ACode)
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
    #endregion
  }
}

/*
 * A modal form that asks for the name under which a template is saved as a file. Execute creates
 * the form, Init loads the existing file templates from the target folder and the search path into
 * FTemplates and lists the non-system ones, and Select then shows the form again and again until
 * the entered name is accepted or the dialog is cancelled. A name that matches an existing
 * template's description leads to an overwrite prompt, or to an error for system templates unless
 * the options allow it. Any other name gets a new, unused file name in FFilePath. On success the
 * caller receives either a copy of the matched template or a renamed copy of the current metadata,
 * in both cases stamped with the current time and marked as a user template.
 */
using System;
using Borland.Vcl;

namespace NoSelectTemplateFileNameUnit
{

  [Borland.Delphi.TUnitName("NoSelectTemplateFileNameUnit")]
  public class TNoSelectTemplateFileName : Borland.Vcl.TForm
  {
    public Borland.Vcl.TGroupBox GeneralGroupBox;
    public Borland.Vcl.TLabel Label3;
    public Borland.Vcl.TComboBox TemplateNameComboBox;
    public Borland.Vcl.TPanel Panel1;
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TGroupBox DescriptionGroupBox;
    public Borland.Vcl.TMemo DescriptionMemo;
    /// <summary>
    /// Holds every template found by Init, system ones included; the form owns it and frees it in
    /// Destroy.
    /// </summary>
    internal Borland.Vcl.TObjectList FTemplates;
    /// <summary>
    /// Source for a new template: Select copies it, and its Description is the default name.
    /// </summary>
    internal TemplateMetadataUnit.TTemplateMetadata FCurrentMetaData;
    /// <summary>
    /// Folder in which BuildFileName creates new template files.
    /// </summary>
    internal string FFilePath;
    internal string FTemplateExtension;
    internal SelectTemplateFileNameUnit.TSelectTemplateFileName.TOptions FOptions;

    internal void Init([System.Runtime.InteropServices.In] string FilePath, [System.Runtime.InteropServices.In] string SearchPath, [System.Runtime.InteropServices.In] string TemplateExtension, [System.Runtime.InteropServices.In] string TemplateType, [System.Runtime.InteropServices.In] TemplateMetadataUnit.TTemplateMetadata aCurrentMetaData, [System.Runtime.InteropServices.In] SelectTemplateFileNameUnit.TSelectTemplateFileName.TOptions aOptions)
    {
      this.FFilePath = FilePath;
      this.FCurrentMetaData = aCurrentMetaData;
      this.FTemplateExtension = TemplateExtension;
      this.FOptions = aOptions;
      // AnsiContainsText matches substrings case-insensitively, so FilePath is scanned on its own
      // only when SearchPath does not already contain it as text, which avoids listing the same
      // templates twice.
      if (!global::Borland.Vcl.Units.StrUtils.AnsiContainsText(SearchPath, FilePath))
      {
        TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.n.bc, FilePath, "*." + TemplateExtension, TemplateType, "", TemplateMetadataUnit.TTemplateKind.tkFile, this.FTemplates, "");
      }
      // The helper compares SearchPath with the empty string; a non-zero result means there is a
      // search path to scan.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SearchPath, "") != 0)
      {
        TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.n.bc, SearchPath, "*." + TemplateExtension, TemplateType, "", TemplateMetadataUnit.TTemplateKind.tkFile, this.FTemplates, "");
      }
      // The loop runs from 0 to Count-1. The upper bound is raised by one so the do-while stops
      // after the last item, and an empty list skips the loop entirely.
      int nHiTemplateApply;
      int nLoTemplateApply;
      nLoTemplateApply = 0;
      nHiTemplateApply = this.FTemplates.Count - 1;
      if (nHiTemplateApply >= nLoTemplateApply)
      {
        nHiTemplateApply++;
        int _TemplateApply;
        _TemplateApply = nLoTemplateApply;
        do
        {
          // System templates stay in FTemplates but are not offered in the combo box, so
          // CheckExistingTemplates still finds their names.
          if (((TemplateMetadataUnit.TTemplateMetadata)(this.FTemplates.get_Items(_TemplateApply))).State != TemplateXml.TTemplateState.tsSystem)
          {
            this.TemplateNameComboBox.Items.Add(((TemplateMetadataUnit.TTemplateMetadata)(this.FTemplates.get_Items(_TemplateApply))).Description);
          }
          _TemplateApply++;
        }
        while (_TemplateApply != nHiTemplateApply);
      }
      // Without oShowLongDescription the description box is hidden and the form is shortened by
      // that box's height.
      if ((this.FOptions & SelectTemplateFileNameUnit.TSelectTemplateFileName.TOptions.oShowLongDescription) == 0)
      {
        this.DescriptionGroupBox.Visible = false;
        this.Height -= this.DescriptionGroupBox.Height;
      }
    }

    /// <summary>
    /// Returns true only after a name has been accepted. In that case MetaData and TemplateFileName
    /// describe the template to write. On cancel it returns false and MetaData stays null.
    /// </summary>
    internal bool Select(out TemplateMetadataUnit.TTemplateMetadata MetaData, ref string TemplateFileName)
    {
      bool Result;
      bool Valid;
      MetaData = null;
      Valid = false;
      // The helper returning zero means no file name was passed in, so the combo box starts with
      // the current template's description.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TemplateFileName, "") == 0)
      {
        this.TemplateNameComboBox.Text = this.FCurrentMetaData.Description;
      }
      else
      {
        this.TemplateNameComboBox.Text = TemplateFileName;
      }
      do
      {
        // Any modal result other than mrOk leaves the loop with Valid false.
        if (this.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
        {
          Valid = this.CheckExistingTemplates((this.FOptions & SelectTemplateFileNameUnit.TSelectTemplateFileName.TOptions.oOverWriteSystemTemplate) != 0, out MetaData, this.TemplateNameComboBox.Text);
          if (Valid)
          {
            // A null MetaData after a successful check means no existing template has this name.
            // BuildFileName can still fail when nothing valid remains of the name, and then the
            // dialog is shown again.
            if (MetaData == null)
            {
              Valid = this.BuildFileName(out TemplateFileName, this.TemplateNameComboBox.Text);
            }
            else
            {
              // Overwriting keeps the matched template's existing file.
              TemplateFileName = MetaData.Filename;
            }
          }
        }
        else
        {
          break;
        }
      }
      while (!Valid);
      if (Valid)
      {
        Result = true;
        if (MetaData == null)
        {
          // When the current template is a system template, BasedOnName records the template the
          // copy came from.
          MetaData = this.FCurrentMetaData.CreateCopy();
          if (this.FCurrentMetaData.State == TemplateXml.TTemplateState.tsSystem)
          {
            MetaData.BasedOnName = this.FCurrentMetaData.Name;
          }
          MetaData.Name = this.TemplateNameComboBox.Text;
          MetaData.Description = this.TemplateNameComboBox.Text;
          MetaData.LongDescription = this.DescriptionMemo.Text;
        }
        // These run for overwritten copies as well as for new templates, so both come back as user
        // templates with a fresh creation time.
        MetaData.CreationDate = global::Borland.Vcl.Units.SysUtils.Now();
        MetaData.State = TemplateXml.TTemplateState.tsUser;
      }
      else
      {
        Result = false;
      }
      return Result;
    }

    /// <summary>
    /// Returns true when no template has this description, or when the user agrees to overwrite the
    /// first match; only then is MetaData set to a copy of that match. Returns false when a match
    /// may not be overwritten or the user declines. Example: "Invoice" against an existing system
    /// template "INVOICE" with OverWriteSystemTemplate false shows error 3901 and returns false.
    /// </summary>
    internal bool CheckExistingTemplates([System.Runtime.InteropServices.In] bool OverWriteSystemTemplate, out TemplateMetadataUnit.TTemplateMetadata MetaData, [System.Runtime.InteropServices.In] string TemplateName)
    {
      int nHiTemplateApply;
      int nLoTemplateApply;
      bool Result;
      Result = true;
      MetaData = null;
      nLoTemplateApply = 0;
      nHiTemplateApply = this.FTemplates.Count - 1;
      if (nHiTemplateApply >= nLoTemplateApply)
      {
        nHiTemplateApply++;
        int _TemplateApply;
        _TemplateApply = nLoTemplateApply;
        do
        {
          // Descriptions are compared case-insensitively, so "report" matches "Report".
          if (global::Borland.Vcl.Units.SysUtils.AnsiSameText(TemplateName, ((TemplateMetadataUnit.TTemplateMetadata)(this.FTemplates.get_Items(_TemplateApply))).Description))
          {
            Result = false;
            if (((TemplateMetadataUnit.TTemplateMetadata)(this.FTemplates.get_Items(_TemplateApply))).State == TemplateXml.TTemplateState.tsSystem && !OverWriteSystemTemplate)
            {
              global::CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 3901, global::Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TemplateManagementStrings.Units.TemplateManagementStrings), "TemplateManagementStrings:SameTemplateNameAsSystem"), new Func<object[]>(() => { object[] X; X = new object[1]; X[0] = TemplateName; return X; }).Invoke()), "", "");
            }
            else
            {
              if (global::CYVEVIAMessagesUnit.TMEPMessages.AskMsg(3902, global::Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TemplateManagementStrings.Units.TemplateManagementStrings), "TemplateManagementStrings:SameTemplateName"), new Func<object[]>(() => { object[] X; X = new object[1]; X[0] = TemplateName; return X; }).Invoke()), CYVEVIAMessagesUnit.TAskMsgBtn.amcYesNo) == global::CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
              {
                MetaData = ((TemplateMetadataUnit.TTemplateMetadata)(this.FTemplates.get_Items(_TemplateApply))).CreateCopy();
                Result = true;
              }
            }
            // Only the first matching entry is considered; later entries with the same description
            // are not checked.
            break;
          }
          _TemplateApply++;
        }
        while (_TemplateApply != nHiTemplateApply);
      }
      return Result;
    }

    /// <summary>
    /// TemplateName is first stripped by MakeFileNameValid. If the candidate file exists, a counter
    /// is added before the extension. Example: with name "Report" and extension "tpl", it tries
    /// Report.tpl, then Report0.tpl, Report1.tpl and so on until a name is free.
    /// </summary>
    internal bool BuildFileName(out string TemplateFileName, string TemplateName)
    {
      int i;
      bool Result;
      TemplateName = CyveviaSystemUtils.TFileUtils.MakeFileNameValid(TemplateName);
      // An empty result after cleaning gives error 3900, an empty file name and false, which makes
      // Select show the dialog again.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TemplateName, "") != 0)
      {
        i = 0;
        TemplateFileName = global::Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(this.FFilePath) + TemplateName + "." + this.FTemplateExtension;
        while (global::Borland.Vcl.Units.SysUtils.FileExists(TemplateFileName))
        {
          TemplateFileName = global::Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(this.FFilePath) + TemplateName + global::Borland.Vcl.Units.SysUtils.IntToStr(i) + "." + this.FTemplateExtension;
          i++;
        }
        Result = true;
      }
      else
      {
        TemplateFileName = "";
        global::CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 3900, global::Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TemplateManagementStrings.Units.TemplateManagementStrings), "TemplateManagementStrings:CouldNotCreateFilename"), new Func<object[]>(() => { object[] X; X = new object[1]; X[0] = TemplateName; return X; }).Invoke()), "", "");
        Result = false;
      }
      return Result;
    }

    /// <summary>
    /// FTemplates is created here because Init adds to it before anything else uses it.
    /// </summary>
    public TNoSelectTemplateFileName(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
      this.FTemplates = new global::Borland.Vcl.TObjectList();
    }

    /// <summary>
    /// The Disposed_ flag makes a second Destroy call do nothing.
    /// </summary>
    public override void Destroy()
    {
      if (!this.Disposed_)
      {
        this.FTemplates.Free();
        base.Destroy();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Runs Init and then Select on a form created without an owner, and frees the form in finally
    /// even when Init or Select raises.
    /// </summary>
    public static bool Execute([System.Runtime.InteropServices.In] string FilePath, [System.Runtime.InteropServices.In] string SearchPath, [System.Runtime.InteropServices.In] string TemplateExtension, [System.Runtime.InteropServices.In] string TemplateType, [System.Runtime.InteropServices.In] TemplateMetadataUnit.TTemplateMetadata aCurrentMetaData, [System.Runtime.InteropServices.In] SelectTemplateFileNameUnit.TSelectTemplateFileName.TOptions aOptions, out TemplateMetadataUnit.TTemplateMetadata MetaData, ref string TemplateFileName)
    {
      bool Result;
      NoSelectTemplateFileNameUnit.TNoSelectTemplateFileName frmNoSelectTemplateFileName;
      frmNoSelectTemplateFileName = new NoSelectTemplateFileNameUnit.TNoSelectTemplateFileName(null);
      try
      {
        frmNoSelectTemplateFileName.Init(FilePath, SearchPath, TemplateExtension, TemplateType, aCurrentMetaData, aOptions);
        Result = frmNoSelectTemplateFileName.Select(out MetaData, ref TemplateFileName);
      }
      finally
      {
        frmNoSelectTemplateFileName.Free();
      }
      return Result;
    }

    [Borland.Delphi.TIdentifier("CreateNew")]
    public TNoSelectTemplateFileName(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 FormOption = 0)
      : base(AOwner, Dummy, FormOption)
    {
    }

    /// <summary>
    /// Forces the unit class's constructor to run before this form class is first used.
    /// </summary>
    static TNoSelectTemplateFileName()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NoSelectTemplateFileNameUnit.Units.NoSelectTemplateFileNameUnit).TypeHandle);
    }

  }

}



namespace NoSelectTemplateFileNameUnit.Units
{

  internal sealed class NoSelectTemplateFileNameUnit
  {
    static NoSelectTemplateFileNameUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NoSelectTemplateFileNameUnit.Units.NoSelectTemplateFileNameUnit).TypeHandle);
    }

  }

}

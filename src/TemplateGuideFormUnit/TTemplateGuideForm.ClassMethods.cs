// TemplateGuideFormUnit (001): the guide form's class methods that ExecTemplateGuide calls (the form's body is not in the
// first commit): showing the guide on a copy of the choices (its body: TTemplateGuideForm.Body.cs), and loading an audit-step
// template file.
using AuditStorageUnit;
using TemplateGuideTypeUnit;
using TemplatesUnit;

namespace TemplateGuideFormUnit
{
  partial class TTemplateGuideForm
  {
    internal TTemplateGuideRec FTemplateGuideRec;

    /// <summary>The form works on its own copy of the record; the caller's is replaced only when the user finishes with OK. On a
    /// new year the tasks as ticked are saved, then run on the active file (the Danish guide's routine).</summary>
    public static bool ShowDlg(pp Self, ref TTemplateGuideRec TemplateGuideRec)
    {
      TTemplateGuideForm Form = new TTemplateGuideForm(null);
      try
      {
        Form.FTemplateGuideRec = TemplateGuideRec;
        bool Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
          TemplateGuideRec = Form.FTemplateGuideRec;
          if (TemplateGuideRec.CalledFromNewYear) TemplateGuideFormDanUnit.TTemplateGuideDanForm.RunYearConvTasks(Form.YearConv_CheckListBox);
        }
        return Result;
      }
      finally { Form.Free(); }
    }

    /// <summary>The same load as the Danish guide's: the file (the standard one when aFilePath is empty) and its name in the metadata.</summary>
    public static bool LoadATGFromFile(pp Self, TAuditStorageUnit AuditStorageUnit, TTemplate Template, string aFilePath = "")
      => TemplateGuideFormDanUnit.TTemplateGuideDanForm.LoadATGFromFile(AuditStorageUnit, Template, aFilePath);
  }
}

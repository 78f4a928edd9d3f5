// 041: members that the process and work-page units call and the first commit lacks, written from their callers, and the
// unit classes of the form units (no initialisation of their own).
using Borland.Vcl;
namespace EditProcessFormUnit.Units { public sealed class EditProcessFormUnit { } }
namespace SelectProcessesFormUnit.Units { public sealed class SelectProcessesFormUnit { } }
namespace EditWorkPagesFormUnit.Units { public sealed class EditWorkPagesFormUnit { } }
namespace EditProcessFormUnit
{
  partial class TProcess
  {
    /// <summary>Reads what WriteData writes: the id, the captions and short names as CommaText, "sel" = "false" when not selectable.</summary>
    internal void ReadData(IXMLNode aXmlNode)
    {
      FProcessId = System.Convert.ToString(aXmlNode.GetChildValue("process-id"));
      FCaptions.CommaText = System.Convert.ToString(aXmlNode.GetChildValue("caption"));
      FShortNames.CommaText = System.Convert.ToString(aXmlNode.GetChildValue("shortname"));
      FSelectable = System.Convert.ToString(aXmlNode.GetAttribute("sel")) != "false";
    }
  }
  partial class TEditProcessesForm
  {
    internal string GetCaptionEvent(MvModelUnit.TStrMd Md)
    {
      try { return FProcesses[Md.GetAddress().GetRow()][LanguageComboBox.Text]; } catch (System.Exception) { return ""; }
    }
    internal void SetCaptionEvent(MvModelUnit.TStrMd Md, string Value)
    {
      try { FProcesses[Md.GetAddress().GetRow()][LanguageComboBox.Text] = Value; } catch (System.Exception) { }
    }
  }
}
namespace EditWorkPagesFormUnit
{
  partial class TEditWorkPagesForm
  {
    internal string GetVisualPostEvent(MvModelUnit.TStrMd Md)
    {
      try { return ((TWorkPage)FWorkPages[Md.GetAddress().GetRow()])[LanguageComboBox.Text]; } catch (System.Exception) { return ""; }
    }
    internal void SetVisualPostEvent(MvModelUnit.TStrMd Md, string Value)
    {
      try { ((TWorkPage)FWorkPages[Md.GetAddress().GetRow()])[LanguageComboBox.Text] = Value; } catch (System.Exception) { }
    }
  }
}
namespace SelectProcessesFormUnit
{
  partial class TSelectProcessesForm
  {
    /// <summary>Lists the selectable processes (and those already selected) by caption in Language, checks the selected
    /// ones, and shows the owner option only when asked; a checked owner option disables the list.</summary>
    internal void Init(string Language, EditProcessFormUnit.TProcessList Processes, TStringList SelectedProcesses, bool ShowCheckBox, bool CheckboxValue)
    {
      CheckListBox.Items.Clear();
      for (int i = 0; Processes != null && i < Processes.Count; i++)
      {
        EditProcessFormUnit.TProcess Process = Processes[i];
        bool Selected = SelectedProcesses.IndexOf(Process.ProcessId) != -1;
        if (!Process.Selectable && !Selected) continue;
        string Caption = Process[Language];
        int Index = CheckListBox.Items.AddObject(string.IsNullOrEmpty(Caption) ? Process.ProcessId : Caption, Process);
        CheckListBox.set_Checked(Index, Selected);
      }
      UseOwnerCheckBox.Visible = ShowCheckBox;
      UseOwnerCheckBox.Checked = ShowCheckBox && CheckboxValue;
      UseOwnerCheckBoxClick(this);
    }
  }
}
namespace WorkPageRowAttributeUnit
{
  partial class TWorkPageRowAttributeMetaData
  {
    /// <summary>The visual post (in aLanguage) of the first page whose PostId is aPost; an unknown post gives "".</summary>
    public string GetPostVisualPost(string aLanguage, string aPost)
    {
      for (int i = 0; i < FWorkPages.Count; i++)
        if (((EditWorkPagesFormUnit.TWorkPage)FWorkPages[i]).PostId == aPost) return ((EditWorkPagesFormUnit.TWorkPage)FWorkPages[i])[aLanguage];
      return "";
    }
    /// <summary>Changes the visual post of the first matching page (as SetPostCaption, the caption cache is left as it is).</summary>
    public void SetPostVisualPost(string aLanguage, string aPost, string aNewPost)
    {
      for (int i = 0; i < FWorkPages.Count; i++)
        if (((EditWorkPagesFormUnit.TWorkPage)FWorkPages[i]).PostId == aPost) { ((EditWorkPagesFormUnit.TWorkPage)FWorkPages[i])[aLanguage] = aNewPost; break; }
    }
  }
}

// OffsetListUnit: the printer offsets (left/top per group and layer) that TReportGeneratorManager keeps and
// TPrinterSettings reads and writes; the first commit declares only the empty classes (OffsetListUnit.Constructors.cs).
using System.Collections.Generic;
using CYVEVIASettingsUnit;

namespace OffsetListUnit
{
  public partial class TOffsetList
  {
    readonly Dictionary<string, int[]> FItems = new Dictionary<string, int[]>();
    int[] Item(string Group, string Name) { int[] o; if (!FItems.TryGetValue(Group + "\\" + Name, out o)) FItems[Group + "\\" + Name] = o = new int[2]; return o; }
    public void SetLeft(string Group, string Name, int Value) { Item(Group, Name)[0] = Value; }
    public void SetTop(string Group, string Name, int Value) { Item(Group, Name)[1] = Value; }
    public int GetLeft(string Group, string Name, int Default) { int[] o; return FItems.TryGetValue(Group + "\\" + Name, out o) ? o[0] : Default; }
    public int GetTop(string Group, string Name, int Default) { int[] o; return FItems.TryGetValue(Group + "\\" + Name, out o) ? o[1] : Default; }
    /// <summary>Reads the group's offsets from the settings section: "Name=Left,Top;..." under the group's key.</summary>
    public void ReadSettings(string Section, string Group)
    {
      foreach (string e in TMEPSettings.GetInstance().ReadString(Section, Group, "", true).Split(';'))
      {
        string[] kv = e.Split('='), lt = kv.Length == 2 ? kv[1].Split(',') : new string[0];
        int l, t;
        if (lt.Length == 2 && int.TryParse(lt[0], out l) && int.TryParse(lt[1], out t)) { SetLeft(Group, kv[0], l); SetTop(Group, kv[0], t); }
      }
    }
    public void WriteSettings(string Section, string Group)
    {
      var s = new List<string>();
      foreach (var kv in FItems) if (kv.Key.StartsWith(Group + "\\")) s.Add(kv.Key.Substring(Group.Length + 1) + "=" + kv.Value[0] + "," + kv.Value[1]);
      TMEPSettings.GetInstance().WriteString(Section, Group, string.Join(";", s), true);
    }
    public void Dispose() { }
  }
  public partial class TOffset { public void Dispose() { } }
}

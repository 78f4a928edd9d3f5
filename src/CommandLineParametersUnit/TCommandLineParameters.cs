// CommandLineParametersUnit.TCommandLineParameters: the base of the programs' command-line readers (007's
// TDelfCommandLineParameters, 070's TTigerCommandLineParameters). A switch carries its value right after it,
// quoted or not (`/V"doc"`, `/SF12`); the commands are the given list, else the program's own arguments.
using System;
using System.Collections.Generic;
using Borland.Delphi;
using Borland.Vcl;

namespace CommandLineParametersUnit
{
  [TUnitName("CommandLineParametersUnit")]
  public class TCommandLineParameters
  {
    readonly TStrings FCmds;
    public TCommandLineParameters(TStrings aCmds) { FCmds = aCmds; }
    IEnumerable<string> Cmds()
    {
      if (FCmds != null) { for (int i = 0; i < FCmds.Count; i++) yield return FCmds[i]; }
      else for (int i = 1; i <= Borland.Delphi.Units.System.ParamCount(); i++) yield return Borland.Delphi.Units.System.ParamStr(i);
    }
    /// <summary>True when a command starts with Param (any case) and not with Exclude (a longer switch that shares
    /// the prefix, e.g. /D and /debug): Value is the rest (its quotes taken off when DequoteValue), else empty.</summary>
    public bool GetParameter(string Param, ref string Value, bool DequoteValue, string Exclude)
    {
      foreach (var c in Cmds())
        if (c != null && c.StartsWith(Param, StringComparison.OrdinalIgnoreCase) && (string.IsNullOrEmpty(Exclude) || !c.StartsWith(Exclude, StringComparison.OrdinalIgnoreCase)))
        {
          Value = c.Substring(Param.Length);
          if (DequoteValue && Value.Length >= 2 && Value[0] == '"' && Value[Value.Length - 1] == '"') Value = Value.Substring(1, Value.Length - 2);
          return true;
        }
      Value = "";
      return false;
    }
  }
}

namespace CommandLineParametersUnit.Units
{
  public sealed class CommandLineParametersUnit { }
}

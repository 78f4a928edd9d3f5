/*
 * Pairs a file path with a version string. Both are set once in the constructor and read through
 * properties. Nothing here checks or parses either value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace TemplateGuideTypeUnit {
  public class TFileObj
  {
    public TFileObj(string FilePath, string Version)
      : base()
    {
      FFilePath = FilePath;
      FVersion = Version;
    }
    [System.ComponentModel.Browsable(false)]
    public string FilePath {
      get { return FFilePath; }
    }
    internal string FFilePath;
    [System.ComponentModel.Browsable(false)]
    public string Version {
      get { return FVersion; }
    }
    internal string FVersion;
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    public object FieldAddress(string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Runs the unit's class constructor first, so whatever it sets up is ready when a TFileObj is
    /// first touched.
    /// </summary>
    static TFileObj() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateGuideTypeUnit.Units.TemplateGuideTypeUnit).TypeHandle);
    }
  }
}

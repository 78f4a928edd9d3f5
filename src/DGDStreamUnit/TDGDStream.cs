// 051's template document TDGDStream (DGDStreamUnit): only its class reference is in the first commit; the body its
// callers use is written here: the "dordarex:document" XML with its tree of TTreeNodeData, the document kinds the
// template is made for, the picture managers and the owner's callbacks for external/import groups and templates.
using System;
using System.Collections.Generic;
using Borland.Vcl;
using DocumentGeneratorTypes;
using NjXMLStyleManagerUnit;
using NjXMLPictureManagerUnit;
using TreeNodeDataUnit;

namespace DGDStreamUnit
{
  public partial class TDGDStream
  {
    public static TDGDStreamClass jc;
    const string NsDordarex = "http://www.dordarex.se";
    readonly TNjXMLStyleManager FStyleManager;
    readonly string FDocumentKindsIncluded, FFileName;
    readonly bool FSystemTemplate, FExtendedEdit;
    readonly Dictionary<string, TNjXMLPictureManager> FPicManagers = new Dictionary<string, TNjXMLPictureManager>(StringComparer.OrdinalIgnoreCase);
    IXMLDocument FDocument;
    TTreeNodeData FRootTreeNodeData;
    TOnGetExternalGroupSettings FOnGetExternalGroupSettings; TOnGetImportGroupSettings FOnGetImportGroupSettings;
    TOnGetTemplateDgdFile FOnGetTemplateDgdFile; TOnHasTemplateDgdFile FOnHasTemplateDgdFile;

    public TDGDStream(string aDocumentKindsIncluded, string aFileName, bool aSystemTemplate, bool aExtendedEdit, TNjXMLStyleManager aStyleManager)
    {
      FDocumentKindsIncluded = aDocumentKindsIncluded ?? ""; FFileName = aFileName; FSystemTemplate = aSystemTemplate; FExtendedEdit = aExtendedEdit; FStyleManager = aStyleManager;
      if (!string.IsNullOrEmpty(aFileName) && System.IO.File.Exists(aFileName)) LoadFromFile(aFileName);
    }
    public TTreeNodeData RootTreeNodeData => FRootTreeNodeData;
    public TNjXMLStyleManager StyleManager => FStyleManager;
    public bool SystemTemplate => FSystemTemplate;
    public bool ExtendedEdit => FExtendedEdit;
    public uint CurrentLanguage { get; set; }
    public void set_OnGetExternalGroupSettings(TOnGetExternalGroupSettings Value) => FOnGetExternalGroupSettings = Value;
    public void set_OnGetImportGroupSettings(TOnGetImportGroupSettings Value) => FOnGetImportGroupSettings = Value;
    public void set_OnGetTemplateDgdFile(TOnGetTemplateDgdFile Value) => FOnGetTemplateDgdFile = Value;
    public void set_OnHasTemplateDgdFile(TOnHasTemplateDgdFile Value) => FOnHasTemplateDgdFile = Value;
    public IExternalGroupSettings GetExternalGroupSettings(string Address) => FOnGetExternalGroupSettings?.Invoke(Address);
    public IImportGroupSettings GetImportGroupSettings(string FileName) => FOnGetImportGroupSettings?.Invoke(FileName);
    public string GetTemplateDgdFile(ref bool DeleteDgdFile) => FOnGetTemplateDgdFile == null ? "" : FOnGetTemplateDgdFile(ref DeleteDgdFile);
    public bool HasTemplateDgdFile() => FOnHasTemplateDgdFile != null && FOnHasTemplateDgdFile();

    /// <summary>Declares the namespaces a template document uses on its root element.</summary>
    public static void SetNameSpaces(IXMLDocument Doc)
    {
      IXMLNode root = Doc.GetDocumentElement();
      root.SetAttribute("xmlns:dordarex", NsDordarex);
      root.SetAttribute("xmlns:office", "http://openoffice.org/2000/office");
      root.SetAttribute("xmlns:style", "http://openoffice.org/2000/style");
      root.SetAttribute("xmlns:text", "http://openoffice.org/2000/text");
      root.SetAttribute("xmlns:fo", "http://www.w3.org/1999/XSL/Format");
    }
    /// <summary>Reads the template and builds its node tree (the root is the "dordarex:document" element).</summary>
    public void LoadFromFile(string aFileName)
    {
      FDocument = Borland.Vcl.Units.XmlDoc.LoadXMLDocument(aFileName);
      FRootTreeNodeData = TTreeNodeData.CreateNewNode(FDocument.GetDocumentElement(), this);
      FRootTreeNodeData?.LoadChildren();
    }
    /// <summary>False when there is no document to save or writing fails.</summary>
    public bool SaveToFile(string aFileName)
    {
      if (FDocument == null) return false;
      try { FDocument.SaveToFile(aFileName); return true; } catch (System.IO.IOException) { return false; } catch (UnauthorizedAccessException) { return false; }
    }
    /// <summary>A node is left out when one of the kinds it is excluded from is a kind this document is made for.</summary>
    public bool IsDocumentKindsExcluded(string aExcludedKinds)
    {
      if (string.IsNullOrEmpty(aExcludedKinds) || FDocumentKindsIncluded == "") return false;
      var incl = new HashSet<string>(FDocumentKindsIncluded.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
      foreach (var k in aExcludedKinds.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)) if (incl.Contains(k.Trim())) return true;
      return false;
    }
    public void IterateAddresses(NjXMLAddressManagerUnit.TIterateAddressesCallback Callback) => FRootTreeNodeData?.IterateAddresses(Callback);
    /// <summary>External groups are read again from their sources: the tree is rebuilt from the document.</summary>
    public void ResetExternal() { if (FDocument != null) { FRootTreeNodeData = TTreeNodeData.CreateNewNode(FDocument.GetDocumentElement(), this); FRootTreeNodeData?.LoadChildren(); } }
    /// <summary>The picture manager of an id (one per id, pictures kept beside the template file).</summary>
    public TNjXMLPictureManager GetPicManager(string aManagerId)
    {
      if (!FPicManagers.TryGetValue(aManagerId ?? "", out var m))
        FPicManagers[aManagerId ?? ""] = m = new TNjXMLPictureManager(aManagerId, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FFileName ?? ".")));
      return m;
    }
    public virtual void Dispose() { foreach (var m in FPicManagers.Values) m.Dispose(); FPicManagers.Clear(); FRootTreeNodeData = null; FDocument = null; }
  }
}

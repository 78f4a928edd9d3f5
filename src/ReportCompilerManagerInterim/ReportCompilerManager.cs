// INTERIM, compiled only while 014's own ReportCompilerManager.cs is out of the build (its RTF step needs 014's AjReport
// layout classes - AjBook, AjParagraphTemplate, AjRowData... - that no file declares). 051's TReportCompilerAPI_Net
// calls ReportCompilerManager.INSTANCE.CompileFile; this runs the same compile steps on 014's ReportCompiler (the
// template zip, default field format, the CA and DC address interfaces, CompileWithNoExport) and then refuses the
// RTF output with an error, which the document generator reports. Delete this file when 014's copy builds.
using System;
using System.IO;

namespace Cyvevia.Engines.ReportCompiler
{
  public class ReportCompilerManager
  {
    public static ReportCompilerManager INSTANCE = new ReportCompilerManager();
    public const int iuCA = 16;
    ReportCompilerManager() { }

    public bool CompileFile(string inFile, string outFile, int interfaceUsed, long defRoot, string defFormID, long defInstance, string defFieldFormat, long WpDataId, int defaultDivider, bool useSumFieldAddress)
    {
      ReportCompiler c = new ReportCompiler();
      c.XmlZipFile = new FileInfo(inFile);
      c.SetDefaultFieldFormat(defFieldFormat, defaultDivider);
      c.UseSumFieldAddress(useSumFieldAddress);
      if ((interfaceUsed & iuCA) != iuCA) throw new Exception("Unknown address interface.");
      c.SetAddressInterface(new CaCompilerAddress(WpDataId));
      c.SetAddressInterface(new DcCompileAddress((int)defRoot, defFormID, (int)defInstance, WpDataId));
      if (c.CompileWithNoExport() == null) throw new Exception(string.Format("Can not compile \"{0}\".", inFile));
      throw new NotSupportedException("RTF output of the report compiler needs 014's AjReport layout classes, which are not in the build.");
    }
  }
}

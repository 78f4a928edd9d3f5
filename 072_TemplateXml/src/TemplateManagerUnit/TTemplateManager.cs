/*
 * Finds template files in folders and extracts data from template archives, all as static methods.
 * GetTemplateList and GetTemplateByName split a semicolon-separated folder list and list the
 * matching files in each folder. They load each file's metadata through GetMetaDataFromFile, which
 * opens the file as a single or group template and returns a copy. The list search filters these
 * copies by type, user-template version and laws through LawsMatch and LawMatches, while the name
 * search stops at its first hit. GetStreamFromTemplate, GetFileFromTemplate and
 * TemplateContainsDataFile read one zip entry, data.dat by default.
 */
namespace TemplateManagerUnit {
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CyveviaSystemUtils;

[TUnitName("TemplateManagerUnit")]
public partial class TTemplateManager {
  /// <summary>
  /// Searches every folder in the semicolon-separated Path and adds a metadata copy to MetaDataList
  /// for each template of the requested type whose laws match. The caller owns these entries. Every
  /// copy that is rejected is freed here. With a non-empty OldestAppVersion, user templates whose
  /// AppVersion is a lower version, compared part by part as numbers, are skipped. For example,
  /// "2.10" is higher than "2.9".
  /// </summary>
  [TMethod(4u)]
  public static void GetTemplateList(TTemplateManager.MetaClass Self, String Path, String FileMask, String aTemplateType, String aLawOfTemplate, TemplateMetadataUnit.TTemplateKind TemplateKind, TObjectList MetaDataList, [System.Runtime.InteropServices.Optional, DefaultParameterValue("")] String OldestAppVersion) {
    int i = 0;
    TStringList SingleFiles;
    TemplateMetadataUnit.TTemplateMetadata MetaData = null;
    SingleFiles = new TStringList();
    TStringList FilePaths = null;
    int PathCount = 0;
    TStringList Laws = new TStringList();
    TStringList TemplateLaws = new TStringList();
    FilePaths = new TStringList();
    try {
      FilePaths.StrictDelimiter = true;
      FilePaths.Delimiter = ';';
      FilePaths.CaseSensitive = false;
      // Sorted, case-insensitive and dupIgnore together mean folders are searched in alphabetical
      // order, and a folder listed twice, even with different case, is searched once.
      FilePaths.Sorted = true;
      FilePaths.Duplicates = TDuplicates.dupIgnore;
      FilePaths.DelimitedText = Path;
      Laws.StrictDelimiter = true;
      Laws.Delimiter = ',';
      // Each comma-separated item is a Name=Value law; for example, "Country=DE,Kind=A|B" gives
      // two laws, the second accepting A or B.
      Laws.DelimitedText = aLawOfTemplate;
      TemplateLaws.StrictDelimiter = true;
      TemplateLaws.Delimiter = ',';
      for (PathCount = 0; PathCount <= FilePaths.Count - 1; PathCount++) {
        SingleFiles.Clear();
        TFileUtils.GetFilesInDirectory(FilePaths[PathCount], FileMask, "", SingleFiles, true, false);
        for (i = 0; i <= SingleFiles.Count - 1; i++) {
          // Type matching is ordinal and case-sensitive; a file that fails to load gives false,
          // and its null out value goes to the free branch.
          if (TTemplateManager.GetMetaDataFromFile(Self, SingleFiles[i], TemplateKind, out MetaData) && (CompareStrings(aTemplateType, MetaData.TemplateType) == 0)) {
            if ((CompareStrings(OldestAppVersion, "") != 0) && (MetaData.State == TemplateXml.TTemplateState.tsUser) && VersionLessThan(MetaData.AppVersion, OldestAppVersion)) {
              object Freed = MetaData;
              Borland.Vcl.Units.SysUtils.FreeAndNil(ref Freed);
              MetaData = Freed as TemplateMetadataUnit.TTemplateMetadata;
            } else {
              // The template's own laws are parsed with the same comma rules, replacing the
              // previous template's list.
              TemplateLaws.DelimitedText = MetaData.LawOfTemplate;
              if (LawsMatch(Laws, TemplateLaws)) {
                // The accepted copy now belongs to MetaDataList and is not freed here.
                MetaDataList.Add(MetaData);
              } else {
                object Freed = MetaData;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref Freed);
                MetaData = Freed as TemplateMetadataUnit.TTemplateMetadata;
              }
            }
          } else {
            object Freed = MetaData;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref Freed);
            MetaData = Freed as TemplateMetadataUnit.TTemplateMetadata;
          }
        }
      }
      // The list is sorted once after all folders, so entries from different folders end up
      // interleaved by TemplateMetadataCompare.
      MetaDataList.Sort(new TListSortCompare(TemplateManagerUnit.Units.TemplateManagerUnit.TemplateMetadataCompare));
    }
    finally {
      Laws.Free();
      TemplateLaws.Free();
      SingleFiles.Free();
      FilePaths.Free();
    }
  }
  
  [TMethod(4u)]
  public static bool GetTemplateByName(TTemplateManager.MetaClass Self, [In]String Path, [In]String FileMask, [In]String TemplateType, [In]String TemplateName, TemplateMetadataUnit.TTemplateKind TemplateKind, out TemplateMetadataUnit.TTemplateMetadata MetaData) {
    MetaData = null;
    int i = 0;
    TStringList SingleFiles;
    bool result_ = false;
    SingleFiles = new TStringList();
    TStringList FilePaths = null;
    int PathCount = 0;
    FilePaths = new TStringList();
    try {
      FilePaths.StrictDelimiter = true;
      FilePaths.Delimiter = ';';
      FilePaths.CaseSensitive = false;
      FilePaths.Sorted = true;
      FilePaths.Duplicates = TDuplicates.dupIgnore;
      FilePaths.DelimitedText = Path;
      for (PathCount = 0; PathCount <= FilePaths.Count - 1; PathCount++) {
        SingleFiles.Clear();
        TFileUtils.GetFilesInDirectory(FilePaths[PathCount], FileMask, "", SingleFiles, true, false);
        for (i = 0; i <= SingleFiles.Count - 1; i++) {
          // Type and name are compared ordinally, so "Invoice" does not match "invoice".
          if (TTemplateManager.GetMetaDataFromFile(Self, SingleFiles[i], TemplateKind, out MetaData) && (CompareStrings(TemplateType, MetaData.TemplateType) == 0) && (CompareStrings(TemplateName, MetaData.Name) == 0)) {
            result_ = true;
            // Returning inside try still runs finally; on true the caller owns MetaData.
            return result_;
          } else {
            object Freed = MetaData;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref Freed);
            // When nothing matches, the last rejected copy is freed and cleared, so MetaData is
            // null on false.
            MetaData = Freed as TemplateMetadataUnit.TTemplateMetadata;
          }
        }
      }
    }
    finally {
      SingleFiles.Free();
      FilePaths.Free();
    }
    return result_;
  }
  
  [TMethod(4u)]
  public static bool GetMetaDataFromFile(TTemplateManager.MetaClass Self, String Filename, TemplateMetadataUnit.TTemplateKind TemplateKind, out TemplateMetadataUnit.TTemplateMetadata Metadata) {
    TemplateFileBaseUnit.TTemplateFileBase FileName;
    bool result_ = false;
    try {
      // For any other kind FileName stays null, and the Metadata access below throws; the catch
      // turns that into false.
      switch (TemplateKind) {
        case TemplateMetadataUnit.TTemplateKind.tkFile:
        FileName = new TemplateFileUnit.TTemplateFile(Filename, TemplateFileBaseUnit.TTemplateFileMode.tfmRead);
        break;
        case TemplateMetadataUnit.TTemplateKind.tkGroup:
        FileName = new TemplateGroupUnit.TTemplateGroup(Filename, TemplateFileBaseUnit.TTemplateFileMode.tfmRead);
        break;
        default:
        FileName = null;
        break;
      }
      // Only a copy leaves this method; the template file object is freed right after.
      Metadata = FileName.Metadata.CreateCopy();
      FileName.Free();
      result_ = true;
    }
    catch (Exception) {
      Metadata = null;
      result_ = false;
    }
    return result_;
  }
  
  [TMethod(4u)]
  public static TStream GetStreamFromTemplate(TTemplateManager.MetaClass Self, String TemplateFilename, [DefaultParameterValue("data.dat")]String DataFilename) {
    // The caller owns the returned stream; on failure it is freed here and the original exception
    // is rethrown.
    TStream result_ = new TMemoryStream();
    try {
      TTemplateManager.GetStreamFromTemplate(Self, TemplateFilename, result_, DataFilename);
    }
    catch (Exception) {
      object Freed = result_;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref Freed);
      result_ = Freed as TStream;
      throw;
    }
    return result_;
  }
  
  [TMethod(4u)]
  public static void GetStreamFromTemplate(TTemplateManager.MetaClass Self, String TemplateFilename, TStream Stream, [DefaultParameterValue("data.dat")]String DataFilename) {
    CYVEVIAZipFileUnit.IZipFile Z = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
    Z.Password = "";
    Z.Open(TemplateFilename, false);
    try {
      Z.UnZip(Stream, DataFilename);
    }
    catch (Exception) {
      // Any unzip failure is replaced by a formatted message naming the entry and the template
      // file.
      throw new Exception(Borland.Vcl.Units.SysUtils.Format(TemplateManagementStrings.Units.TemplateManagementStrings.ErrorExtractingTemplateFileStr, new object[]{DataFilename, TemplateFilename}));
    }
    // Rewinds so the caller reads the extracted data from the start.
    Stream.Position = 0;
  }
  
  [TMethod(4u)]
  public static void GetFileFromTemplate(TTemplateManager.MetaClass Self, String TemplateFilename, String OutputFilename, [DefaultParameterValue("data.dat")]String DataFilename) {
    TFileStream Stream = new TFileStream(OutputFilename, 0xFFFF);
    try {
      TTemplateManager.GetStreamFromTemplate(Self, TemplateFilename, Stream, DataFilename);
    }
    finally {
      // The output file stream is freed even if extraction throws.
      Stream.Free();
    }
  }
  
  [TMethod(4u)]
  public static bool TemplateContainsDataFile(TTemplateManager.MetaClass Self, String TemplateFilename, [DefaultParameterValue("data.dat")]String DataFilename) {
    bool result_ = false;
    CYVEVIAZipFileUnit.IZipFile Z = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
    Z.Open(TemplateFilename, true);
    // Only the existence of the entry is checked; the archive is closed before returning.
    result_ = Z.EntryExists(DataFilename);
    Z.Close();
    return result_;
  }
  
  static int CompareStrings(String Left, String Right) {
    // Null is treated as empty, and the comparison is ordinal, so case matters and "" equals null.
    return String.CompareOrdinal(Left ?? "", Right ?? "");
  }

  /// <summary>
  /// Reads both dotted versions as the program writes them (VersionUnit.TBuildVersion), so each part
  /// compares as a number.
  /// </summary>
  static bool VersionLessThan(String Version, String Oldest) {
    VersionUnit.TBuildVersion V = new VersionUnit.TBuildVersion();
    // A null version parses as empty before it is compared with Oldest.
    V.ParseVersion(Version ?? "");
    return V.LessThan(Oldest);
  }
  
  static bool LawMatches([In]String LawName, [In]String LawValue, TStringList TemplateLaws) {
    int i = 0;
    int J = 0;
    bool result_ = false;
    TStringList Laws = new TStringList();
    Laws.StrictDelimiter = true;
    Laws.Delimiter = '|';
    try {
      // An empty or "*" searched value accepts any template, even one without this law.
      result_ = (CompareStrings(Borland.Vcl.Units.SysUtils.Trim(LawValue), "") == 0) || (CompareStrings(Borland.Vcl.Units.SysUtils.Trim(LawValue), "*") == 0);
      if (! result_) {
        // A template that lacks this law name fails unless the searched value was a wildcard.
        if (TemplateLaws.IndexOfName(LawName) < 0) {
          return result_;
        }
        String TmpLaws = Borland.Vcl.Units.SysUtils.Trim(TemplateLaws.get_Values(LawName));
        // A template value of "*" or empty accepts any searched value.
        result_ = (CompareStrings(TmpLaws, "*") == 0) || (CompareStrings(TmpLaws, "") == 0);
        if (result_) {
          return result_;
        }
        Laws.DelimitedText = LawValue;
        for (i = 0; i <= Laws.Count - 1; i++) {
          while (!result_ && (CompareStrings(TmpLaws, "") != 0)) {
            // Pos is 1-based, so Substring(0, J - 1) is the text before the bar and Substring(J)
            // is the text after it.
            J = Borland.Delphi.Units.System.Pos("|", TmpLaws);
            if (J > 0) {
              // Template alternatives are trimmed, but searched alternatives are not; for example,
              // with searched "A|B" and template "C| B", "A" fails against C and B, then "B" fails
              // against C and matches B.
              result_ = CompareStrings(Borland.Vcl.Units.SysUtils.Trim(TmpLaws.Substring(0, J - 1)), Laws[i]) == 0;
              TmpLaws = TmpLaws.Substring(J);
              TmpLaws = Borland.Vcl.Units.SysUtils.Trim(TmpLaws);
            } else {
              result_ = CompareStrings(TmpLaws, Laws[i]) == 0;
              TmpLaws = "";
            }
          }
          if (result_) {
            return result_;
          }
          // The inner loop has used up TmpLaws, so it is restored before the next searched
          // alternative is tried.
          TmpLaws = Borland.Vcl.Units.SysUtils.Trim(TemplateLaws.get_Values(LawName));
        }
      }
    }
    finally {
      Laws.Free();
    }
    return result_;
  }
  
  static bool LawsMatch(TStringList SearchedLaws, TStringList TemplateLaws) {
    bool result_ = true;
    for (int I = 0; I <= SearchedLaws.Count - 1; I++) {
      // Every searched law must match, and an empty searched list accepts every template; once one
      // law fails, the && skips the remaining LawMatches calls.
      result_ = result_ && TTemplateManager.LawMatches(SearchedLaws.get_Names(I), Borland.Vcl.Units.SysUtils.Trim(SearchedLaws.get_ValueFromIndex(I)), TemplateLaws);
    }
    return result_;
  }
  
  public TTemplateManager() {
  }
}
}

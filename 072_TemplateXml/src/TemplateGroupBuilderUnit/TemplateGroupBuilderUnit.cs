/*
 * Packs a group template's metadata file, together with every template file it lists, into one zip
 * archive. The constructor loads the group XML, deletes any existing output file, opens the
 * archive, and queues the metadata file followed by each language's template files. Template files
 * are de-duplicated case-insensitively, and FOnFileAdded fires for each newly queued one. Nothing
 * is written into the archive until CloseZip, which streams each queued file under its bare file
 * name and then closes the archive. AddAdditionalFile can queue more files before that, and
 * Dispose calls CloseZip, so disposing the builder also writes the archive.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace TemplateGroupBuilderUnit
{

  [Borland.Delphi.TUnitName("TemplateGroupBuilderUnit")]
  public partial class TTemplateGroupBuilder : System.IDisposable
  {
    /// <summary>
    /// Group metadata loaded from MetadataFilename; its languages list the template files to pack.
    /// </summary>
    internal TemplateXml.IXMLGroupTemplateType FXml;
    /// <summary>
    /// Open archive; it is null once CloseZip has run or the constructor has failed.
    /// </summary>
    internal CYVEVIAZipFileUnit.IZipFile FZip;
    /// <summary>
    /// Full paths in the order they will be zipped, with the metadata file always first.
    /// </summary>
    internal Borland.Vcl.TStringList FFilesToZip;
    internal TTemplateGroupBuilder.TOnFileAdded FOnFileAdded;
    protected internal bool Disposed_;

    /// <summary>
    /// Queues the template files of every language in FXml, one language after another.
    /// </summary>
    internal void AddFiles([System.Runtime.InteropServices.In] string PathToFiles, bool IgnoreMissingFiles)
    {
      int nHiLanguageApply;
      int nLoLanguageApply;
      nLoLanguageApply = 0;
      nHiLanguageApply = this.FXml.Languages.GetCount() - 1;
      if (nHiLanguageApply >= nLoLanguageApply)
      {
        nHiLanguageApply++;
        int _LanguageApply;
        _LanguageApply = nLoLanguageApply;
        do
        {
          this.AddFiles(this.FXml.Languages[_LanguageApply].Templates, PathToFiles, IgnoreMissingFiles);
          _LanguageApply++;
        }
        while (_LanguageApply != nHiLanguageApply);
      }
    }

    /// <summary>
    /// Queues each template file of one language's template list.
    /// </summary>
    internal void AddFiles([System.Runtime.InteropServices.In] TemplateXml.IXMLTemplatesType Templates, [System.Runtime.InteropServices.In] string PathToFiles, bool IgnoreMissingFiles)
    {
      int nHiTemplateApply;
      int nLoTemplateApply;
      nLoTemplateApply = 0;
      nHiTemplateApply = Templates.GetCount() - 1;
      if (nHiTemplateApply >= nLoTemplateApply)
      {
        nHiTemplateApply++;
        int _TemplateApply;
        _TemplateApply = nLoTemplateApply;
        do
        {
          string Filename;
          // PathToFiles is joined without a separator. Example: "C:\Tpl\" plus "a.xml" gives
          // "C:\Tpl\a.xml", but "C:\Tpl" plus "a.xml" gives "C:\Tpla.xml".
          Filename = PathToFiles + Templates[_TemplateApply].Filename;
          if (global::Borland.Vcl.Units.SysUtils.FileExists(Filename))
          {
            // A file already queued, for example one shared between languages, is skipped and does
            // not fire the event again.
            if (!TTemplateGroupBuilder.IsFileQueued(this, Filename))
            {
this.FFilesToZip.Add(Filename);
              this.DoOnFileAdded(Filename);
            }
          }
          else
          {
            // With IgnoreMissingFiles a missing file is reported on console output and skipped;
            // otherwise an exception stops the queuing.
            if (IgnoreMissingFiles)
            {
              global::Borland.Delphi.TextOutput.Output.WriteWideString("File \"" + Filename + "\" not found.", 0).WriteLn();
              Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            }
            else
            {
              throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), "File \"%s\" not found.", new Func<object[]>(() => { object[] X; X = new object[1]; X[0] = Filename; return X; }).Invoke());
            }
          }
          _TemplateApply++;
        }
        while (_TemplateApply != nHiTemplateApply);
      }
    }

    internal void DoOnFileAdded([System.Runtime.InteropServices.In] string FileName)
    {
      if (this.FOnFileAdded != null)
      {
        this.FOnFileAdded.Invoke(this, FileName);
      }
    }

    /// <summary>
    /// Any exception raised while queuing is caught below: the archive is closed and cleared before
    /// the exception is raised again, so the caller never receives a half-built builder.
    /// </summary>
    public TTemplateGroupBuilder([System.Runtime.InteropServices.In] string MetadataFilename, [System.Runtime.InteropServices.In] string PathToFiles, [System.Runtime.InteropServices.In] string OutputFilename, bool IgnoreMissingFiles = false, TTemplateGroupBuilder.TOnFileAdded aOnFileAdded = null)
    {
      this.FFilesToZip = new global::Borland.Vcl.TStringList();
      this.FOnFileAdded = aOnFileAdded;
      this.FXml = global::TemplateXml.Units.TemplateXml.LoadGroupTemplate(MetadataFilename);
      // The old output is removed first; if it cannot be deleted, the constructor raises before
      // any archive is opened.
      if (global::Borland.Vcl.Units.SysUtils.FileExists(OutputFilename))
      {
        if (!global::Borland.Vcl.Units.SysUtils.DeleteFile(OutputFilename))
        {
          throw new global::System.Exception("Unable to delete file \"" + OutputFilename + "\".");
        }
      }
      this.FZip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
      this.FZip.Open(OutputFilename, false);
      try
      {
        this.FFilesToZip.Add(MetadataFilename);
        this.AddFiles(PathToFiles, IgnoreMissingFiles);
      }
      catch
      {
        this.FZip.Close();
        this.FZip = null;
        throw;
      }
    }

    /// <summary>
    /// Unlike AddFiles, this neither checks the queue for duplicates nor fires FOnFileAdded. It has
    /// to be called before CloseZip or Dispose, because the queue is written only once.
    /// </summary>
    public void AddAdditionalFile([System.Runtime.InteropServices.In] string Filename)
    {
      if (global::Borland.Vcl.Units.SysUtils.FileExists(Filename))
      {
        this.FFilesToZip.Add(Filename);
      }
      else
      {
        throw new global::System.Exception("File \"" + Filename + "\" not found.");
      }
    }

    /// <summary>
    /// Setting FZip to null at the end makes later calls, including the one from Dispose, do
    /// nothing.
    /// </summary>
    public void CloseZip()
    {
      if (this.FZip != null)
      {
        int nHiAdditionalFileApply;
        int nLoAdditionalFileApply;
        nLoAdditionalFileApply = 0;
        nHiAdditionalFileApply = this.FFilesToZip.Count - 1;
        if (nHiAdditionalFileApply >= nLoAdditionalFileApply)
        {
          nHiAdditionalFileApply++;
          int _AdditionalFileApply;
          _AdditionalFileApply = nLoAdditionalFileApply;
          do
          {
            Borland.Vcl.TFileStream FS;
            FS = new global::Borland.Vcl.TFileStream(this.FFilesToZip.get_Strings(_AdditionalFileApply), 0);
            try
            {
// Each archive entry uses only the file's name without its folder, so all queued files share one
// flat level in the archive.
this.FZip.Zip(FS, global::Borland.Vcl.Units.SysUtils.ExtractFileName(this.FFilesToZip.get_Strings(_AdditionalFileApply)));
            }
            finally
            {
              FS.Free();
            }
            _AdditionalFileApply++;
          }
          while (_AdditionalFileApply != nHiAdditionalFileApply);
        }
        this.FZip.Close();
      }
      this.FZip = null;
    }

    /// <summary>
    /// Closes and writes the archive if CloseZip has not run yet, then frees the queue; the
    /// Disposed_ flag makes repeated calls do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (!this.Disposed_)
      {
        this.CloseZip();
        this.FXml = null;
this.FFilesToZip.Free();
        this.Disposed_ = true;
      }
    }

    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    /// <summary>
    /// This and the members below forward to TObjectHelper to provide the Delphi object methods for
    /// this class.
    /// </summary>
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

     [Borland.Delphi.TMethod(4u)]
     public static string ClassName(TTemplateGroupBuilder.r Self)
     {
       return Borland.Delphi.TObjectHelper.ClassName(Self);
     }

     [Borland.Delphi.TMethod(4u)]
     public static bool ClassNameIs(TTemplateGroupBuilder.r Self, [System.Runtime.InteropServices.In] string Name)
     {
       return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
     }

     [Borland.Delphi.TMethod(4u)]
     [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
     public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TTemplateGroupBuilder.r Self)
     {
       return Borland.Delphi.TObjectHelper.ClassParent(Self);
     }

     [Borland.Delphi.TMethod(4u)]
     public static System.Type ClassInfo(TTemplateGroupBuilder.r Self)
     {
       return Borland.Delphi.TObjectHelper.ClassInfo(Self);
     }

     [Borland.Delphi.TMethod(4u)]
     public static bool InheritsFrom(TTemplateGroupBuilder.r Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
     {
       return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
     }

     [Borland.Delphi.TMethod(4u)]
     public static System.Reflection.MemberInfo MethodAddress(TTemplateGroupBuilder.r Self, [System.Runtime.InteropServices.In] string AName)
     {
       return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
     }

     [Borland.Delphi.TMethod(4u)]
     public static string MethodName(TTemplateGroupBuilder.r Self, System.Reflection.MemberInfo ACode)
     {
       return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
     }

    public object FieldAddress([System.Runtime.InteropServices.In] string AName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    static TTemplateGroupBuilder()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateGroupBuilderUnit.Units.TemplateGroupBuilderUnit).TypeHandle);
    }

    /// <summary>
    /// Performs a linear, case-insensitive search of the queue and stops at the first match; an
    /// empty queue returns false.
    /// </summary>
    private static bool IsFileQueued([System.Runtime.InteropServices.In] TTemplateGroupBuilder Self, string FileName)
    {
      int nHiFileApply;
      int nLoFileApply;
      bool Found;
      Found = false;
      nLoFileApply = 0;
      nHiFileApply = Self.FFilesToZip.Count - 1;
      if (nHiFileApply >= nLoFileApply)
      {
        nHiFileApply++;
        int _FileApply;
        _FileApply = nLoFileApply;
        do
        {
          Found = global::Borland.Vcl.Units.SysUtils.AnsiSameText(Self.FFilesToZip.get_Strings(_FileApply), FileName);
          if (Found)
          {
            break;
          }
          _FileApply++;
        }
        while (_FileApply != nHiFileApply);
      }
      return Found;
    }

     /// <summary>
     /// Called with the builder and the full path of each template file newly queued by AddFiles.
     /// </summary>
     public delegate void TOnFileAdded(TTemplateGroupBuilder Sender, string FileName);
  }

}



namespace TemplateGroupBuilderUnit.Units
{

  internal sealed class TemplateGroupBuilderUnit
  {
    static TemplateGroupBuilderUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TemplateGroupBuilderUnit.Units.TemplateGroupBuilderUnit).TypeHandle);
    }

  }

}

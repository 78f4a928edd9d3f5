using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAZipFileUnit;
using TemplateMetadataUnit;

namespace TemplateFileBaseUnit
{
/// <summary>
/// Class representing a single template file or layout.
/// </summary>
   public abstract partial class TTemplateFileBase: IDisposable
   {

      /// <summary>
      /// Metadata for the template.
      /// </summary>
      internal TTemplateMetadata FMetaData;
      /// <summary>
      /// Zip object for the templatefile.
      /// </summary>
      internal IZipFile FZip;
      /// <summary>
      /// The filemode for the template, it is changed to tfmWrite if a template is created as an new templatefile.
      /// </summary>
      internal TTemplateFileMode FFileMode;
      /// <summary>
      /// Set to true if metadata has been written to the templatefile.
      /// </summary>
      internal bool FMetaDataWritten;
      /// <summary>
      /// Set to true if data files have been added to the templatefile.
      /// </summary>
      internal bool FDataWritten;

      protected internal bool Disposed_;

      /// <summary>
      /// Initialize the object of the correct kind, return false if not.
      /// i.e. templates must contain a layoutdata.xml file and configurations must not.
      /// </summary>
      protected internal abstract bool InitMetadata();
      
      /// <summary>
      /// Export the metadata to a stream, to be overridden to export inherited metadata.
      /// </summary>
      public abstract void ExportMetadata(TStream Stream);

      /// <summary>
      /// Set the filemode of the object, the only change allowed is upgrading from tfmRead to a higher mode.
      /// The reason is that only read mode wont keep the zip file open, and reopening it would be hardly
      /// time consuming.
      /// </summary>
      internal void SetFileMode([In] TTemplateFileMode Value)
      {
         // Setting the current mode again does nothing, so the zip is not reopened.
         if (FFileMode != Value)
         {
            // A change away from write mode is refused. Every other change closes the zip and
            // reopens it at once in the new mode.
            if (FFileMode == TTemplateFileMode.tfmWrite)
               throw new Exception("TTemplateFileBase.SetFileMode: Not allowed to changed filemode from write.");
            FFileMode = Value;
            FZip.Close();
            FZip = null;
            CheckZipOpen();
         }
      }
      
   /// <summary>
   /// Check that the template zip file is open, if not is open according to filemode.
   /// </summary>
      protected internal void CheckZipOpen()
      {
         if (FZip == null)
         {
            // A filename is required before the zip can be opened.
            if (String.IsNullOrEmpty(FMetaData.Filename))
               throw new Exception("TTemplateFileBase.CheckZipOpen: Filename not set.");
            FZip = TZipFileFactory.GetZipFile();
            // The zip is opened read-only only in tfmRead; every other mode opens it for writing.
            FZip.Open(FMetaData.Filename, FFileMode == TTemplateFileMode.tfmRead);
         }
      }

/// <summary>
/// Create a new template file object, typically called from an inherited class.
/// </summary>
      public TTemplateFileBase(TTemplateKind aKind, String aFilename, TTemplateFileMode aFileMode)
      {
         FFileMode = aFileMode;
         FMetaData = new TTemplateMetadata(aKind, aFilename);
         // Read mode loads and checks the metadata straight away through the overridden
         // InitMetadata. This runs before the body of the derived constructor.
         if (aFileMode == TTemplateFileMode.tfmRead)
         {
            if (!InitMetadata())
               throw ExceptionHelper.CreateFmt(typeof(Exception), TemplateManagementStrings.Units.TemplateManagementStrings.NotATemplateFileStr, new object[] { aFilename });
         }
         else
         {
            // Non-read modes always start a new file. An existing file is deleted first, and a
            // failed delete is raised as an OS error.
            if (SysUtils.FileExists(aFilename) && !SysUtils.DeleteFile(aFilename))
               SysUtils.RaiseLastOSError();
         }
      }

/// <summary>
/// Destructor for the template object, will close the zip file if open.
/// </summary>
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            if (FZip != null)
            {
               FZip.Close();
               FZip = null;
            }//if

            object Meta = FMetaData;
            SysUtils.FreeAndNil(ref Meta);
            FMetaData = Meta as TTemplateMetadata;

            // Checked only after the zip is closed and the metadata freed, so those are released
            // even when this throws.
            if (FDataWritten && ! FMetaDataWritten)
               throw new Exception("TTemplateFileBase.Destroy: Metadata not written.");

            Disposed_ = true;

         }//if
      }

   /// <summary>
   /// Add a file in the stream to the template in the path of DataFilename.
   /// </summary>
      public void AddFile(string aFilename, TStream aStream)
      {

         // Files can only be added in tfmWrite, whichever constructor mode was used.
         if (FFileMode != TTemplateFileMode.tfmWrite)
             throw new Exception("TTemplateFileBase.AddFile: TemplateFileMode is not tfmWrite.");
         CheckZipOpen();
         // The whole stream is stored from its start, regardless of where the caller left its
         // position.
         aStream.Position = 0;
         FZip.Zip(aStream, aFilename);
         FDataWritten = true;

      }//AddFile.

/// <summary>
/// Extract the file with the path of DataFilename from the template to the a file named OutputFilename.
/// </summary>
   public void ExtractFile([In] String DataFilename, [In] String OutputFilename)
   {

      TFileStream Output;

      // fmCreate replaces any existing output file.
      Output = new TFileStream(OutputFilename, Borland.Vcl.Units.Classes.fmCreate);
      try
      {
        ExtractStream(DataFilename, Output);
      }//try
    	finally
      {
        Output.Free();
      }//tryfinally
   }//ExtractFile.

/// <summary>
/// Extract the file with the path of DataFilename from the template to the stream, reset the stream to position 0.
/// </summary>
      public void ExtractStream([In] string DataFilename, TStream OutputStream)
      {

         CheckZipOpen();
         FZip.UnZip(OutputStream, DataFilename);
         OutputStream.Position = 0;

      }//ExtractStream.

/// <summary>
/// Check if there are a file with the DataFilename path in the template file.
/// </summary>
      public bool ContainsDataFile([In] string DataFilename)
      {

         CheckZipOpen();
         return FZip.EntryExists(DataFilename);
      }

/// <summary>
/// Write out the metadata information to the template file.
/// </summary>
      public void WriteMetadata()
      {

         TMemoryStream MetadataStream = new TMemoryStream();
         try
         {
            ExportMetadata(MetadataStream);
            // Stored under the fixed name that TTemplateFile.InitMetadata reads back.
            AddFile("metadata.xml", MetadataStream);
         }
         finally
         {
            MetadataStream.Free();
         }
         // Set only when export and add both succeeded; Dispose depends on this flag once data
         // files have been added.
         FMetaDataWritten = true;
      }
      
   #region Read/Write Properties
      /// <summary>
      /// The metadata for the template.
      /// </summary>
      [Browsable(false)]
      public TemplateMetadataUnit.TTemplateMetadata Metadata
      {
        get
        {
          return FMetaData;
        }
      }
      /// <summary>
      /// The mode of the template.
      /// Read means that the template is readonly, Write means that it was just created.
      /// Several templateprocessors does not accept readonly or writeonly templates.
      /// </summary>
      [Browsable(false)]
      public TTemplateFileMode FileMode
      {
        get
        {
          return FFileMode;
        }
        [param: In] set
        {
          SetFileMode(value);
        }
      }
   #endregion
   }

}//namespace.

using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateFileBaseUnit;
using TemplateMetadataUnit;

namespace TemplateFileUnit
{
/// <summary>
/// Represents a single template, reading or writing the templatefile object.
/// </summary>
      public class TTemplateFile: TTemplateFileBase
      {
   /// <summary>
   /// Read or verify the metadata of the template.
   /// Return false in case the templatefile does not contain metadata.
   /// </summary>
         protected internal override bool InitMetadata()
         {

            TMemoryStream MetadataStream;
            bool DoReturn = false;

            // Any exception is turned into false and the base constructor then reports the file as
            // not a template. This covers a missing metadata.xml, unreadable XML and a newer file
            // version.
            try
            {
               MetadataStream = new TMemoryStream();
               try
               {
                  ExtractStream("metadata.xml", MetadataStream);
                  MetadataStream.Position = 0;
                  // False keeps the filename passed to the constructor rather than the one stored
                  // in the XML.
                  Metadata.Read(MetadataStream, false);
                  DoReturn = true;
               }
               finally
               {
                  MetadataStream.Free();
               }
            }
            catch (Exception)
            {
            }
            return DoReturn;
        }

/// <summary>
/// Create a new template file object.
/// </summary>
   public TTemplateFile(String aFilename, [DefaultParameterValue(TTemplateFileMode.tfmRead)] TTemplateFileMode aFileMode):
      base(TTemplateKind.tkFile, aFilename, aFileMode)
   {
   }

   /// <summary>
   /// Add a data file to the template object. (Template must be to tfmWrite mode, but does not have to be created with Create(...tfmWrite)).
   /// </summary>
   public void AddDataStream(String aDataFilename, TStream InputStream)
   {
      // Fails unless FileMode is tfmWrite. A template opened for reading must be switched through
      // FileMode first.
      AddFile(aDataFilename, InputStream);
   }

   /// <summary>
   /// Add a datafile to the template object.
   /// </summary>
   public void AddDataFile(String aDataFilename, String InputFilename)
   {
      TFileStream Stream;
      // Opened read-only and freed even if adding fails.
      Stream = new TFileStream(InputFilename, SysUtils.fmOpenRead);
      try
      {
         AddDataStream(aDataFilename, Stream);
      }
      finally
      {
        Stream.Free();
      }//tryfinally
   }//AddDataFile.

   /// <summary>
   /// Add the metadata information to a file.
   /// </summary>
   public override void ExportMetadata(TStream Stream)
   {
      // Writes plain metadata XML with no size prefix; WriteMetadata stores it as metadata.xml.
      Metadata.Write(Stream);
   }
  }//TTemplateFile

}//namespace.

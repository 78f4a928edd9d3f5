using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TemplateMetadataUnit
{
   /// <summary>
   /// The data structure that contains the metadata information for both a template file and a template object in the database.
   /// </summary>
   public partial class TTemplateMetadata: IDisposable
   {
      internal TTemplateKind FKind;
      internal String FFilename;
      internal TemplateXml.TTemplateState FState;
      internal String FName;
      internal String FBasedOnName;
      internal String FDescription;
      internal String FTemplateType;
      internal String FAppVersion;
      internal String FLawOfTemplate;
      internal TDateTime FCreationDate;
      internal String FLongDescription;
   /// <summary>
   /// Points to an internal string list instance that is a copy of FLawOfTemplate
   /// </summary>                 
      internal TStringList FLawOfTemplateAsList;
      /// <summary>
      /// Replacing the raw text drops the cached list, so the next GetLawOfTemplateAsList call
      /// rebuilds it from the new value.
      /// </summary>
      internal void SetLawOfTemplate([In] String Value)
      {
         FLawOfTemplate = Value;
         object List = FLawOfTemplateAsList;
         SysUtils.FreeAndNil(ref List);
         FLawOfTemplateAsList = List as TStringList;
      }

      /// <summary>
      /// Parses FLawOfTemplate into a name=value list on first use and keeps it until the text is
      /// replaced. StrictDelimiter makes only commas split entries, so "A=1 2,B=3" gives the two
      /// entries "A=1 2" and "B=3" rather than also splitting on the space.
      /// </summary>
      internal TStringList GetLawOfTemplateAsList()
      {
         if (FLawOfTemplateAsList == null)
         {
            FLawOfTemplateAsList = new TStringList();
            FLawOfTemplateAsList.StrictDelimiter = true;
                 FLawOfTemplateAsList.CommaText = FLawOfTemplate;
              }
         return FLawOfTemplateAsList;
      }
  
      protected internal bool Disposed_;
      
      /// <summary>
      /// Create a new metadata data structure, setting the kind, and the template source filename.
      /// </summary>
      public TTemplateMetadata(TTemplateKind aKind, String aFilename)
      {

         FKind = aKind;
         FFilename = aFilename;
         FCreationDate = SysUtils.Now();
      }
      
      public virtual void Dispose()
      {

         // Guarded so that a second Dispose does nothing.
         if (!Disposed_)
         {
            object List = FLawOfTemplateAsList;
            SysUtils.FreeAndNil(ref List);
            FLawOfTemplateAsList = List as TStringList;
            Disposed_ = true;
         }
      }

      /// <summary>
      /// Create a copy of this metadata structure.
      /// </summary>
      public TTemplateMetadata CreateCopy()
      {

         // Kind and filename go through the constructor because Assign leaves them untouched. The
         // constructor's creation date of now is then overwritten by Assign with the source's
         // date.
         TTemplateMetadata copy = new TTemplateMetadata(FKind, FFilename);
         copy.Assign(this);
         return copy;
      }

      /// <summary>
      /// Assign a metadata structure to this one.
      /// Only the filename and kind is no copied, all other fields are.
      /// </summary>
      public void Assign(TTemplateMetadata Source)
      {

         FState = Source.FState;
         FName = Source.FName;
         FBasedOnName = Source.FBasedOnName;
         FDescription = Source.FDescription;
         FLongDescription = Source.FLongDescription;
         FTemplateType = Source.FTemplateType;
         FAppVersion = Source.FAppVersion;
         FLawOfTemplate = Source.FLawOfTemplate;
         FCreationDate = Source.FCreationDate;
         // LawOfTemplate was set directly, so the cached list is dropped here, as SetLawOfTemplate
         // would do.
         object List = FLawOfTemplateAsList;
         SysUtils.FreeAndNil(ref List);
         FLawOfTemplateAsList = List as TStringList;
      }

      #region XML Read

      /// <summary>
      /// Read metadata from an xml data structure.
      /// </summary>
      public void Read(TemplateXml.IXMLMetadataType XmlMetadata, [DefaultParameterValue(true)] bool ReadFileName)
      {

         // Ordinal string comparison against the only format this code writes. A FileVersion
         // sorting after "1.0.0", such as "1.1.0", is rejected before any field is changed, so a
         // failed read leaves this object as it was.
         if (String.CompareOrdinal(XmlMetadata.FileVersion, "1.0.0") > 0)
            throw new Exception(TemplateManagementStrings.Units.TemplateManagementStrings.TheTemplateIsNewerError);

         // TTemplateFile.InitMetadata passes false, which keeps the path the template was opened
         // from instead of the name stored inside the file.
         if (ReadFileName)
            FFilename = XmlMetadata.FileName;
         FName = XmlMetadata.Name;
         FBasedOnName = XmlMetadata.BasedOnName;
         FState = XmlMetadata.State;
         FDescription = XmlMetadata.Description;
         FLongDescription = XmlMetadata.LongDescription;
         FTemplateType = XmlMetadata.TemplateType;
         FAppVersion = XmlMetadata.AppVersion;
         FLawOfTemplate = XmlMetadata.LawOfTemplate;
         FCreationDate = XmlMetadata.CreationDate;
         // Drop the cached list so that it is rebuilt from the LawOfTemplate just read.
         object List = FLawOfTemplateAsList;
         SysUtils.FreeAndNil(ref List);
         FLawOfTemplateAsList = List as TStringList;
      }

      /// <summary>
      /// Write metadata into an xml data structure.
      /// </summary>
      public void Write(TemplateXml.IXMLMetadataType XmlMetadata)
      {

         XmlMetadata.FileName = FFilename;
         // Always stamps the version that Read accepts as its highest.
         XmlMetadata.FileVersion = "1.0.0";
         XmlMetadata.Name = FName;
         // Only written when set, so a template not derived from another has no based-on value in
         // its XML.
         if (!String.IsNullOrEmpty(FBasedOnName))
            XmlMetadata.BasedOnName = FBasedOnName;
         XmlMetadata.Description = FDescription;
         XmlMetadata.LongDescription = FLongDescription;
         XmlMetadata.State = FState;
         XmlMetadata.TemplateType = FTemplateType;
         XmlMetadata.AppVersion = FAppVersion;
         XmlMetadata.LawOfTemplate = FLawOfTemplate;
         XmlMetadata.CreationDate = FCreationDate;
      }

      /// <summary>
      /// Read metadata from a stream with xml data.
      /// </summary>
      public void Read(TStream Stream, [DefaultParameterValue(true)] bool ReadFileName)
      {

         IXMLDocument Doc = new TXMLDocument(null);
         Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
         TemplateXml.IXMLMetadataType Node;
         Node = (TemplateXml.IXMLMetadataType)Doc.GetDocBinding("metadata", typeof(TemplateXml.TXMLMetadataType), "");
         Read(Node, ReadFileName);
      }

      /// <summary>
      /// Write metadata into a stream with xml data.
      /// </summary>
      public void Write(TStream Stream)
      {

         // The new document's root element is "metadata", the same name Read binds to.
         TemplateXml.IXMLMetadataType Doc = (TemplateXml.IXMLMetadataType)XmlDoc.NewXMLDocument("1.0").GetDocBinding("metadata", typeof(TemplateXml.TXMLMetadataType), "");
         Write(Doc);
         Doc.GetOwnerDocument().SaveToStream(Stream);
      }
      
      /// <summary>
      /// Write metadata into a stream wrapping it with the size in a dword.
      /// </summary>
      public void AppendToStream(TStream Stream)
      {

         // The block written is a 4-byte size followed by that many bytes of XML, so several
         // blocks can follow each other in one stream. For example, 300 bytes of XML add 4 + 300 =
         // 304 bytes to Stream.
         TMemoryStream MemStream = new TMemoryStream();
         try
         {
            Write(MemStream);
            Int32 Size = (Int32)MemStream.Size;
            // The size is written as a raw 4-byte integer. ExtractFromStream reads it back the
            // same way, so the two must stay in step.
            Stream.WriteBuffer(Size, 4);
            MemStream.Position = 0;
            Stream.CopyFrom(MemStream, Size);
         }
         finally
         {
            MemStream.Free();
         }
      }
      
      /// <summary>
      /// Read metadata from a stream with xml data.
      /// </summary>
      public void ExtractFromStream(TStream Stream)
      {

         TMemoryStream MemStream = new TMemoryStream();
         Int32 Size = 0;
         try
         {
            // Counterpart of AppendToStream. It leaves Stream just after the block, and the
            // filename is taken from the XML.
            Stream.ReadBuffer(ref Size, 4);
            MemStream.CopyFrom(Stream, Size);
            MemStream.Position = 0;
            Read(MemStream, true);
         }
         finally
         {
            MemStream.Free();
         }
      }
      #endregion

      /// <summary>
      /// Try get the law values for a given law key.
      /// Return true, if the law is present.
      /// </summary>
      public bool GetLawValues([In] String Law, out String Values)
      {
         // Values stays "" when the law is absent.
         Values = "";
         // Only the first entry with this name counts.
         int Index = GetLawOfTemplateAsList().IndexOfName(Law);
         bool Result = Index >= 0;
         if (Result)
            Values = GetLawOfTemplateAsList().get_ValueFromIndex(Index);
         return Result;
      }
   /// <summary>
   /// Check if a given law has a specific value.
   /// If ExactMatch then values must be an exact match, else only *, and not * match with any value.
   /// </summary>                                           
      public bool LawHasValue([In] String Law, [In] String Value, [DefaultParameterValue(false)] bool ExactMatch)
      {
         // A law's values are split on '|'. For "Area=A|B", Value "B" matches and "C" does not.
         // Without ExactMatch, "Area=*|B" or an empty "Area=" (Count 0) matches any Value. An
         // absent law always gives false, even without ExactMatch.
         TStringList ValueList = new TStringList();
         try
         {
            ValueList.StrictDelimiter = true;
            ValueList.Delimiter = '|';
            String LawValue;
            if (GetLawValues(Law, out LawValue))
            {
               ValueList.DelimitedText = LawValue;
               bool Result = ValueList.IndexOf(Value) >= 0;
               if (!Result && !ExactMatch)
                  Result = (ValueList.Count == 0) || (ValueList.IndexOf("*") >= 0);
               return Result;
            }
            else
               return false;
         }
         finally
         {
            ValueList.Free();
         }
      }

   /// <summary>
   /// Set the filename of the template.
   /// </summary>
   public void SetFileName([In] String aFileName)
      {

         FFilename = aFileName;
      }

   #region Read/Write Property
      /// <summary>
      /// The type of the template object, file or database.
      /// </summary>
      [Browsable(false)]
      public TTemplateKind Kind
      {   
         get
         {

            return FKind;
         }
      }
      /// <summary>
      /// The complete filepath of the templatefile, or a hasqualified name of the database template.
      /// </summary>
      [Browsable(false)]
      public String Filename
      {   
         get
         {

            return FFilename;
         }
      }
      /// <summary>
      /// The type of action to propose when applying a template.
      /// </summary>
      [Browsable(false)]
      public TemplateXml.TTemplateState State
      {   get
         {
            return FState;
         }
         set
         {

            FState = value;
         }
      }
      /// <summary>
      /// The numeric version of the current application.
      /// </summary>
      [Browsable(false)]
      public String AppVersion
      {   get
         {
            return FAppVersion;
         }
         set
         {

            FAppVersion = value;
         }
      }
      /// <summary>
      /// A short descriptive name identifying the template.
      /// </summary>
      [Browsable(false)]
      public String Name
      {   
         get
         {
            return FName;
         }
         set
         {

            FName = value;
         }
      }
      /// <summary>
      /// If this template was derived from another template then the name of that template.
      /// </summary>
      [Browsable(false)]
      public String BasedOnName
      {   get
         {
            return FBasedOnName;
         }
         set
         {

            FBasedOnName = value;
         }
      }
      /// <summary>
      /// The date when the template was first create.
      /// </summary>
      [Browsable(false)]
      public TDateTime CreationDate
      {   
         get
         {
            return FCreationDate;
         }
         set
         {

            FCreationDate = value;
         }
      }
      /// <summary>
      /// A Comma separated string list of custom values specific for the current application.
      /// </summary>
      [Browsable(false)]
      public String LawOfTemplate
      {   
        get
        {
           return FLawOfTemplate;
        }
        [param: In] set
        {

           SetLawOfTemplate(value);
        }
      }
      /// <summary>
      /// The type of the template, Document, Configuration etc.
      /// </summary>
      [Browsable(false)]
      public String TemplateType
      {   get
         {
            return FTemplateType;
         }
         set
         {

            FTemplateType = value;
         }
      }
      /// <summary>
      /// A short description of the template.
      /// </summary>
      [Browsable(false)]
      public String Description
      {   
         get
         {
            return FDescription;
         }
         set
         {

            FDescription = value;
         }
      }
      /// <summary>
      /// A longer description of the template if the plain description is too short.
      /// </summary>
      [Browsable(false)]
      public String LongDescription
      {   
         get
         {
            return FLongDescription;
         }
         set
         {

            FLongDescription = value;
         }
      }
   #endregion
   }
}

using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using TemplateXml;

namespace TemplateGroupUnit
{
   /// <summary>
   /// Data structure representing a template in a group file.
   /// </summary>
	  public class TFileMetadata
	  {
        internal String FFilename;
		    internal String FName;
        internal String FTitle;
        internal bool FPureWP;
        internal String FChangedByAppVersion;
        internal String FCategory;
        internal Guid FGUID;                          

/// <summary>
/// Read the XML metadata for this template into the internal data structure.
/// </summary>
        internal void Read(IXMLTemplateType XmlData)
        {
           FFilename = XmlData.Filename;
           FName = XmlData.Name;
           FTitle = XmlData.Title;
           FPureWP = XmlData.PureWP;
           FChangedByAppVersion = XmlData.ChangedByAppVersion;
           FCategory = XmlData.Category;
           // StringToGUID raises on empty or malformed Guid text. In that case the fields above
           // are already overwritten while the GUID keeps its old value.
           FGUID = SysUtils.StringToGUID(XmlData.Guid);
        }

/// <summary>
/// Write this template metadata structure to the an XML document structure.
/// </summary>
       internal void Write(IXMLTemplateType XmlData)
       {
          XmlData.Filename = FFilename;
          XmlData.Name = FName;
          XmlData.Title = FTitle;
          XmlData.PureWP = FPureWP;
          XmlData.ChangedByAppVersion = FChangedByAppVersion;
          XmlData.Category = FCategory;
          // The "B" format writes the GUID in braces, the form StringToGUID reads back in Read.
          XmlData.Guid = FGUID.ToString("B");
       }

/// <summary>
/// Constructor for TFileMetadata, if passed an XML metadata data structure it will be read into the internal fields.
/// The alternative is to create an empty instance, and use the write property to set relevant fields.
/// </summary>
       public TFileMetadata([DefaultParameterValue(null)] IXMLTemplateType XmlData)
       {
          // With null, all fields keep their defaults until set through the properties.
          if (XmlData != null) Read(XmlData);
       }
	  
/// <summary>
/// Return a memory copy of this object.
/// </summary>
    public TFileMetadata CreateCopy()
    {
      // Strings are immutable and Guid is a value type, so copying field by field gives a fully
      // independent object.
      TFileMetadata Result = new TFileMetadata(null);
      Result.FFilename = FFilename;
      Result.FName = FName;
      Result.FTitle = FTitle;
      Result.FPureWP = FPureWP;
      Result.FChangedByAppVersion = FChangedByAppVersion;
      Result.FCategory = FCategory;
      Result.FGUID = FGUID;
      return Result;
    }

#region Read/Write Properties
     /// <summary>
     /// The name of the template.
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
     /// The complete filename of the template.
     /// </summary>
     [Browsable(false)]
     public String Filename
     {
        get
        {
            return FFilename;
        }
        set
        {
            FFilename = value;
        }
     }
     /// <summary>
     /// The GUID identiying the template.
     /// </summary>
     [Browsable(false)]
     public Guid GUID 
     {
        get
        {
            return FGUID;
        }
        set
        {
            FGUID = value;
        }
     }
     /// <summary>
     /// The category of the template.
     /// </summary>
     [Browsable(false)]
     public String Category 
     {
        get
        {
            return FCategory;
        }
        set
        {
            FCategory = value;
        }
     }
     /// <summary>
     /// True if the template does not require any application numbers.
     /// </summary>
     [Browsable(false)]
     public bool PureWP
     {
        get
        {
            return FPureWP;
        }
        set
        {
            FPureWP = value;
        }
     }
     /// <summary>
     /// The descriptive title of the template.
     /// </summary>
     [Browsable(false)]
     public String Title
     {
        get
        {
            return FTitle;
        }
        set
        {
            FTitle = value;
        }
     }
     /// <summary>
     /// The version number of the application that changed this template last.
     /// </summary>
     [Browsable(false)]
     public String ChangedByAppVersion 
     {
        get
        {
            return FChangedByAppVersion;
        }
        set
        {
            FChangedByAppVersion = value;
        }
     }
#endregion
    }
}

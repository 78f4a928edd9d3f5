/*
 * Places a picture at a fixed centimetre position on the report. The picture comes either from a
 * plain file URL or from an entry inside a zip archive. The constructors decode it into image at
 * once, ImageAsStream reopens the raw bytes on demand, and ImageFileType classifies the picture by
 * its extension. As a print object it reports zero height, cannot split, and draws at xCm/yCm
 * whatever flow position is passed in.
 */
using System;
using Borland.Vcl;
using CYVEVIAZipFileUnit;

namespace Cyvevia.Engines.ReportCompiler {
 namespace AjReport { 
  using Graphics = System.Drawing.Graphics;
  using System.Drawing;
  using System.IO;

  public partial class AjImage : AjPrintObjectInterface {
	  internal System.Uri imageUrl = null;
	  internal string inZipFile = null;
	  internal System.Drawing.Image image = null;
	  internal double xCm;
	  internal double yCm;
	
	  public virtual System.IO.Stream ImageAsStream {
		  get {
			  // A non-empty inZipFile means imageUrl points at the archive. The entry is then
			  // extracted into a fresh memory stream, which is rewound so readers start at byte 0.
			  // Otherwise the URL itself is fetched through WebRequest.
			  if (imageUrl!=null) {
				  if (inZipFile != null && !inZipFile.Equals("")) {
					  IZipFile zipFile = 
						  TZipFileFactory.GetZipFile(new System.IO.FileInfo(imageUrl.LocalPath).ToString());
					  TStream stream = new TMemoryStream();
					  zipFile.UnZip(stream, inZipFile);
					  stream.Position = 0;
					  return stream;
				  } else
					  return System.Net.WebRequest.Create(imageUrl).GetResponse().GetResponseStream();
			  }
			  else
				  return null;
		  }
		  
	  }
	
	  public virtual string InZipFile {
		  get {
			  return inZipFile;
		  }
		  
	  }
	
	  public virtual double XCm {
		  get {
			  return xCm;
		  }
		  
	  }
	
	  public virtual double YCm {
		  get {
			  return yCm;
		  }
		  
	  }
	
	  public const int IMAGE_FILE_TYPE_PNG = 0;
	  public const int IMAGE_FILE_TYPE_JPG = 1;
	
	  public virtual int ImageFileType {
		  get {
              string name = null;
			  // The zip entry name takes precedence over the URL, e.g. entry "pics\Logo.PNG" gives
			  // PNG. Any other extension, or no source at all, throws.
			  if (inZipFile != null && !inZipFile.Equals(""))
				  name = inZipFile.ToLower();
			  else if (imageUrl != null) 
				  name = imageUrl.ToString().ToLower(); 
			  if (name != null) {
				  if (name.EndsWith(".png"))
					  return IMAGE_FILE_TYPE_PNG;
				  if (name.EndsWith(".jpg") || name.EndsWith(".jpeg"))
					  return IMAGE_FILE_TYPE_JPG;
			  }
			  throw new System.Exception(Translator.getString("exception_unsuported_file_type"));
		  }
		  
	  }
	
	  public virtual System.Drawing.Image Image {
		  get {
			  return image;
		  }
		  
	  }
	  
	  public AjImage(System.Uri imageUrl, int xCm, int yCm) {
		  this.imageUrl = imageUrl;
          image = System.Drawing.Image.FromFile(imageUrl.LocalPath);
		  this.xCm = xCm;
		  this.yCm = yCm;
	  }
	  
	  public AjImage(System.IO.FileInfo imageFile, int xCm, int yCm)
          : this(new System.Uri(imageFile.FullName), xCm, yCm) {
	  }
	  
	  public AjImage(System.Uri zipUrl, string inZipFile, int xCm, int yCm) {
		  try{
			  // Entry names are stored and extracted with backslash separators.
			  inZipFile = inZipFile.Replace("/", "\\");
		      imageUrl = zipUrl;
			  this.inZipFile = inZipFile;
			
			  IZipFile unzip = TZipFileFactory.GetZipFile(zipUrl.LocalPath);
            TMemoryStream stream = new TMemoryStream();
            unzip.UnZip(stream, inZipFile);
			  unzip.Close();
			  stream.Position=0;
			  image = System.Drawing.Image.FromStream(stream);
		  }catch(System.Exception) {
			  image = null;
		  }
	  }
	
	  public virtual double getHeightDpi(Graphics g, double leftCm, double widthCm, int page, int noOfPages) {
		  return 0;
	  }
	
	  public virtual bool canSplitVert(double heightDpi) {
		  return false;
	  }
	
	  public virtual bool getKeepWithNext() {
		  return false;
	  }
	
	  public virtual double printToReport(Graphics g, double leftCm, double topDpi, double widthCm, int page, int noOfPages) {
		  // The position comes from xCm/yCm converted to device units, and leftCm and topDpi are
		  // not used. Returning zero means the image takes no vertical space in the flow.
		  g.DrawImage(image, (int) Math.Round(AjPaperSize.getDpiFromCm(xCm)), (int) Math.Round(AjPaperSize.getDpiFromCm(yCm)));
		  return 0;
	  }
	
	  public virtual AjPrintObjectInterface splitVert(int heightDpi) {
		  return null;
	  }
  } // class AjImage   
 } //namespace AjReport   
} //namespace Cyvevia.Engines.ReportCompiler  

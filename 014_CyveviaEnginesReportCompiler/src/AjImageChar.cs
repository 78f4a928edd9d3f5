using System;
using Borland.Vcl;
using CYVEVIAZipFileUnit;

namespace Cyvevia.Engines.ReportCompiler {
 namespace AjReport { 
	using Graphics = System.Drawing.Graphics; 
	using Color = System.Drawing.Color;
	using Point = System.Drawing.Point;
	using Rectangle = System.Drawing.Rectangle;
	using System.Drawing;
	using System.IO;

	public partial class AjImageChar : System.ICloneable {

		public double goalWidthCM;
		public double goalHeightCM;

		private static bool symbolExists = false;
		private static bool wingdingsExists = false;

		public const int BULET_IMAGE = 0;
		public const int SQUARE_IMAGE = 1;
		public const int DIAMOND_IMAGE = 2;
		public const int IMAGE_IMAGE = 3;
		public const int IMAGE_FILE_TYPE_PNG = 0;
		public const int IMAGE_FILE_TYPE_JPG = 1;
		internal double widthCm_Renamed_Field = 0;
		internal double widthDpi=0;
		internal AjFontTemplate fontTemplate = null;

		private const double HEIGHT_RATIO = 3.0;
		private const string DEFAULT_FONT_NAME = "Serif";
		
		internal int imageType;
		internal char asciiCharRepr;
		internal char unicodeRepr;
		internal string unicodeFontName;
		internal System.Uri imageUrl = null;
		internal bool inZipFile = false;
		internal string imagePath = "";
		internal ResourceOwnerInterface resourceOwner = null;
		internal System.Drawing.Image image = null;
		
		public virtual string GenericFontFamily {
			get {
				return fontTemplate.GenericFontFamily;
			}
			
		}
		
		
		public virtual string FontName {
			get {
				return fontTemplate.FontName;
			}
			
		}
		
		
		public virtual int FontSize {
			get {
				return fontTemplate.FontSize;
			}
			
		}
		
		
		public virtual char AsciiCharRepr {
			get {
				return asciiCharRepr;
			}
			
		}
		
		
		public virtual bool InZipFile {
			get {
				return inZipFile;
			}
			
		}
		
		
		public virtual string ImagePath {
			get {
				return imagePath;
			}
			
		}
		
		public virtual System.IO.Stream ImageAsStream {
			
			get {
				if (resourceOwner != null)
		            return resourceOwner.getFileStream(imagePath);
				else if (imageUrl!=null) {
					if (inZipFile) {
						IZipFile unzip = 
							TZipFileFactory.GetZipFile(imageUrl.LocalPath);
						TMemoryStream stream = new TMemoryStream();
						unzip.UnZip(stream, imagePath);
						stream.Position=0;
						unzip.Close();
						return stream;
					} else
						return System.Net.WebRequest.Create(imageUrl).GetResponse().GetResponseStream();
				} else
					return null;
			}
			
		}
		
		
		public virtual int ImageFileType {
			get {
				string name = null;
				if (resourceOwner != null || inZipFile)
					name = imagePath.ToLower();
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
		
		
		public virtual int ImageType {
			get {
				return imageType;
			}
			
		}
		
		
		public virtual System.Drawing.Image Image {
			get {
				return image;
			}
			
		}
		
		public virtual double WidthDpi {
			get {
				return widthDpi;
			}
		}

		public AjImageChar(int imageType, int heightPt) {
			fontTemplate = new AjFontTemplate(null);
			this.imageType = imageType;
			fontTemplate.FontSize = heightPt;
			image = null;

			switch (imageType) {
				case BULET_IMAGE: 
					fontTemplate.GenericFontFamily = "roman";
                    fontTemplate.FontName = "Symbol";
					asciiCharRepr = '·';
					unicodeRepr = '•';
					unicodeFontName = "Symbol.ttf";
					break;
					
				case SQUARE_IMAGE: 
					fontTemplate.GenericFontFamily = "";
					fontTemplate.FontName = "Wingdings";
					asciiCharRepr = '§';
					unicodeRepr = '▪';
					unicodeFontName = "Wingdings.ttf";
					break;
					
				case DIAMOND_IMAGE: 
					fontTemplate.GenericFontFamily = "roman";
					fontTemplate.FontName = "Symbol";
					asciiCharRepr = '¨';
					unicodeRepr = '♦';
					unicodeFontName = "Symbol.ttf";
					break;
					
				case IMAGE_IMAGE: 
					fontTemplate.GenericFontFamily = "";
					fontTemplate.FontName = "";
					asciiCharRepr = '\0';
					unicodeRepr = '\0';
					unicodeFontName = "";
					break;
					
			}
		}
		
		public AjImageChar(System.IO.FileInfo imageFile) : this(new System.Uri(imageFile.FullName)) {
			
		}
		
		public AjImageChar(System.Uri imageUrl) : this(IMAGE_IMAGE, 0) {
			if (imageType == IMAGE_IMAGE) {
				this.imageUrl = imageUrl;
                image = System.Drawing.Image.FromFile(imageUrl.LocalPath);
			}
		}
		
		public AjImageChar(System.Uri zipUrl, string imagePath) : this(IMAGE_IMAGE, 0) {
			if (imageType == IMAGE_IMAGE) {
				try{
					for (; imagePath.IndexOf("\\") >=0; imagePath = imagePath.Replace("\\", "/")) { 
					}
					imageUrl = zipUrl;
					inZipFile = true;
					this.imagePath = imagePath;
					IZipFile unzip = TZipFileFactory.GetZipFile(zipUrl.LocalPath);
                    TMemoryStream stream = new TMemoryStream();
                    unzip.UnZip(stream, imagePath);
					stream.Position=0;
					unzip.Close();
                    using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(stream))
                        image = new System.Drawing.Bitmap(loaded);
					stream.Free();
				}catch(System.Exception e) {
					image = null;
#if DEBUG
					Console.WriteLine(e.ToString());
#endif
				}
			}
		}
		
		public AjImageChar(string imagePath, ResourceOwnerInterface resourceOwner) : this(IMAGE_IMAGE, 0) {
			if (imageType == IMAGE_IMAGE) {
				try{
					for (; imagePath.IndexOf("\\") >=0; imagePath = imagePath.Replace("\\", "/")) { 
					}
					this.imagePath = imagePath;
					this.resourceOwner = resourceOwner;
                    System.IO.Stream stream = resourceOwner.getFileStream(imagePath);
                    stream.Position = 0;
                    image = System.Drawing.Image.FromStream(stream);
                }catch(System.Exception e) {
					image = null;
#if DEBUG
					Console.WriteLine(e.ToString());
#endif
				}
			}
		}
		
		public virtual object Clone() {
			AjImageChar obj = new AjImageChar(imageType, fontTemplate.FontSize);
				
			obj.imageUrl = imageUrl;
			obj.inZipFile = inZipFile;
			obj.imagePath = imagePath;
			obj.resourceOwner = resourceOwner;
			obj.image = image;
			obj.widthCm_Renamed_Field = widthCm_Renamed_Field;
			obj.widthDpi = widthDpi;

			return obj;
		}
		
		private bool existsFont(string fontName) {
			if (fontName.Equals("Symbol"))
				return symbolExists;
			else
			if (fontName.Equals("Wingdings"))
				return wingdingsExists;
			return false;
		}
		
		static AjImageChar() {
			symbolExists = false;
			wingdingsExists = false;
			System.Drawing.FontFamily[] fonts = System.Drawing.FontFamily.Families;
			for (int i=0; i< fonts.Length; i++) {
				if (fonts[i].Name.Equals("Symbol"))
					symbolExists = true;
				if (fonts[i].Name.Equals("Wingdings"))
					wingdingsExists = true;
			}
		} 
	} // public class AjImageChar : System.ICloneable
 } //namespace AjReport  
} //namespace Cyvevia.Engines.ReportCompiler 

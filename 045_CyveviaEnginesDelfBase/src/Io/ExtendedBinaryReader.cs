namespace Cyvevia.Engines.Delf.Base.Io {
	using System.IO;
	using System;
	using System.Text;

	public class ExtendedBinaryReader : BinaryReader, RandomAccessInterface {
		public ExtendedBinaryReader(Stream input) : base(input) {
		}
	    
		/// <summary>
		/// Reads a 16-bit big-endian byte count followed by that many bytes of 1-, 2- or 3-byte
		/// UTF-8. Each sequence becomes one char, and four-byte lead bytes are rejected. For
		/// example the bytes 00 02 C3 A5 decode as utf16_no = (0x03 &lt;&lt; 6) | 0x25 = 0xE5. A
		/// sequence cut off by the count also throws.
		/// </summary>
		public String readUTF() {
			StringBuilder str;
			int underosten = 0;
			int utf16_no = 0;
	    
			try {
				int c;
				// The & 0xFFFF makes a length of 0x8000 or more positive instead of negative.
				int bytes =  ReadInt16() & 0xFFFF;  // Response from msg must be switched too.
				str = new StringBuilder(bytes);
		
				while(bytes > 0){
					bytes--;
					c = ReadByte();
					if(underosten == 0) { // Check the first byte
						if((c & 0x80) != 0) {
							if(((c ^ 0xC0) & 0xE0) != 0) { // 110X XXXX, i.e. 2 bytes or more
								if(((c ^ 0xE0) & 0xF0) != 0) { // 1110 XXXX, i.e. 3 bytes or more
									throw new Exception("UTFDataFormatException");
								}
								utf16_no = c & 0x0F; // Loads all the bits except from the 1110 part.
								underosten = 2; // We know the number of bytes that is the rest of the character
							}else { // 1 0000 0000-0000 0111 1111, i.e. 2 bytes
								utf16_no = c & 0x1F; // Mask all 1 bits and the length bits
								underosten = 1;
							}
						}else {
							str.Append((char)c);
						}
					}else { // Check the remaining portion of the character, 10XX XXXX
						underosten--;
						if(((c ^ 0x80) & 0xC0) != 0)
							throw new Exception("UTFDataFormatException");
						utf16_no = (utf16_no << 6) | (c & 0x3F); // Mask out the length bits, and switch the other bits
						if(underosten == 0) {
							str.Append((char)utf16_no);
						}
					}
				} // End of while
			}
			finally {
			}
			if(underosten != 0)
				throw new Exception("UTFDataFormatException");

			return str.ToString();
		}

		public long getFilePointer(){
			return BaseStream.Position;
		}

		public void seek(long pos){
			BaseStream.Position = pos;
		}
	    
		public long FilePointer {
			get{ return BaseStream.Position; }
		}

		public void close(){
			BaseStream.Close();
		}

		// Little/Big endian conversion
		public override short ReadInt16(){
			byte [] bytes = ReadBytes(2);
			if(bytes.Length != 2)
				throw new EndOfStreamException();
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			return BitConverter.ToInt16(bytes, 0);
		}
		public override int ReadInt32(){
			byte [] bytes = ReadBytes(4);
			if(bytes.Length != 4)
				throw new EndOfStreamException();
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			return BitConverter.ToInt32(bytes, 0);
		}
		public override long ReadInt64(){
			byte [] bytes = ReadBytes(8);
			if(bytes.Length != 8)
				throw new EndOfStreamException();
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			return BitConverter.ToInt64(bytes, 0);
		}
		public override double ReadDouble(){
			byte [] bytes = ReadBytes(8);
			if(bytes.Length != 8)
				throw new EndOfStreamException();
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			return BitConverter.ToDouble(bytes, 0);
		}

		// Stubs, still not used but needed by the RandomAccessFile interface
		public int read(){
			throw new NotImplementedException();
		}
		public int read(sbyte[] b) {
			throw new NotImplementedException();
		}
		public int read(sbyte[] b, int off, int len) {
			throw new NotImplementedException();
		}
		public long length(){
			throw new NotImplementedException();
		}
	} // End of ExtendedBinaryReader
}

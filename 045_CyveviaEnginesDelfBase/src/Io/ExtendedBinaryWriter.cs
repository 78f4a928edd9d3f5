/*
 * Writes big-endian numbers and length-prefixed strings that ExtendedBinaryReader reads back. The
 * numeric overloads reverse BitConverter's machine-order bytes. writeUTF writes a two-byte length
 * and then each UTF-16 unit as one, two or three bytes.
 */
namespace Cyvevia.Engines.Delf.Base.Io {
	using System.IO;
	using System;

	public class ExtendedBinaryWriter : BinaryWriter, RandomAccessInterface {
		/// <summary>
		/// Counts only the bytes written by writeUTF, including the two-byte length.
		/// </summary>
		private int written = 0;

		public ExtendedBinaryWriter(Stream output) : base(output) {
		}

		public void writeUTF(System.String s){
			// A null string writes nothing at all, not even a length.
			if(s == null)
				return;

			// First pass only sizes the output. E.g. "aé" gives 1 + 2 = 3, and the written bytes
			// are 00 03 61 C3 A9.
			int len = 0;
			int slen = s.Length;
			for(int i=0; i<slen; i++){
				if(s.Length <= i){ throw new System.IndexOutOfRangeException(); }
				int c = s[i];
				if((c >= 0x0000) && (c <= 0x007F)){
					len++;
				}else if(c > 0x07FF){
					len += 3;
				}else{
					len += 2;
				}
			}
			// The limit is checked before any byte is written, so the stream is untouched when the
			// string is too long.
			if(len > 65535)
				throw new System.Exception("UTFDataFormatException");
	    
			// switching byte ordering for int16
			lock(this){
				// The length goes out high byte first, matching ExtendedBinaryReader's
				// byte-swapped ReadInt16.
				Write((byte) ((len >> 8) & 0xFF));
				Write((byte) (len & 0xFF));
				written += 2;
				for(int i=0; i<slen; i++){
					if(s.Length <= i){ throw new System.IndexOutOfRangeException(); }
					int c = s[i];
					if((c >= 0x0000) && (c <= 0x007F)){ // This is a char, just 1 byte for representing ASCII subset
						Write((byte)c);
					}else if(c > 0x07FF){ // Code in 3 bytes
						// Each surrogate half is a separate unit above 0x7FF, so it gets its own
						// three bytes.
						Write((byte) (0xE0 | ((c >> 12)		)));
						Write((byte) (0x80 | ((c >>  6) & 0x3F)));
						Write((byte) (0x80 | ((c)       & 0x3F)));
					}else{ // Code in 2 bytes
						Write((byte) (0xC0 | ((c >>  6)		)));
						Write((byte) (0x80 | ((c)       & 0x3F)));
					}
				}
				written += len;
			}
		}

		public long getFilePointer(){
			return BaseStream.Position;
		}

		public void seek(long pos){
			BaseStream.Position = pos;
		}

		public  void close(){
			BaseStream.Close();
		}

		// Little/Big endian conversion
		public override void Write(short value){
			// On a little-endian machine the reversal gives big-endian bytes, e.g. int 1 becomes
			// 00 00 00 01.
			byte [] bytes = BitConverter.GetBytes(value);
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			Write(bytes);
		}
		public override void Write(int value){
			byte [] bytes = BitConverter.GetBytes(value);
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			Write(bytes);
		}
		public override void Write(long value){
			byte [] bytes = BitConverter.GetBytes(value);
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			Write(bytes);
		}
		public override void Write(double value){
			byte [] bytes = BitConverter.GetBytes(value);
			ExtensionSupport.SwitchOrderInByteArray(bytes);
			Write(bytes);
		}

		// Stubs, still not used but needed by the RandomAccessFile interface
		public long FilePointer {
			get { throw new NotImplementedException(); }
		}	  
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
		// Stubs, still not used but needed by the RandomAccessFile interface
		public short ReadInt16(){
			throw new NotImplementedException();
		}
		public int ReadInt32(){
			throw new NotImplementedException();
		}
		public sbyte ReadSByte(){
			throw new NotImplementedException();
		}
		public double ReadDouble(){
			throw new NotImplementedException();
		}
		public string readUTF(){
			throw new NotImplementedException();
		}
		public byte ReadByte(){
			throw new NotImplementedException();
		}
	} // End of ExtendedBinaryWriter

	class ExtensionSupport {
		/// <summary>
		/// Reverses the array in place, e.g. [1,2,3,4] becomes [4,3,2,1]; an empty or one-byte
		/// array stays unchanged.
		/// </summary>
		public static void SwitchOrderInByteArray(byte[] arr){
			byte tmp, tmp1;
			
			int front = 0;
			int rear = arr.Length - 1;
			while(front != rear && front < rear){
				tmp = arr[front];
				tmp1 = arr[rear];
				arr[front] = tmp1;
				arr[rear] = tmp;
				front++;
				rear--;
			}
		}
	} // End of ExtensionSupport
}

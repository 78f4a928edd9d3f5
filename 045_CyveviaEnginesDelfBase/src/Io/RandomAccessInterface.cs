/*
 * Declares stream-style reads, typed binary reads, seeking and position queries for random-access
 * input, with read buffers typed as signed bytes.
 */
using System.IO;
namespace Cyvevia.Engines.Delf.Base.Io
{
    public interface RandomAccessInterface
    {
        // from Ms Stream
        void close();
        int read();

        // Changed to signed
        int read(sbyte[] b);
        // Changed to signed
	    int read(sbyte[] b, int off, int len);
        


        // New methods
	    long FilePointer { get; }
	    
	    long length();
        short ReadInt16();
        int ReadInt32();
        sbyte ReadSByte();
        double ReadDouble();
        string readUTF();
        byte ReadByte();
        void seek(long pos);
        long getFilePointer();
    }
}

/*
 * A write-only stream that discards every byte. Writes, Flush and Close do nothing, Read returns 0
 * bytes, and Length and Position stay 0 whatever is assigned.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class NullOutputStream:System.IO.Stream
	{
		#region Stream member fields

		/// <summary>
		/// Extra overloads that are not overrides; they also ignore their input.
		/// </summary>
		public void  WriteByte(int b)
		{
		}
		public override void WriteByte(byte b)
		{
		}

		public void write(sbyte[] b)
		{
		}

		public override void Write(byte[] b, int offs, int len)
		{
		}

		public override void Flush()
		{
		}

		public override void Close()
		{
		}

		/// <summary>
		/// Returns 0 even though CanSeek reports false.
		/// </summary>
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			return 0;
		}

		public override void SetLength(long value)
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return 0;
		}

		public override bool CanRead
		{
			get
			{
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override long Length
		{
			get
			{
				return 0;
			}
		}
		public override long Position
		{
			get
			{
				return 0;
			}
			
			set
			{
			}            
		}
		#endregion
	}
}

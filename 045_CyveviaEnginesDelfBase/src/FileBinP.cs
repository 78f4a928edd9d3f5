using System;

namespace Cyvevia.Engines.Delf.Base
{
	using ExtendedBinaryReader = Cyvevia.Engines.Delf.Base.Io.ExtendedBinaryReader;
	using ExtendedBinaryWriter = Cyvevia.Engines.Delf.Base.Io.ExtendedBinaryWriter;
	using RandomAccessInterface = Cyvevia.Engines.Delf.Base.Io.RandomAccessInterface;

	/* Conventions:
	* endless means position wrt. EnvAttrFunction
	* row means position wrt. env
	* field means position for set of env's
	* 
	* if endless is -1 then pos is wrt. env (row == -1 means pos=0)
	* else pos is wrt. enclosing endless env (wrt. endless)
	* 
	* thus:
	* 
	* BinP FilePath    relative to
	* field -1         env/endless (at insertion depending on class of object)
	* row -1          endless/env (at insertion depending on class of object)
	*/
	public class FileBinP
	{
		/// <summary>
		/// Each tag byte carries a kind in its low six bits (FB_Tag) and may have FB_IsValue and
		/// FB_Manual ORed in, so every kind code must stay below 64.
		/// </summary>
		public const int FB_rootNo = 1;
		public const int FB_Int = 2;
		public const int FB_Double = 4;
		public const int FB_String = 5;
		public const int FB_Encoded = 6;
		public const int FB_Nothing = 7;
		public const int FB_Undefined = 8;
		public const int FB_EndMarker = 9;
		public const int FB_instNo = 10;
		public const int FB_page = 11;
		public const int FB_row = 12;
		public const int FB_field = 13;
		public const int FB_Bool_False = 14;
		public const int FB_Bool_True = 15;
		public const int FB_Default = 16;
		public const int FB_attr_name1 = 17;
		public const int FB_attr_name2 = 18;
		public const int FB_group = 19;
		public const int FB_endless = 20;
		public const int FB_Date = 21;
		public const int FB_Ssn = 22;
		public const int FB_List = 23;
		public const int FB_UnicodeString = 24;
		public const int FB_UnicodeSsn = 25;
		public const int FB_UnicodeEncoded = 26;
		/// <summary>
		/// Flag bit: the value is bound to the form itself rather than to a named attribute, so no
		/// attribute-name tag comes before it.
		/// </summary>
		public const int FB_IsValue = 64;
		/// <summary>
		/// Flag bit for a manually entered value. It also stops a default from being written as
		/// FB_Default.
		/// </summary>
		public const int FB_Manual = 128;
		public const int FB_Tag = 63;

		private RandomAccessInterface inf; // When reading
		private long inflen; // Length of the file being read.
		private ExtendedBinaryWriter outf; // When writing. 
		/// <summary>
		/// The whole file is built in memory first, because the header's pool and TOC offsets are
		/// known only after everything else has been written.
		/// </summary>
		private System.IO.MemoryStream outba; // temporary byte array, before rearranging and writing it into a file.
		private System.IO.FileInfo file;
		private FilePath pos;
		private System.Collections.ArrayList toc;
		/// <summary>
		/// Byte offset of the 4-byte slot reserved by putHeader that close later fills with the TOC
		/// offset.
		/// </summary>
		private int tocpospos;
		private int tocpos;
		/// <summary>
		/// Byte offset of the 4-byte slot reserved by putHeader that close later fills with the
		/// constant pool offset.
		/// </summary>
		private int cpoolpospos;
		private int cpoolpos;
		private string readVersion;
		private string fileVersion;
		private bool isread;
		internal string domHeader = "DomKnow_19990114";

		/// <summary>
		/// Shared flag array passed as e by the short getValueF overload, so conversion flags set
		/// there persist across calls.
		/// </summary>
		private bool[] trues = new bool[]{true, true, true, true};
		private string key = "unencrypted";
		private int keylen;

		private System.Collections.Hashtable cpool;
		private int poolNo;
		private string[] cpoolstrs;

		public FileBinP()
		{
			InitBlock();
			pos = new FilePath();
			// FB_instNo is used here only as an initial capacity of 10.
			toc = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(FB_instNo));
		}

		private void InitBlock()
		{
			keylen = key.Length;
		}

		/// <summary>
		/// When reading. Reads the file header and tells whether the file has the expected version.
		/// </summary>
		internal virtual bool Header
		{
			get
			{
				if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
					System.Console.Out.WriteLine("getHeader");
				try
				{
					// Header layout, matching putHeader: UTF magic, UTF version, int pool offset,
					// int TOC offset.
					string header = inf.readUTF();
					fileVersion = inf.readUTF();
					cpoolpos = inf.ReadInt32();
					tocpos = inf.ReadInt32();
					// Wrong magic throws, while a version mismatch only makes the property return
					// false.
					if (!header.Equals(domHeader))
						throw new ParseError();
				}
				catch (System.IO.IOException)
				{
					throw new ParseError();
				}
				if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
					System.Console.Out.WriteLine("Reading a file with the version: \"" + fileVersion + "\"   expected version = \"" + readVersion + "\"");
				return fileVersion.Equals(readVersion);
			}
		}

		internal virtual string Version
		{
			get
			{
				return fileVersion;
			}
		}

		internal virtual FilePath FilePath
		{
			get
			{
				return pos;
			}
		}

		public virtual FileTOCEntry[] TOC
		{
			get
			{
				try
				{
					inf.seek(tocpos);
					// Each entry takes at least 8 bytes: a 2-byte UTF length, a short and an int.
					int entries = checkCount(inf.ReadInt32(), 8);
					FileTOCEntry[] result = new FileTOCEntry[entries];
					for (int i = 0; i < entries; i++)
					{
						string infform = inf.readUTF();
						int foundinst = inf.ReadInt16();
						int filepos = inf.ReadInt32();
						result[i] = new FileTOCEntry(infform, foundinst, filepos);
					}
					return result;
				}
				catch (System.IO.IOException)
				{
					// A read failure gives null rather than an exception.
					return null;
				}
			}
		}

		public static FileBinP openFileWrite(System.IO.FileInfo f, string version)
		{
			FileBinP p = new FileBinP();
			p.outba = new System.IO.MemoryStream();
			p.outf = new ExtendedBinaryWriter(p.outba);
			// p.outf.BaseStream is now a MemoryStream instead of the original stream.
			p.file = f;
			p.pos = new FilePath();
			p.toc = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(FB_instNo));
			p.readVersion = version;
			p.isread = false;
			p.cpool = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
			p.poolNo = 0;
			return p;
		}

		public static FileBinP openFileRead(System.IO.FileInfo f, string version)
		{
			FileBinP p = new FileBinP();
			if (Cyvevia.Engines.Delf.Base.DomKnow.saveToStream) throw new System.NotImplementedException();

			System.IO.FileStream fs = new System.IO.FileStream(f.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			p.inflen = fs.Length;
			p.inf = new ExtendedBinaryReader(fs);
			p.readVersion = version;
			p.isread = true;
			p.cpoolstrs = null;
			try
			{
				// Read for its side effects of setting fileVersion, cpoolpos and tocpos. A version
				// mismatch does not stop the open; callers can compare Version themselves.
				bool h = p.Header;
			}
			catch (ParseError e)
			{
				p.close();
				throw e;
			}

			// When reading always start reading from stream beginning.
			p.inf.seek(0);

			// The stream is left at offset 0, so the next read starts at the header again.
			return p;
		}

		public virtual void close()
		{
			try
			{
				if (!isread)
				{
					// When writing.
					outf.Write((byte) FB_EndMarker);
					// The pool starts at the -1 escape. getCpool seeks here and takes -1 to mean a
					// UTF pool.
					int cpoolpos = (int) outf.BaseStream.Length;
					int cpoolsize = cpool.Count;
					outf.Write(- 1); // Escape value;
					outf.Write(cpoolsize);
					// Pool indices are dense, 0..n-1 in order of first use, so each string lands
					// in the slot addString gave it.
					string[] cpoolarr = new string[cpoolsize];
					System.Collections.IEnumerator it = cpool.Keys.GetEnumerator();
					while (it.MoveNext())
					{
						string s = (string) it.Current;
						int no = (int) cpool[s];
						cpoolarr[no] = s;
					}
					for (int i = 0; i < cpoolsize; i++)
					{
						writeUnicodeString(cpoolarr[i]);
					}
					// The TOC follows the pool. Its offset is patched into the header slot below.
					int tocpos2 = (int) outf.BaseStream.Length;
					int insts = toc.Count;
					outf.Write(insts);
					for (int i = 0; i < insts; i++)
					{
						FileTOCEntry t = (FileTOCEntry) toc[i];
						outf.writeUTF(t.form);
						outf.Write((short) t.inst);
						outf.Write(t.filepos);
					}
					// MemoryStream.ToArray still works after the writer closes the stream.
					outf.Close(); // close the file and flush the buffers.

					// write done! Now access bytes written via memory stream and rearrange, and write them into separate file instead.

					// Write positions to the two special entries in the file.
					sbyte[] bytesInMemStream = SupportClass.ToSByteArray(outba.ToArray()); //byte array.
					// Patches the slots reserved by putHeader, most significant byte first. This
					// must match the byte order in which Header reads these two ints.
					bytesInMemStream[cpoolpospos] = (sbyte) (((int) ((uint) cpoolpos >> 24)));
					bytesInMemStream[cpoolpospos + 1] = (sbyte) (((int) ((uint) cpoolpos >> 16)));
					bytesInMemStream[cpoolpospos + 2] = (sbyte) (((int) ((uint) cpoolpos >> 8)));
					bytesInMemStream[cpoolpospos + 3] = (sbyte) (((int) ((uint) cpoolpos >> 0)));
					bytesInMemStream[tocpospos] = (sbyte) (((int) ((uint) tocpos2 >> 24)));
					bytesInMemStream[tocpospos + 1] = (sbyte) (((int) ((uint) tocpos2 >> 16)));
					bytesInMemStream[tocpospos + 2] = (sbyte) (((int) ((uint) tocpos2 >> 8)));
					bytesInMemStream[tocpospos + 3] = (sbyte) (((int) ((uint) tocpos2 >> 0)));

					// Write data to file.
					if (Cyvevia.Engines.Delf.Base.DomKnow.saveToStream)
					{
						// With saveToStream set, the bytes are handed over in memory and no file
						// is created.
						Cyvevia.Engines.Delf.Base.DomKnow.outputByteArray = bytesInMemStream;
					}
					else
					{
						System.IO.FileStream fs = new System.IO.FileStream(file.FullName, System.IO.FileMode.Create);
						fs.Write(SupportClass.ToByteArray(bytesInMemStream), 0, bytesInMemStream.Length);
						fs.Close(); // flushes and closes underlying memory stream too.
						fs = null;
					}

					outba = null;

				}
				else
				{
					// When reading.
					inf.close();
					inf = null;
				}
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
			// After close the object cannot be reused for reading or writing.
			pos = null;
			toc = null;
			cpool = null;
		}

		/// <summary>
		/// Maintains a constant pool of all unique strings.
		/// </summary>
		private int addString(string s)
		{
			// Null maps to -1. Written as a short, this reads back through getCpool as null,
			// because negative indices return null.
			if (s == null) return - 1;

			System.Nullable<int> hInt = (System.Nullable<int>) cpool[s];
			if (hInt != null)
				return hInt.Value;
			else
			{
				// The first new string gets 0 and the second gets 1. Repeats return their existing
				// index.
				cpool[s] = poolNo++;
				return poolNo - 1;
			}
		}

		/// <summary>
		/// When convert is false no lookup happens and null comes back. The pool is loaded once, on
		/// first use, and the file position is restored afterwards.
		/// </summary>
		private string getCpool(bool convert, int k)
		{
			if (!convert)
				return null;
			if (k < 0)
				return null;

			if (cpoolstrs == null)
			{
				// Read constant pool from file.
				long realpos = inf.getFilePointer();
				inf.seek(cpoolpos);
				bool unicode = false;
				int size = inf.ReadInt32();
				// Older files start directly with a count of length-prefixed byte strings, at
				// least 4 bytes each. The -1 escape marks UTF strings, at least 2 bytes each.
				if (size == - 1)
				{
					// Escape code for new unicode constant pool.
					size = inf.ReadInt32();
					unicode = true;
				}
				checkCount(size, unicode ? 2 : 4);
				cpoolstrs = new string[size];
				for (int i = 0; i < size; i++)
				{
					if (unicode)
						cpoolstrs[i] = readUnicodeString();
					else
						cpoolstrs[i] = readString();
					if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
						System.Console.Out.WriteLine("getCPool() cpoolstrs[" + i + "] = \"" + cpoolstrs[i] + "\"");
				}
				inf.seek(realpos);
			}

			if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
				System.Console.Out.WriteLine("getCPool() fetching cpoolstrs[" + k + "] = \"" + cpoolstrs[k] + "\"");

			// An index past the pool gives null.
			if (k < cpoolstrs.Length)
				return cpoolstrs[k];
			else
				return null;
		}

		// When writing.
		public void putHeader()
		{
			try
			{
				outf.writeUTF(domHeader);
				outf.writeUTF(readVersion);
				// Offsets are recorded so that close can overwrite the zero placeholders.
				cpoolpospos = (int) outf.BaseStream.Length;
				outf.Write(0); // Reserve place for cpoolpos
				tocpospos = (int) outf.BaseStream.Length;
				outf.Write(0); // Reserve place for tocpos
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
		}

		public void putEndMarker(Section o)
		{
			try
			{
				if (o is Field)
				{
					outf.Write((byte) FB_field);
					// End markers are the section's tag followed by -1, and they reset the
					// matching part of pos.
					outf.Write((short) (pos.field = - 1));
				}
				else if (o is Group)
				{
					pos.group = null;
					outf.Write((byte) FB_group);
					outf.Write((short) - 1);
				}
				else if (o is Endless)
				{
					outf.Write((byte) FB_endless);
					pos.endless = null;
					outf.Write((short) - 1);
				}
				else if (o is Page)
				{
					outf.Write((byte) FB_page);
					outf.Write((short) (pos.page = - 1));
				}
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
		}

		public void putRootNo(int no)
		{
			try
			{
				outf.Write((byte) FB_rootNo);
				outf.Write((short) no);
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
		}

		public void putInstance(string s, int no)
		{
			pos.form = s;
			pos.inst = no;
			try
			{
				// The TOC offset points at the FB_instNo tag, so after seekTo the reader's getNo
				// sees that tag first.
				toc.Add(new FileTOCEntry(s, no, (int) outf.BaseStream.Length));
				outf.Write((byte) FB_instNo);
				outf.writeUTF(s);
				outf.Write((short) no);
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
		}

		// The only place putName() is called from is FileDomKnow.add(Section,outf), where we are in the process of adding an object.
		public void putName(string s, Section o)
		{
			try
			{
				if (o is Field)
				{
					int n;
					try
					{
						// A field name such as "F12" becomes 12, since the first character is
						// dropped. A name that is not numeric becomes -1.
						n = System.Int32.Parse(s.Substring(1));
					}
					catch (System.Exception)
					{
						n = - 1;
					}
					// A field tag is emitted only when the field changes, because pos remembers
					// the last one written.
					if (n != pos.field)
					{
						pos.field = n;
						outf.Write((byte) FB_field);
						outf.Write((short) pos.field);
					}
				}
				else if (o is Group)
				{
					pos.group = s;
					outf.Write((byte) FB_group);
					outf.Write((short) addString(s));
				}
				else if (o is Endless)
				{
					pos.endless = s;
					outf.Write((byte) FB_endless);
					outf.Write((short) addString(s));
				}
				else if (o is Page)
				{
					// Convert this page into the index of the page.
					Section parent = o.parent;
					Section[] siblings = parent.subNode;
					int cnt = 1;
					for (int i = 0; i < siblings.Length; i++)
					{
						if (siblings[i] != null && siblings[i] is Page)
						{
							if (siblings[i] == o)
							{
								pos.page = cnt;
								break;
							}
							else
								cnt++;
						}
					}
					outf.Write((byte) FB_page);
					outf.Write((short) pos.page);
				}
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
		}

		public void putValueF(string tag, bool l, Type t, Env env, Attr attr, bool def)
		{
			if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
				System.Console.Out.WriteLine("put " + pos + " " + tag);
			try
			{
				int rowno = env.getEndlessRowNo();
				// A row tag is written only when the row differs from the last one written.
				if (rowno != pos.row)
				{
					pos.row = rowno;
					outf.Write((byte) FB_row);
					outf.Write((short) pos.row);
				}

				int man = l?FB_Manual:0;
				int n;

				// Signals that it is a value that should be bound to form (ie. it represents a function call with 1 output arg).
				if (tag == (object) BArg.valueName)
					man |= FB_IsValue;
				else
				{
					n = addString(tag);
					// Pool indices below 256 take a single byte, which the reader masks with 0xFF.
					// Larger ones take a short.
					if (n < 256)
					{
						outf.Write((byte) FB_attr_name1);
						outf.Write((byte) n);
					}
					else
					{
						outf.Write((byte) FB_attr_name2);
						outf.Write((short) n);
					}
				}

				// Only non-manual defaults are reduced to a bare FB_Default. The reader then
				// returns null with no value.
				if (def && man == 0)
				{
					outf.Write((byte) FB_Default);
					return ;
				}

				Value v = attr.getValue(env);
				putValueFv(man, v, t);
			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
			}
		}
		public void putValueFv(int man, Value v, Type t)
		{
			// Undefined and Nothing are recorded by tag alone, before the type is considered.
			if (v.Undefined)
			{
				outf.Write((byte) (FB_Undefined | man));
				return ;
			}

			if (v.Nothing)
			{
				outf.Write((byte) (FB_Nothing | man));
				return ;
			}

			// Choose a representation for the value:
			switch (t.ExtendedTypeNo)
			{

				// Integral values.
				case 0:
				case 1:
				case 2:
				case 3:
				case 15:
				{
					outf.Write((byte) (FB_Int | man));
					outf.Write(v.Int);
					break;
				}
				// Boolean values.
				case 4:
				{
					// A boolean's value lives entirely in the tag. No payload follows.
					if (v.Int != 0)
						outf.Write((byte) (FB_Bool_True | man));
					else
						outf.Write((byte) (FB_Bool_False | man));
					break;
				}

				// Decimal values, stored as integers when they have no fraction.
				case 5:
				case 6:
				case 7:
				case 8:
				{
					double dvalue = v.Double;
					// 3.0 is stored as FB_Int 3 and 3.5 as FB_Double, so a reader may receive an
					// integer for a decimal type.
					int iIntegerValue = (int) dvalue;
					if (dvalue == iIntegerValue)
					{
						outf.Write((byte) (FB_Int | man));
						outf.Write(iIntegerValue);
					}
					else
					{
						outf.Write((byte) (FB_Double | man));
						outf.Write(dvalue);
					}
					break;
				}
				// String values.
				case 9:
				{
					string s = v.String;
					outf.Write((byte) (FB_UnicodeString | man));
					writeUnicodeString(s);
					break;
				}
				// Date values.
				case 10:
				{
					ValueDate d = (ValueDate) v;
					outf.Write((byte) (FB_Date | man));
					outf.Write(d.year);
					outf.Write(d.month);
					outf.Write(d.day);
					break;
				}
				// Social security numbers.
				case 11:
				{
					ValueSsn d = (ValueSsn) v;
					outf.Write((byte) (FB_UnicodeSsn | man));
					outf.Write(d.country);
					writeUnicodeString(d.ssn);
					break;
				}
				// Lists.
				case 13:
				{
					Value[] a = v.getValueList();
					Type baseT = ((TypeList) t).Type;
					outf.Write((byte) (FB_List | man));
					// Count, then each element with its own tag. Elements never carry the manual
					// or value flags.
					outf.Write(a.Length);
					for (int i = 0; i < a.Length; i++)
					{
						putValueFv(0, a[i], baseT);
					}
					break;
				}
				// Tuples.
				case 14:
				{
					Value[] a = v.getValueList();
					// Tuples share the FB_List tag, so the file does not distinguish them from
					// lists.
					Type[] baseTs = ((TypeTuple) t).TypeList;
					outf.Write((byte) (FB_List | man));
					outf.Write(a.Length);
					for (int i = 0; i < a.Length; i++)
					{
						putValueFv(0, a[i], baseTs[i]);
					}
					break;
				}

				default:
				{
					System.Console.Error.WriteLine("FileBinP.putValueFv.write() unknown typetag=" + t.ExtendedTypeNo + " type=" + t + " v=" + v);
					// The value is still written as encoded text, then the throw makes the caller
					// set ioError.
					string s = t.toString(v);
					outf.Write((byte) (FB_UnicodeEncoded | man));
					writeUnicodeString(s);
					throw new System.IO.IOException();
				}

			}
		}

		/// <summary>
		/// When reading.
		/// </summary>
		internal virtual void getEndMarker()
		{
			if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
				System.Console.Out.WriteLine("getEndMarker");
		}
		internal virtual int getNo(System.Text.StringBuilder name)
		{
			if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
				System.Console.Out.WriteLine("getNo");
			try
			{
				sbyte tag;
				bool go = false;
				do
				{
					// Structure markers and their 2-byte operands are skipped until a root or
					// instance tag appears.
					tag = inf.ReadSByte();
					switch (tag)
					{
						case FB_page:
						case FB_field:
						case FB_group:
						case FB_endless:
							inf.ReadInt16();
							break;
						default:
							go = true;
							break;
					}
				}
				while (!go);
				if (tag == FB_rootNo)
				{
					name.Append("Root");
					return inf.ReadInt16();
				}
				if (tag == FB_instNo)
				{
					name.Length = 0;
					name.Append(inf.readUTF());
					int no = inf.ReadInt16();
					pos.form = new string(name.ToString().ToCharArray());
					pos.inst = no;
					pos.page = - 1;
					pos.field = - 1;
					return no;
				}
				// Any other tag returns -1, and that tag byte has already been consumed.
				return - 1;
			}
			catch (System.IO.IOException)
			{
				throw new ParseError();
			}
		}
		internal virtual void getName(string name)
		{
			if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
				System.Console.Out.WriteLine("getName");
		}

		/// <summary>
		/// Reading a value from form.inf or read previously unprocessed attributes.
		/// If convert is false then we do not convert copyAttrs.
		/// </summary>
		public virtual Value getValueF(string name, bool[] l, Type type)
		{
			return getValueF(name, l, type, trues, false);
		}

		/// <summary>
		/// Reading a value from form.inf or read previously unprocessed attributes.
		/// If convert is false then we do not convert copyAttrs.
		/// </summary>
		public virtual Value getValueF(string name, bool[] l, Type type, bool[] e, bool convert)
		{
			try
			{
				sbyte tag = inf.ReadSByte();
				if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
					System.Console.Out.WriteLine("getValueF, tag=" + (tag & 0xFF));
				if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
					System.Console.Out.WriteLine("get " + pos + " " + name);
				// The manual flag is taken from the tag before the kind is decoded.
				l[0] = (tag & FB_Manual) != 0; //enforced
				pos.attrNo = - 1;
				if ((tag & FB_IsValue) != 0)
				{
					if (convert)
					{
						e[1] = true;
						pos.attr = BArg.valueName;
					}
				}
				return getValueFv(tag, name, l, type, e, convert);

			}
			catch (System.IO.IOException)
			{
				Cyvevia.Engines.Delf.Base.DomKnow.ioError = true;
				return new ValueNothing();
			}
		}

		/// <summary>
		/// Takes a file tag (tag) as input, determines which type of it is (integer, string, nothing, bool etc.), and reads value with suitable reader.
		/// </summary>
		/// <param name="name"> Name of attribute(?)
		/// </param>
		/// <param name="l"> Vector with attribute properties
		/// </param>
		/// <param name="type"> Type of attribute
		/// </param>
		/// <param name="e"> Flags that indicate whether, and what type of copyAttr conversions already has been done on the value.
		/// </param>
		/// <param name="convert"> If not set then values that are not suitable for unification should not be converted in any way.
		/// </param>
		public virtual Value getValueFv(int tag, string name, bool[] l, Type type, bool[] e, bool convert)
		{

			switch (tag & FB_Tag)
			{

				case FB_Int:
				{
					return ValueInt.New(inf.ReadInt32());
				}
				case FB_Bool_False:
				{
					e[3] = true;
					return ValueInt.New(0);
				}
				case FB_Bool_True:
				{
					e[3] = true;
					return ValueInt.New(1);
				}
				case FB_Double:
				{
					return new ValueDouble(inf.ReadDouble());
				}
				case FB_UnicodeString:
				{
					return new ValueString(readUnicodeString());
				}

				case FB_String:
				{
					return new ValueString(readString());
				}
				case FB_Date:
				{
					int year = inf.ReadInt32();
					int month = inf.ReadInt32();
					int day = inf.ReadInt32();
					return new ValueDate(year, month, day);
				}
				case FB_Ssn:
				{
					int country = inf.ReadInt32();
					string ssn = readString();
					return new ValueSsn(ssn, country);
				}
				case FB_UnicodeSsn:
				{
					int country = inf.ReadInt32();
					string ssn = readUnicodeString();
					return new ValueSsn(ssn, country);
				}

				case FB_List:
				{
					// Should not be solved as a list here, since multiple copyResults makes matters worse.
					int noitems = checkCount(inf.ReadInt32(), 1);
					Value[] a = new Value[noitems];
					for (int i = 0; i < noitems; i++)
					{
						// Item tags are read unsigned, so flag bits survive the masking in the
						// switch.
						tag = inf.ReadByte();
						a[i] = getValueFv(tag, name, l, type, e, convert);
					}
					return new ValueList(a);
				}

				case FB_Encoded:
				{
					string str = readString();
					if (!convert)
					{
						if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
							System.Console.Out.WriteLine("getValueF encoded type=" + type + " '" + str + "'");
						e[0] = false;
						return type.parseValue(str);
					}
					e[0] = true;
					return new ValueString(str);
				}
				case FB_UnicodeEncoded:
				{
					string str = readUnicodeString();
					if (!convert)
					{
						if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
							System.Console.Out.WriteLine("getValueF encoded type=" + type + " '" + str + "'");
						e[0] = false;
						return type.parseValue(str);
					}
					e[0] = true;
					return new ValueString(str);
				}
				case FB_Undefined:
				{
					return new ValueUndefined();
				}
				case FB_Nothing:
				{
					return new ValueNothing();
				}
				case FB_field:
				{
					pos.field = inf.ReadInt16();
					return getValueF(name, l, type, e, convert);
				}
				case FB_page:
				{
					pos.page = inf.ReadInt16();
					pos.field = - 1;
					return getValueF(name, l, type, e, convert);
				}
				case FB_row:
				{
					pos.row = inf.ReadInt16();
					return getValueF(name, l, type, e, convert);
				}
				case FB_EndMarker:
				case FB_instNo:
				{
					// Steps back over the marker so that the following getNo reads it. e[2]
					// signals the end of the instance.
					inf.seek(inf.getFilePointer() - 1);
					e[2] = true;
					return null;
				}
				case FB_Default:
				{
					if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
						System.Console.Out.WriteLine("getValueF: reading default value");
					// Returns null without setting e[2], unlike the end case.
					return null;
				}
				case FB_attr_name1:
				{
					pos.attr = getCpool(convert, inf.ReadByte() & 0xFF);
					return getValueF(name, l, type, e, convert);
				}
				case FB_attr_name2:
				{
					pos.attr = getCpool(convert, inf.ReadInt16());
					return getValueF(name, l, type, e, convert);
				}
				case FB_group:
				{
					pos.field = - 1;
					pos.group = getCpool(convert, inf.ReadInt16());
					return getValueF(name, l, type, e, convert);
				}
				case FB_endless:
				{
					pos.field = - 1;
					pos.endless = getCpool(convert, inf.ReadInt16());
					return getValueF(name, l, type, e, convert);
				}
				default:
				{
					throw new ParseError("Illegal tag = " + (tag & 0xff));
				}

			}
		}

		internal virtual void getFormHeader()
		{
			if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
				System.Console.Out.WriteLine("getFormHeader");
		}

		//#################################
		// Open/Close interface, positioning
		// seeks the file ready for reading the instance
		public virtual bool seekTo(string form, int inst)
		{
			try
			{
				inf.seek(tocpos);
				// A linear scan where the first matching form and instance wins.
				int entries = inf.ReadInt32();
				for (int i = 0; i < entries; i++)
				{
					string infform = inf.readUTF();
					int foundinst = inf.ReadInt16();
					int filepos = inf.ReadInt32();
					if (Cyvevia.Engines.Delf.Base.Dbg.fileIO)
						System.Console.Out.WriteLine("FileBinP.seekTo(\"" + form + "\"," + inst + ") found(\"" + infform + "\"," + inst + "," + filepos + ")");
					if (form.Equals(infform) && inst == foundinst)
					{
						inf.seek(filepos);
						return true;
					}
				}
				return false;
			}
			catch (System.IO.IOException)
			{
				return false;
			}
		}

		private void writeUnicodeString(string s)
		{
			outf.writeUTF(s);
		}

		/// <summary>
		/// Checks that a count read from the file fits in the bytes that remain in it.
		/// </summary>
		private int checkCount(int count, int minBytesEach)
		{
			// The long multiply keeps a huge count from overflowing the comparison.
			if (count < 0 || (long) count * minBytesEach > inflen - inf.getFilePointer())
				throw new System.IO.IOException();
			return count;
		}

		private string readString()
		{
			int size = checkCount(inf.ReadInt32(), 1);

			sbyte[] b = new sbyte[size];

			char[] c = new char[size];
			inf.read(b);
			for (int i = 0; i < size; i++)
			{
				// Each byte is XORed with the key character at i mod keylen, and negative results
				// are shifted into 0..255.
				int n = (sbyte) (b[i] ^ key[i % keylen]);
				if (n < 0)
					c[i] = (char) (n + 256);
				else
					c[i] = (char) n;
			}

			return new string(c);
		}

		private string readUnicodeString()
		{
			return inf.readUTF();
		}
	}
}

namespace Cyvevia.Engines.Delf.Base
{
	using System;
	using Console=System.Console;
	using BinaryReader=System.IO.BinaryReader;
	using BinaryWriter=System.IO.BinaryWriter;
	using MemoryStream=System.IO.MemoryStream;
	using UTF8Encoding=System.Text.UTF8Encoding;

	///<summary> classes for &lt;bparam&gt;
	///<p>
	///\/**<br>
	///&nbsp;*&nbsp;@(#)BParam.java<br>
	///&nbsp;*<p>
	///&nbsp;*&nbsp;backend support structure for: ValueMeta<br>
	///&nbsp;*&nbsp;has Meta, Value, locked, Kind<br>
	///&nbsp;****
	///</summary>

	public class BParam
	{
		/// <summary>
		/// The type's whole state is the meta (form position, tag and type), the value, the lock
		/// flag, the kind derived from those, and an optional file path.
		/// </summary>
		private Meta _meta;
		internal Value value;
		internal int _kind;
		/// <summary>
		/// 0 means not locked and any other value means locked. It is written to the stream as a
		/// short, so only the low 16 bits survive a ToBin/FromBin round trip.
		/// </summary>
		internal int locked; // -> all out locked
		internal FilePath path;

		// bparam payload types
		private const short bparamVType_intPayload = 3;
		private const short bparamVType_boolPayload = 11;
		private const short bparamVType_doublePayload = 5;
		private const short bparamVType_datePayload = 7;
		/// <summary>
		/// The string-based codes start at 256 so they never clash with the small numeric codes
		/// above them.
		/// </summary>
		private const short bparamVType_stringPayload = 256;
		private const short bparamVType_stringencPayload = 257;
		private const short bparamVType_nothingPayload = 258;
		private const short bparamVType_undefinedPayload = 259;

		public virtual string NodeInfoAsString
		{
			get{return _meta.NodeInfoAsString;}
		}

		/// <summary>
		/// Only the four plain tags get a fixed name. Any other tag falls back to the value's own
		/// string, which throws when value is null.
		/// </summary>
		public virtual string TypeAsString{
			get
			{
				switch (_meta.tag)
				{
					case BParam.tagBool:
						return "Bool";
					case BParam.tagFloat:
						return "Float";
					case BParam.tagInt:
						return "Integer";
					case BParam.tagString:
						return "String";
					default:
						return value.String;
				}
			}
		}
		public virtual FilePath FilePath{
			get{return path;}
		}


		///<summary> BParam kind, serves also as marker for connection with rule type
		///</summary>
		public const int tagUndefined = 0;
		public const int tagNothing = 1;
		public const int tagInt = 2;
		public const int tagFloat = 3;
		public const int tagString = 4;
		public const int tagBool = 5;
		public const int tagEncoded = 6;
		public const int tagEmpty = 7;
		public const int tagMeta = 8;

		///<summary> Creates a new Bparam object with empty tag.
		///Undefined values will be returned from getVal* methods.
		///Use setIt(Value, bool, Meta) to initialize object.
		///@param m intended meta data for empty bparam
		///** </summary>
		public BParam(Meta m)
		{
			_meta = m;
			value = null;
			_kind = myKind();
		}

		/// <summary>
		/// ** Creates a new Bparam object. 
		/// Known bparam tags is set from Type td.id
		/// </summary>
		public BParam(Value v, Type t)
		{
			_meta = new Meta(t);
			value = v;
			_kind = myKind();
		}

		public BParam(Value v, bool l, Type t)
		{
			_meta = new Meta(t);
			value = v;
			locked = l ? 1 : 0;
			_kind = myKind();
		}

	
		///<summary> Creates a new Bparam object.
		///Tags has precedence over meta data.
		///
		///If meta is non-zero, then meta -> empty value tag
		///**</summary>
		public BParam(Meta m, Type t, Value v, bool l)
		{
			_meta = m;
			_meta.Type = t;
			value = v;
			locked = l ? 1 : 0;
			_kind = tagMeta;
		}


		public BParam(Type t)
		{
			_meta = new Meta(t);
			value = null;
			_kind = myKind();
		}

		public void setPath(FilePath p)
		{
			path = p;
		}


		/// <summary>
		/// The kind is worked out again from the new meta and value, so the two always match after
		/// this call.
		/// </summary>
		public void setIt(Value v, bool l, Meta m)
		{
			_meta = m;
			value = v;
			locked = l ? 1 : 0;
			_kind = myKind();
		}
	
		public Meta Meta
		{
			get{return _meta;}
		}
		
		public int Kind
		{
			get{return _kind;}
		}

		///<summary> Creates a new int Bparam object. tag <code>tagInt </code> typed to <code>  typeInt</code> 
		///** </summary>
		public static BParam mkBParam(int i)
		{
			return new BParam(ValueInt.New(i), Type.typeInt);
		}
		///<summary> Creates a new double Bparam object. tag <code>  tagFloat</code> typed to <code>  typeDouble</code>
		///** </summary>
		public static BParam mkBParam(double d)
		{
			return new BParam(ValueDouble.New(d), Type.typeDouble);
		}

		///<summary> Creates a new int Bparam object. tag <code>tagBool </code> typed to <code>  typeBool</code> 
		///** </summary>
		public static BParam mkBParam(bool b)
		{
			return new BParam(ValueInt.New(b ? 1 : 0), Type.typeBool);
		}
		///<summary> Creates a new string Bparam object.
		///tag <code>tagString</code> typed to <code>  typeString</code>
		///** </summary>
		public static BParam mkBParam(string s)
		{
			return new BParam(ValueString.New(s), Type.typeString);
		}

		///<summary> Creates a new encoded Bparam object.
		///tags types: Date, Ssn or StringEnc
		///first arg is valueString, third is tag string
		///** </summary>
		public static BParam mkBParam(string s, int t, string st)
		{
			switch (t)
			{
				case Type.tagDate:
					return new BParam(Type.typeDate.parseValue(s),
						Type.typeDate);
				case Type.tagSsn:
					return new BParam(Type.typeSsn.parseValue(s),
						Type.typeSsn);
				case Type.tagStringEnc:
					return new BParam(ValueString.New(s),
						Type.typeAny);
				default:
					Console.Error.WriteLine("Bad tag in mkBParam (encoded) "
						+t+" '"+s+"' '"+st+"'");
					return null;
			}
		}
		///<summary> Creates a new type Bparam object.
		///tag <code>  tagMeta</code> typed to the given type
		///**</summary>
		public static BParam mkBParam(Type t)
		{
			return new BParam(t);
		}
		///<summary> Creates a new Bparam object from meta data. 
		///tag<code> tagMeta</code>
		///** </summary>
		public static BParam mkBParam(Meta meta)
		{
			return new BParam(meta);
		}

		///<summary> Creates a new nothing Bparam object. tag <code> tagNothing</code> typed to <code> typeAny </code>
		///** </summary>
		public static BParam mkBParam()
		{
			return new BParam(ValueNothing.valueNothing,
				Type.typeAny);
		}

		///<summary> Creates a new undefined Bparam object. 
		///tag <code> tagUndefined</code> typed to <code> typeAny</code> 
		///** </summary>
		public static BParam mkBParamU()
		{
			return new BParam(ValueUndefined.valueUndefined,
				Type.typeAny);
		}

		//
		// Binary
		//
		///<summary>
		///Factory method for reading from InputStream. Not tested.
		///</summary>
		public static BParam FromBin(BinaryReader reader)
		{
			int tag = reader.ReadInt32();
			// The type number is read only to move past it. The type is set below from the payload
			// code.
			int type = reader.ReadInt32();
			int len = reader.ReadInt32();

			// ToBin always writes 0 here, so any larger length is refused.
			if (len > 0){
				throw new NotSupportedException();
			}

			int root = reader.ReadInt32();
			int form = reader.ReadInt32();
			int attr = reader.ReadInt32();
			int inst = reader.ReadInt32();
			int row = reader.ReadInt32();

			Meta m = new Meta(root, form, attr, inst, row, tag);

			BParam prm = new BParam(m);

			// read payload
			short payloadType = reader.ReadInt16();
			prm.locked = reader.ReadInt16();
			// These two shorts are read only to stay aligned. ToBin always writes 0 for both.
			int nameLen = reader.ReadInt16();
			int locus = reader.ReadInt16();
			// The string bytes are read for every payload, even when strLen is 0, because ToBin
			// always writes the count before the value.
			int strLen = reader.ReadInt32();

			byte[] chars = new byte[strLen];
			int no = reader.Read(chars, 0, strLen);
			char[] cbuf = UTF8Encoding.Default.GetChars(chars);

			switch (payloadType)
			{
				case bparamVType_intPayload:
					int v = reader.ReadInt32();
					prm.value = ValueInt.New(v);
					prm.Meta.type = Type.typeInt;
					break;
				case bparamVType_boolPayload:
					bool b = reader.ReadBoolean();
					prm.value = ValueInt.New(b ? 1 : 0);
					prm.Meta.type = Type.typeBool;
					break;
				case bparamVType_doublePayload:
					double x = reader.ReadDouble();
					prm.value = ValueDouble.New(x);
					prm.Meta.type = Type.typeDouble;
					break;
				case bparamVType_datePayload:
					int chrData = reader.ReadInt32(); // date digits length
					char[] osc = reader.ReadChars(chrData);
					prm.value = Type.typeDate.parseValue(new string(osc));
					prm.Meta.type = Type.typeDate;
					break;
				case bparamVType_stringPayload:
					prm.value = ValueString.New(new string(cbuf));
					prm.Meta.type = Type.typeString;
					break;
				case bparamVType_stringencPayload:
					prm.value = ValueString.New(new string(cbuf));
					prm.Meta.type = Type.typeAny;
					break;
				// The nothing and undefined payloads leave Meta.type unset, so its type number
				// stays whatever Meta's constructor gave.
				case bparamVType_nothingPayload:
					prm.value = ValueNothing.New();
					break;
				case bparamVType_undefinedPayload:
					prm.value = ValueUndefined.New();
					break;
				// An unknown code leaves value null and reads no value bytes. The file-path flag
				// is still read next.
				default:
					System.Console.Out.WriteLine(System.String.Format("BParam.FromBin bparamVType {0} not handled.",payloadType));
					break;
			}
			prm._kind = prm.myKind();
			bool hasFilePath = reader.ReadBoolean();
			if (hasFilePath)
			{
				prm.path = FilePath.FromBin(reader);
			}
			return prm;
		}

		/// <summary>
		/// Closing the writer also closes ms. ToArray still works on the returned stream, but
		/// reading from it or writing to it throws.
		/// </summary>
		public System.IO.MemoryStream ToBin()
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(ms);
			ToBin(writer);
			writer.Close();
			return ms;
		}

		/// <summary>
		/// The write order must match FromBin. Any field added here has to be read back there in
		/// the same place.
		/// </summary>
		public void ToBin(BinaryWriter writer)
		{
			writer.Write(_meta.tag);
			writer.Write(getTypeNo(this));
			writer.Write(0); // length
			writer.Write(this.Meta.root);
			writer.Write(this.Meta.form);
			writer.Write(this.Meta.attr);
			writer.Write(this.Meta.inst);
			writer.Write(this.Meta.row);

			// write payload
			short payloadType = bparamVType_undefinedPayload;
			if (value != null && value.Undefined)
			{
			}
			else if (value != null && value.Nothing)
			{
				payloadType = bparamVType_nothingPayload;
			}
			else if (value != null && _meta != null && _meta.type != null)
			{
				switch (_meta.type.TypeNo)
				{
					// Float, Math and Count share the int payload and are written through
					// value.Int. A fractional value loses its fraction on the way out.
					case Type.tagInt:
					case Type.tagFloat:
					case Type.tagMath:
					case Type.tagCount:
						payloadType = bparamVType_intPayload;
						break;
					case Type.tagBool:
						payloadType = bparamVType_boolPayload;
						break;
					case Type.tagDouble:
					case Type.tagDouble1:
					case Type.tagDouble2:
					case Type.tagDouble3:
						payloadType = bparamVType_doublePayload;
						break;
					// Date, Ssn and StringEnc all go out as a string-encoded payload: the text
					// from the type's toString, with no separate value bytes.
					case Type.tagDate:
					case Type.tagSsn:
					case Type.tagStringEnc:
						payloadType = bparamVType_stringencPayload;
						break;
					case Type.tagString:
						payloadType = bparamVType_stringPayload;
						break;
					default:
						// -1 marks an unmapped type. The later switch then writes no value bytes
						// and prints nothing for it.
						payloadType = -1;
						System.Console.Out.WriteLine(System.String.Format("BParam.ToBin VType {0} not handled.",_meta.type.TypeNo));
						break;

				}
			}
			writer.Write(payloadType);
			writer.Write((short)locked);
			// These two shorts are placeholders that FromBin reads and ignores.
			writer.Write((short)0); 
			writer.Write((short)0); 
			string cbuf=string.Empty;
			if (_meta != null && _meta.type != null && value != null)
			{
				switch (_meta.type.TypeNo)
				{
					case Type.tagString:
						cbuf = value.String;
						break;
					case Type.tagDate:
					case Type.tagSsn:
					case Type.tagStringEnc:
						cbuf = _meta.type.toString(value);
						break;
				}
			}
			// strLen only decides whether anything is encoded. The count written is the encoder's
			// byte count, which can differ from the character count.
			int strLen = cbuf.Length;

			if (strLen > 0)
			{
				byte[] chars = UTF8Encoding.Default.GetBytes(cbuf);
				writer.Write(chars.Length);
				writer.BaseStream.Write(chars, 0, chars.Length);
			}
			else
			{
				writer.Write(0);
			}

			// write value

			if (value != null)
			{
				switch (payloadType)
				{
					case bparamVType_intPayload:
						writer.Write(value.Int);
						break;
					case bparamVType_boolPayload:
						// Any non-zero Int is written as true and reads back as 1. For example, 5
						// becomes true, which reads back as 1.
						bool b = (value.Int == 0 ? false : true);
						writer.Write(b);
						break;
					case bparamVType_doublePayload:
						writer.Write(value.Double);
						break;
					// The string payloads were already written as the byte block above, so nothing
					// more follows here.
					case bparamVType_stringPayload:
					case bparamVType_stringencPayload:
						break;
					case bparamVType_nothingPayload:
					case bparamVType_undefinedPayload:
						break;
					default:
						if (!(payloadType == -1))
						{
							System.Console.Out.WriteLine(System.String.Format("BParam.ToBin 2 bparamVType {0} not handled.",payloadType));
						}
						break;

				}
			}

			// write file path
			bool bHasFilePath = (path==null?false:true);
			writer.Write(bHasFilePath);
			if (bHasFilePath)
			{
				path.ToBin(writer);
			}
		}
		///<summary> gets the meta
		///**</summary>
		public static Meta getMeta(BParam p)
		{
			return p._meta;
		}
		///<summary> sets lock
		///**</summary>
		public static void setLocked(BParam p)
		{
			p.locked = 1;
		}
		///<summary> tests lock, possibly for test order algorithm for locked nodes
		///**</summary>
		public static int getLocked(BParam p)
		{
			return p.locked;
		}
		///<summary> value getter
		///**</summary>
		public static Value getValue(BParam p)
		{
			return p.value;
		}
		///<summary> <p>Returns a double number of a params value,
		///<br>exception is thrown if not number.
		///<br>For a string of value 5, the call of getValueDouble gives 5.0.
		///</summary>
		public static double getValueDouble(BParam p)
		{
			return p.value.Double;
		}
		///<summary> <p>Returns an int number of a params value,
		///<br>exception is thrown if not number.
		///<br>For a string of value 5.5, the call of getValueInt gives 5.
		///</summary>
		public static int getValueInt(BParam p)
		{
			return p.value.Int;
		}
		///<summary> Returns a string representation of a params value.
		///</summary>
		public static string getValueString(BParam p)
		{
			return p.value.String;
		}
		///<summary> Returns the value as presented by its type.
		///</summary>
		public static string getValueEncoded(BParam p)
		{
			// This throws if the meta has no type.
			return p._meta.type.toString(p.value);
		}

		///<summary> gets the tag
		///**</summary>
		public static int getTag(BParam p)
		{
			return p._meta.tag;
		}
		///<summary> path getter
		///**</summary>
		public static int getRoot(BParam p)
		{
			return p._meta.root;
		}
		///<summary> path getter
		///**</summary>
		public static int getForm(BParam p)
		{
			return p._meta.form;
		}
		///<summary> path getter
		///**</summary>
		public static int getAttr(BParam p)
		{
			return p._meta.attr;
		}
		///<summary> path getter
		///**</summary>
		public static int getInst(BParam p)
		{
			return p._meta.inst;
		}
		///<summary> path getter
		///**</summary>
		public static int getRow(BParam p)
		{
			return p._meta.row;
		}
		///<summary> fileNo getter
		///return 0 if no FilePath present
		///**</summary>
		public static int hasFilePath(BParam p)
		{
			return (p.path==null?0:1);
		}
		///<summary> FilePath getter
		///</summary>
		public static int getFPRoot(BParam p)
		{
			return p.path.root;
		}
		///<summary> FilePath getter
		///</summary>
		public static string getFPForm(BParam p)
		{
			return p.path.form;
		}
		///<summary> FilePath getter
		///</summary>
		public static int getFPPage(BParam p)
		{
			return p.path.page;
		}
		///<summary> FilePath getter
		///</summary>
		public static int getFPInst(BParam p)
		{
			return p.path.inst;
		}
		///<summary> FilePath getter
		///</summary>
		public static int getFPField(BParam p)
		{
			return p.path.field;
		}
		///<summary> FilePath getter
		///</summary>
		public static int getFPRow(BParam p)
		{
			return p.path.row;
		}
		///<summary> FilePath getter
		///</summary>
		public static string getFPAttr(BParam p)
		{
			return p.path.attr;
		}
		///<summary> FilePath getter
		///</summary>
		public static string getFPgroup(BParam p)
		{
			return p.path.group;
		}
		///<summary> FilePath getter
		///</summary>
		public static string getFPendless(BParam p)
		{
			return p.path.endless;
		}
		///<summary> type getter
		///**</summary>
		public static int getTypeNo(BParam p)
		{
			// -1 stands for "no meta or no type". ToBin writes this -1 into the stream in that
			// case.
			return ((p._meta == null) || (p._meta.type == null)) ? -1 : p._meta.type.TypeNo;
		}

		public static string getTypeString(BParam p)
		{
			return p._meta.type.ToString();
		}

		///<summary> kind getter
		///**</summary>
		public static int getKind(BParam p)
		{
			return p._kind;
		}

		/// <summary>
		/// Order matters here. A meta with no value gives tagMeta before value is touched.
		/// Undefined is tested before Nothing. With a null value and a null meta, this throws.
		/// </summary>
		private int myKind()
		{
			if (_meta != null && value == null)
				return BParam.tagMeta;
			if (value.Undefined)
				return BParam.tagUndefined;
			else if (value.Nothing)
				return BParam.tagNothing;
			else
			{
				if (_meta.type != null)
				{
					switch (_meta.type.TypeNo)
					{
						case Type.tagBool:
							return BParam.tagBool;
						case Type.tagCount:
						case Type.tagInt:
						case Type.tagMath:
						// A float-typed param counts as tagInt, which matches its int payload in
						// ToBin.
						case Type.tagFloat:
							return BParam.tagInt;
						case Type.tagString:
							return BParam.tagString;
						case Type.tagDouble:
						case Type.tagDouble1:
						case Type.tagDouble2:
						case Type.tagDouble3:
							return BParam.tagFloat;
						case Type.tagDate:
						case Type.tagSsn:
						case Type.tagStringEnc:
							return BParam.tagEncoded;
					}
				}
				// Types with no mapping, or no type at all, fall back to tagEncoded.
				return BParam.tagEncoded;
			}

		}

		public string kindToString(int kind)
		{
			if (kind == BParam.tagUndefined)
				return "tagUndefined";
			else if (kind == BParam.tagNothing)
				return "tagNothing";
			else if (kind == BParam.tagInt)
				return "tagInt";
			else if (kind == BParam.tagFloat)
				return "tagFloat";
			else if (kind == BParam.tagString)
				return "tagString";
			else if (kind == BParam.tagBool)
				return "tagBool";
			else if (kind == BParam.tagEncoded)
				return "tagEncoded";
			else if (kind == BParam.tagEmpty)
				return "tagEmpty";
			else if (kind == BParam.tagMeta)
				return "tagMeta";
			else
				return "kind?";
		}

		public override string ToString()
		{
			return "(" + (_meta != null ? _meta.ToString() : kindToString(getKind(this)))
				+ (value != null ? " = " + value.ToString() : "")
				+ (locked != 0 ? "^Locked" : "^NotLocked")
				+ ")";
		}

		/// <summary>
		/// binToStr() returns the path of the meta for the given node numbers
		/// </summary>
		public static string binToStr(int root, int form, int attr, int inst, int row)
		{
			return (new Meta(root, form, attr, inst, row)).Path;
		}

		/// <summary>
		/// strToBin() calls dom method findForm and possibly findPath and then creates
		/// a form meta, or a section BParam, using root, form, inst, section and env param
		///	</summary>
		///	<remarks>
		///	<p>Use when input is meta, i.e. for syntax ':system.environment:../personnr'
		///	</remarks>
		public static BParam strToBin(string path)
		{
			if (DomKnow.dbg)
				System.Console.Out.Write(Dbg.TimerStr + "strToBin " + path);
			Meta m = DomKnow.droot.findForm(path);
			BParam p;
			// if path was pointing to an existing, declared form within the document
			if (m != null)
			{
				// no attribute or element, i.e. meta data is not to be used.
				if ((m.inst >= 0) &&
					(DomKnow.droot.subNode[m.form] == null ||
					!((Form)DomKnow.droot.subNode[m.form]).existInstanceNo(new Env(m.root, (Form)DomKnow.droot.subNode[m.form], m.inst))))
				{
					p = null;
				}
				else
				{
					p = new BParam(m);
				}
			}
			// if path was just pointing out a section
			else
			{
				SectionEnv sec = DomKnow.droot.findPath(path);
				if (sec != null)
					p = new BParam(new Meta(sec.section, sec.env));
				else
					p = null;
			}
			if (DomKnow.dbg)
			{
				System.Console.Out.WriteLine(Dbg.TimerStr + "BParam = " + (p!=null?p.ToString():"null"));
			}
			return p;
		}


		/// <summary>
		/// This always replaces any existing path with a new FilePath built from these fields.
		/// </summary>
		public static void setPath(BParam p, int root, string form, int inst, int page, string group, string endless, int row, int field, string attr)
		{
			p.path = new FilePath();
			p.path.root = root;
			p.path.form = form;
			p.path.inst = inst;
			p.path.page = page;
			p.path.group = group;
			p.path.endless = endless;
			p.path.row = row;
			p.path.field = field;
			p.path.attr = attr;
		}
	}
}

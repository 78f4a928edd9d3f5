/*
 * Holds one position (root, form, instance, page, group, endless, row, field, attribute) as plain
 * mutable fields. It renders as text for debugging and round-trips through a binary form: ToBin
 * writes a zero marker, then integers and length-prefixed strings in a fixed order, and FromBin
 * reads them in that same order, so the two methods must change together.
 */
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary> A data class that represents the very recently accessed path (BIN +).
	/// It is shared between all infills to reduce the number of
	/// "set" instructions in the save from.
	/// </summary>
	public class FilePath
	{
		public int root;
		public string form;
		public int inst;
		public int page;
		public string group;
		public string endless;
		public int row;
		public int field;
		public string attr;
		public int attrNo;
		

		/// <summary>
		/// Only form and row get placeholders; page, field and attrNo stay 0, and group, endless
		/// and attr stay null.
		/// </summary>
		public FilePath()
		{
			form = "?";
			row = - 1;
		}

		/// <summary>
		/// Sets page, row and attrNo to -1 but leaves field at 0.
		/// </summary>
		public FilePath(string f, int i)
		{
			form = f;
			inst = i;
			page = - 1;
			row = - 1;
			attrNo = - 1;
		}

		public FilePath(int root, string form, int inst, int page, string group, string endless, int row, int field, string attr)
		{
			this.root = root;
			this.form = form;
			this.inst = inst;
			this.page = page;
			this.group = group;
			this.endless = endless;
			this.row = row;
			this.field = field;
			this.attr = attr;
			attrNo = - 1;
		}

		public override string ToString()
		{
			return "{" + root + "," + form + "," + inst + "," + page + "," + (group != null?group:"NOGROUP") + "," + (endless != null?endless:"NOENDLESS") + "," + row + "," + field + "," + (attr != null?attr:"NOATTR") + ", attrNo=" + attrNo + "}";
		}

		/// <summary>
		/// Writes a binary representation of this filepath object to the given stream.
		/// Useful for comparing database files...
		/// </summary>
		/// <param name="writer"></param>
		public void ToBin(System.IO.BinaryWriter writer)
		{
			// Write marker for eof
			writer.Write(0);

			// Write values
			writer.Write(root);
			// The prefix counts encoded bytes, not characters, so a multi-byte character makes it
			// larger than form.Length.
			if (form.Length > 0)
			{
				byte[] bytes = System.Text.Encoding.Default.GetBytes(form);
				
				writer.Write(bytes.Length);
				writer.BaseStream.Write(bytes, 0, bytes.Length);
			}
			else
				writer.Write(0);
			// The integers go out as inst, page, row, field, ahead of group, endless and attr,
			// which is not the declaration order.
			writer.Write(inst);
			writer.Write(page);
			writer.Write(row);
			writer.Write(field);

			// A null and an empty string both write a zero count, and FromBin turns either into
			// null.
			if (group != null)
			{
				if (group.Length > 0)
				{
					byte[] bytes = System.Text.Encoding.Default.GetBytes(group);
				
					writer.Write(bytes.Length);
					writer.BaseStream.Write(bytes, 0, bytes.Length);
				}
				else
					writer.Write(0);
			}
			else
				writer.Write(0);
			
			if (endless != null)
			{
				if (endless.Length > 0)
				{
					byte[] bytes = System.Text.Encoding.Default.GetBytes(endless);
				
					writer.Write(bytes.Length);
					writer.BaseStream.Write(bytes, 0, bytes.Length);
				}
				else
					writer.Write(0);
			}
			else
				writer.Write(0);


			if (attr != null)
			{
				if (attr.Length > 0)
				{
					byte[] bytes = System.Text.Encoding.Default.GetBytes(attr);
				
					writer.Write(bytes.Length);
					writer.BaseStream.Write(bytes, 0, bytes.Length);
				}
				else
					writer.Write(0);
			}
			else
				writer.Write(0);
		}

		public static FilePath FromBin(System.IO.BinaryReader reader)
		{
			FilePath result = new FilePath();

			// ToBin writes zero here, so nothing is skipped for its output.
			int nSkip = reader.ReadInt32();

			if (nSkip > 0)
			{
				reader.ReadChars(nSkip);
			}

			result.root = reader.ReadInt32();

			int strLength = reader.ReadInt32();
			// A zero count leaves form at the constructor's "?".
			if (strLength > 0)
				result.form = System.Text.Encoding.Default.GetString(reader.ReadBytes(strLength));

			result.inst = reader.ReadInt32();
			result.page = reader.ReadInt32();
			result.row = reader.ReadInt32();
			result.field = reader.ReadInt32();

			strLength = reader.ReadInt32();
			if (strLength > 0)
				result.group = System.Text.Encoding.Default.GetString(reader.ReadBytes(strLength));

			strLength = reader.ReadInt32();
			if (strLength > 0)
				result.endless = System.Text.Encoding.Default.GetString(reader.ReadBytes(strLength));

			strLength = reader.ReadInt32();
			if (strLength > 0)
				result.attr = System.Text.Encoding.Default.GetString(reader.ReadBytes(strLength));

			return result;
		}
	}
}

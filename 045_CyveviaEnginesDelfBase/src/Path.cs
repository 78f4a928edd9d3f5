/*
 * Holds a node address as five integers (form, attr, root, inst and row) and converts it to and
 * from text through BParam. The string constructors parse through strToBin, which returns a Meta,
 * while the integer constructors copy their values directly. The root, inst and row methods return
 * new paths with one coordinate replaced and leave this one unchanged. f appends a field name to
 * the text form and parses the result again. ToString resolves names through DomKnow.droot, so
 * that structure must be set up first.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{
	public class Path
	{
		internal int form, attr;
		internal int root_Renamed_Field, inst_Renamed_Field, row_Renamed_Field;
		public virtual int Inst
		{
			get
			{
				return inst_Renamed_Field;
			}
			
		}
		public virtual int Attr
		{
			get
			{
				return attr;
			}
			
		}
		public virtual int Form
		{
			get
			{
				return form;
			}
			
		}
		public virtual int Root
		{
			get
			{
				return root_Renamed_Field;
			}
			
		}
		public virtual int Row
		{
			get
			{
				return row_Renamed_Field;
			}
			
		}
		public Path(System.String form, System.String attr, int root, int inst):this(form, attr, root, inst, - 1)
		{
		}
		
		public Path(System.String form, System.String attr, int root, int inst, int row)
		{
			// Only form and attr come from the parsed text; the caller's root, inst and row are
			// kept. If the text fails to parse, strToBin returns null and meta.Form then throws
			// NullReferenceException.
			Meta meta = strToBin(Convert.ToString(root) + " " + form + " " + Convert.ToString(inst) + (attr == null?"":" " + attr));
			this.form = meta.Form;
			this.attr = meta.Attr;
			this.root_Renamed_Field = root;
			this.inst_Renamed_Field = inst;
			this.row_Renamed_Field = row;
		}
		
		public Path(int form, int attr, int root, int inst, int row)
		{
			this.form = form;
			this.attr = attr;
			this.root_Renamed_Field = root;
			this.inst_Renamed_Field = inst;
			this.row_Renamed_Field = row;
		}
		
		public Path(BArg arg)
		{
			this.form = arg.form;
			this.attr = arg.attr;
			this.root_Renamed_Field = arg.root;
			this.inst_Renamed_Field = arg.inst;
			this.row_Renamed_Field = arg.row;
		}
		
		public Path(System.String str)
		{
			Meta meta = strToBin(str);
			this.form = meta.Form;
			this.attr = meta.Attr;
			this.root_Renamed_Field = meta.Root;
			this.inst_Renamed_Field = meta.Inst;
			this.row_Renamed_Field = meta.Row;
		}
		
		public virtual Path f(System.String field)
		{
			// Example: field "x" appends " x value" to this path's text and parses that as a new
			// path.
			return new Path(binToStr() + " " + field + " value");
		}
		
		public virtual Path root(int newRoot)
		{
			return new Path(form, attr, newRoot, inst_Renamed_Field, row_Renamed_Field);
		}
		
		public virtual Path inst(int newInst)
		{
			return new Path(form, attr, root_Renamed_Field, newInst, row_Renamed_Field);
		}
		public virtual Path row(int newRow)
		{
			return new Path(form, attr, root_Renamed_Field, inst_Renamed_Field, newRow);
		}
		
		public virtual Meta strToBin(System.String str)
		{
			// Both a null parse result and a thrown exception are printed to the console and
			// reported as null; nothing is rethrown.
			try
			{
				BParam barg = BParam.strToBin(str);
				if (barg != null)
				{
					return BParam.getMeta(barg);
				}
				Console.Out.WriteLine("strToBin failed for: " + str);
				return null;
			}
			catch (System.Exception)
			{
				Console.Out.WriteLine("strToBin failed for: " + str);
				return null;
			}
		}
		
		public virtual System.String binToStr()
		{
			return BParam.binToStr(root_Renamed_Field, form, attr, inst_Renamed_Field, row_Renamed_Field);
		}
		
		public virtual Meta meta()
		{
			return new Meta(root_Renamed_Field, form, attr, inst_Renamed_Field, row_Renamed_Field);
		}
		public override int GetHashCode()
		{
			// Sum of the fields, so equal paths share a hash, though form 1 attr 2 and form 2 attr
			// 1 with the rest equal also collide.
			return form + attr + root_Renamed_Field + inst_Renamed_Field + row_Renamed_Field;
		}
		public  override bool Equals(System.Object obj)
		{
			// obj must be a non-null Path, since both the cast and the field reads in equals
			// assume it.
			return equals((Path) obj);
		}
		public bool equals(Path p)
		{
			return form == p.form && attr == p.attr && root_Renamed_Field == p.root_Renamed_Field && inst_Renamed_Field == p.inst_Renamed_Field && row_Renamed_Field == p.row_Renamed_Field;
		}
		public  override System.String ToString()
		{
			if (form ==  - 1)
			{
				return "Root: " + root_Renamed_Field;
			}
			else
				if (DomKnow.droot.subNode[form] != null && attr !=  - 1)
				{
					// Delegates to the attribute node's own path text, built under an Env that
					// carries this path's root, inst and row.
					return ((Form) DomKnow.droot.subNode[form]).node[attr].path(new Env(root_Renamed_Field, inst_Renamed_Field, row_Renamed_Field));
				}
				else
				{
					return "Root: " + root_Renamed_Field + " FormNo: " + form;
				}
		}
	}
}

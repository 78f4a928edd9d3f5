/*
 * Identifies a position by numeric coordinates (root, form, attr, inst, row) or wraps a
 * System.Type, and turns either into display text. The tag records the kind using the constants
 * below. Negative root, inst and row mean absent, and the text builders test for that before
 * printing them. Path and NodeInfoAsString read names from the shared DomKnow.droot, and for attr
 * above 1 they look the position up through findSection, so that structure must be loaded before
 * these properties are read.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{

	public class Meta
	{
		/// <summary>
		/// Kind codes stored in tag; tagAsString maps each to a word and any other value to "?".
		/// </summary>
		public const int MetaForm = 0;
		public const int MetaInstance = 1;
		public const int MetaPage = 2;
		public const int MetaGroup = 3;
		public const int MetaEndless = 4;
		public const int MetaField = 5;
		public const int MetaAttribute = 6;
		public const int MetaNone = 7;
		public const int MetaType = 8;
		public const int MetaRoot = 9;
		public int tag;
		public int root;
		public int form;
		public int attr;
		public int inst;
		public int row;
		/// <summary>
		/// Set only by Meta(Type) or the Type setter; when non-null, ToString prints the type and
		/// ignores the coordinates.
		/// </summary>
		public Type type;
		public virtual Type Type
		{
			set
			{
				// Assigning a type also switches the tag, so NodeInfoAsString reports it as a type
				// unless form is -1, which is checked first.
				tag = MetaType;
				type = value;
			}
		}
		public virtual int Form
		{
			get
			{
				return form;
			}
		}
		public virtual int Attr
		{
			get
			{
				return attr;
			}
		}
		public virtual int Root
		{
			get
			{
				return root;
			}
		}
		public virtual int Inst
		{
			get
			{
				return inst;
			}
		}
		public virtual int Row
		{
			get
			{
				return row;
			}
		}
		public virtual string Path
		{
			get
			{
				// Attribute-level coordinates are resolved through the section lookup; if nothing
				// is found the result is null rather than text.
				if (attr > 1)
				{
					SectionEnv sectionEnv = Cyvevia.Engines.Delf.Base.DomKnow.droot.findSection(this);
					if (sectionEnv != null)
						return sectionEnv.path();
					else
						return null;
				}
				else
					if (form >= 0)
					{
						// Example: root 3, form index 2, inst -1 gives "3 " followed by
						// subNodeName[2], with no instance suffix.
						return (root >= 0?Convert.ToString(root) + " ":"") + Cyvevia.Engines.Delf.Base.DomKnow.droot.subNodeName[form] + (inst >= 0 ? " " + Convert.ToString(inst) : "");
					}
					else
					{
						// No form: only the root number, or an empty string when root is negative.
						return root >= 0?Convert.ToString(root):"";
					}
			}
		}
		public virtual string NodeInfoAsString
		{
			get
			{
				// form -1 marks a root-level position and takes precedence over the tag.
				if (form ==  - 1)
					return "Root " + Convert.ToString(root);
				else
				{
					switch (tag)
					{
						case MetaType:
							return "Type " + type.ToString();

						case MetaForm:
							return "Form " + Cyvevia.Engines.Delf.Base.DomKnow.droot.subNodeName[form];

						case MetaInstance:
							return "Instance " + Convert.ToString(inst);

						case MetaRoot:
							return "Root " + Convert.ToString(root);
					}

					// Tags without a case above (page, group, endless, field, attribute, none)
					// take their text from the matching section's nodeInfo.
					return Cyvevia.Engines.Delf.Base.DomKnow.droot.findSection(this).section.nodeInfo();
				}
			}
		}
		public Meta(int root, int form, int attr, int inst, int row, int tag)
		{
			this.root = root;
			this.form = form;
			this.attr = attr;
			this.inst = inst;
			this.row = row;
			this.type = null;
			this.tag = tag;
		}
		public Meta(int root, int form, int attr, int inst, int row)
		{
			this.root = root;
			this.form = form;
			this.attr = attr;
			this.inst = inst;
			this.row = row;
			this.type = null;
			this.tag = MetaNone;
		}
		/// <summary>
		/// A section with no formRoot gets form -1. This overload takes the tag from the caller;
		/// the next one asks the section through getMetaType.
		/// </summary>
		public Meta(int tag, Section node, Env env)
		{
			root = env.RootNo;
			if (node.formRoot != null)
			{
				form = node.formRoot.formIndex;
			}
			else
			{
				form =  - 1;
			}
			attr = node.NodeNo;
			inst = env.getFormInstanceNo();
			row = env.getEndlessRowNo();
			this.tag = tag;
		}
		public Meta(Section node, Env env)
		{
			root = env.RootNo;
			if (node.formRoot != null)
			{
				form = node.formRoot.formIndex;
			}
			else
			{
				form =  - 1;
			}
			attr = node.NodeNo;
			inst = env.getFormInstanceNo();
			row = env.getEndlessRowNo();
			tag = node.getMetaType();
		}
		public Meta(Type type)
		{
			// Only tag and type are set; the coordinates keep the int default 0, not -1.
			tag = MetaType;
			this.type = type;
		}
		public string tagAsString()
		{
			switch (tag)
			{
				case MetaRoot:
					return "Root";

				case MetaForm:
					return "Form";

				case MetaInstance:
					return "Instance";

				case MetaPage:
					return "Page";

				case MetaGroup:
					return "Group";

				case MetaEndless:
					return "Endless";

				case MetaField:
					return "Field";

				case MetaAttribute:
					return "Attribute";

				case MetaNone:
					return "None";

				case MetaType:
					return "Type";
			}

			return "?";
		}
		public override string ToString()
		{
			if (type != null)
			{
				return type.ToString();
			}
			else
			{
				// A null from Path is returned as is; only an exception, such as a failing name or
				// section lookup, switches to the raw form below.
				try
				{
					return this.Path;
				}
				catch
				{
					// Example: tag None, root 2, form 1, inst -1, attr 5, row -1 gives "(None:
					// [2].1.[].5.[])".
					return "(" + tagAsString() + ": [" + (root >= 0 ? Convert.ToString(root) : "") + "]." + Convert.ToString(form) + ".[" + (inst >= 0 ? Convert.ToString(inst) : "") + "]." + Convert.ToString(attr) + ".[" + (row >= 0 ? Convert.ToString(row) : "") + "])";
				}
			}
		}
	}
}

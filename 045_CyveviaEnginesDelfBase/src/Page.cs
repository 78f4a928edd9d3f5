/*
 * Abstract section kind that reports itself as MetaPage. Its redraw hooks keep no state:
 * clearRedrawFlags and setRedraw are empty and getRedraw always answers true.
 */
using System;
using System.Collections;
namespace Cyvevia.Engines.Delf.Base
{
	public abstract class Page:Section
	{
		internal const bool disableRedrawFlag = true;
		public int firstAttrNo;
		public int lastAttrNo;
		internal Hashtable redrawLists;
		public Page():base()
		{
		}
		public Page(Form formRoot, Section parent, System.String[] names, int nodeNo):base(formRoot, parent, names, nodeNo)
		{
		}
		public override System.String getNodeSubClassName()
		{
			return "Page";
		}
		public override int getMetaType()
		{
			return Meta.MetaPage;
		}
		public void  clearRedrawFlags(Env env)
		{
		}
		public void  setRedraw(Env env, int attrno)
		{
		}
		public bool getRedraw(Env env, int attrno)
		{
			return true;
		}
		/// <summary>
		/// Reads per-environment flags from redrawLists. A null env gives true, and a missing table
		/// or entry gives false; otherwise the index is attrno - firstAttrNo, so 13 - 10 reads
		/// flags[3].
		/// </summary>
		public bool getRedraw2(Env env, int attrno)
		{
			bool[] flags;
			if (env == null)
			{
				return true;
			}
			if (redrawLists == null)
			{
				return false;
			}
			flags = (bool[]) redrawLists[env];
			if (flags == null)
			{
				return false;
			}
			return flags[attrno - firstAttrNo];
		}
	} // abstract class Page
}

/*
 * Exception tying a compiler error to an XML node, whose Message joins the original text, the
 * node's ancestor path and its attributes with blank lines between them.
 */
using System;
using System.Xml;

namespace Cyvevia.Engines.ReportCompiler 
{
	[System.SerializableAttribute()]
	internal class ReportCompilerException : System.Exception
	{
		private string orgMsg;
		private string path;
		private string attr;

		public override string Message {
			get
			{
				return orgMsg + "\r\n\r\n" + path + "\r\n\r\n" + attr;
			}

		}
		public ReportCompilerException(string orgMsg, XmlNode element)
		{
			this.orgMsg = orgMsg;
			path = getNodePath(element);
			attr = getNodeAttrs(element);
		}

		private string getNodeAttrs(XmlNode element) 
		{
			string attrs = "";
			XmlNamedNodeMap atrList = element.Attributes;
			
			for (int i=0;i<atrList.Count;i++)
			{
				// One [name:value] line per attribute.
				attrs += "[" + atrList.Item(i).Name + ":" + atrList.Item(i).Value + "]\r\n";
			}

			return attrs;		
		}

		private string getNodePath(XmlNode element) 
		{
			XmlNode current = element;
			string path = "";
			while (current!=null) 
			{
				// Prepends each name while climbing to the root, so a field under report in a
				// document gives [#document/report/field/] with a trailing slash.
				path = current.Name + "/" + path;
				current = current.ParentNode;

			}
			return "[" + path + "]";
		}
	}
}

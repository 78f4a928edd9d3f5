/*
 * Loads and saves a set of selection queries and a list of post connections as one XML document,
 * and looks up a post connection by its post. Both collections are created in the constructor and
 * freed once in Dispose. LoadFromStream replaces both collections with what it parses, and
 * SaveToStream writes them back under a root element with a metadata block. Callers read the
 * loaded data through the Queries and PostConnections properties.
 */
namespace ReAptaSelectionTypeUnit
{
	using System;
	using System.ComponentModel;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using ReTellanexSelectionTypeUnit;

	using XmlUnit = XmlUnit;

	using TAptaSelectionQueries = GarvoLia.TAptaSelectionQueries;
	using BaseAppStorageUnit = BaseAppStorageUnit;
	using TBaseAppStorageUnit = BaseAppStorageUnit.TBaseAppStorageUnit;
	using TAptaSelectionQuery = GarvoLia.TAptaSelectionQuery;

	[TUnitNameAttribute("ReAptaSelectionTypeUnit")]
	public partial class TAptaSelectionQueriesHandler : IDisposable
	{
		internal TAptaSelectionQueries FQueries;
		internal TObjectList FPostConnections;
		protected internal bool Disposed_;
		public TAptaSelectionQueriesHandler()
		{
			FQueries = new TAptaSelectionQueries(true);
			FPostConnections = new TObjectList();
		}
		/// <summary>
		/// Disposed_ makes a second call do nothing, so each collection is freed only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FQueries.Free();
				FPostConnections.Free();
				Disposed_ = true;
			}
		}
		public void LoadFromFile(string FileName)
		{
			// A missing file leaves the current queries and post connections unchanged; nothing is
			// cleared.
			if (SysUtils.FileExists(FileName))
			{
				TFileStream TempStream = new TFileStream(FileName, 0);
				try
				{
					LoadFromStream(TempStream);
				}
				finally
				{
					TempStream.Free();
				}
			}
		}

		public void LoadFromStream(TStream Stream)
		{
			// Both collections are emptied first, so a load replaces earlier content rather than
			// merging with it.
			FQueries.Clear();
			FPostConnections.Clear();
			IXMLDocument TempDoc;
			// The do/while(false) block runs exactly once, and the break leaves it after the
			// document has been parsed.
			do
			{
				TempDoc = new TXMLDocument(null);
				TempDoc.SetOptions(0);
				TempDoc.SetActive(true);
				// Whitespace is preserved at both the wrapper and DOM level, so text values keep
				// their spaces as stored.
				TempDoc.SetParseOptions(TempDoc.GetParseOptions() | (TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
				((IDOMParseOptions)TempDoc.GetDOMDocument()).preserveWhiteSpace = true;
				TempDoc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
				break;
			} while (false);
			IXMLNode root = TempDoc.GetDocumentElement();
			IXMLNode metadataNode = root.GetChildNodes().FindNode("metadata");
			string fileVersion = XmlUnit.TXml.ChildTextValue(metadataNode, "file-version", "");
			FQueries.LoadFromXml(root, "queries");
			// Each loaded query has its "when-ref" attribute removed, so that attribute never
			// survives a load.
			for (int i = 0, last = FQueries.Count - 1; i <= last; i++) FQueries[i].Attributes.Delete("when-ref");
			IXMLNode postConnectionsNode = root.GetChildNodes().FindNode("post-connections");
			if (postConnectionsNode != null)
			{
				// Only children named "post-connection" become TPostConnection objects; other
				// siblings, such as text nodes kept by whitespace preservation, are skipped.
				IXMLNode node = postConnectionsNode.GetChildNodes().First();
				if (node != null) do
						{
							if (node.GetLocalName() == "post-connection")
							{
								TPostConnection pc = new TPostConnection();
								pc.LoadFromXml(node);
								FPostConnections.Add(pc);
							}
							node = node.NextSibling();
						} while (node != null);
			}
		}
		public void SaveToFile(string FileName)
		{
			TFileStream TempStream = new TFileStream(FileName, 65535);
			try
			{
				SaveToStream(TempStream);
			}
			finally
			{
				TempStream.Free();
			}
		}

		public void SaveToStream(TStream Stream)
		{
			IXMLDocument Doc;
			do
			{
				// The document is built with ISO-8859-1 encoding and a "test-document" root
				// element before any content is added.
				Doc = new TXMLDocument(null);
				Doc.SetOptions(0);
				Doc.SetActive(true);
				Doc.SetParseOptions(Doc.GetParseOptions() | (TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
				((IDOMParseOptions)Doc.GetDOMDocument()).preserveWhiteSpace = true;
				Doc.SetEncoding("ISO-8859-1");
				Doc.SetDocumentElement(Doc.CreateElement("test-document", ""));
				break;
			} while (false);
			IXMLNode metadataNode;
			do
			{
				metadataNode = Doc.GetDocumentElement().AddChild("metadata", -1);
				// The metadata written always carries file-version "1.0".
				XmlUnit.TXml.AddStringChild(metadataNode, "file-version", "1.0");
				break;
			} while (false);
			FQueries.SaveToXml(Doc.GetDocumentElement(), "queries");
			// The "post-connections" element is written even when the list is empty, so a later
			// load finds an element with no children.
			IXMLNode postConnectionsNode = Doc.GetDocumentElement().AddChild("post-connections", -1);
			for (int i = 0, last = FPostConnections.Count - 1; i <= last; i++)
			((TPostConnection)FPostConnections[i]).SaveToXml(postConnectionsNode);
			Doc.SaveToStream(Stream);
		}
		/// <summary>
		/// Compares with exact string equality and returns the first match in list order, or null
		/// when no entry has that post.
		/// </summary>
		public TPostConnection FindPostConnection(string Post)
		{
			TPostConnection on;
			TPostConnection Result = null;
			for (int i = 0, last = FPostConnections.Count - 1; i <= last; i++)
			{
				on = (TPostConnection)FPostConnections[i];
				if (on.Post == Post)
				{
					Result = on;
					break;
				}
			}
			return Result;
		}
		[Browsable(false)]
		public TAptaSelectionQueries Queries
		{
			get
			{
				return FQueries;
			}
		}

		[Browsable(false)]
		public TObjectList PostConnections
		{
			get
			{
				return FPostConnections;
			}
		}

		/// <summary>
		/// Only the query's Caption is used; the storage unit argument has no effect on the result.
		/// </summary>
		public static string GetSelectionQueryCaption(TBaseAppStorageUnit AppStorageUnit, TAptaSelectionQuery Query)
		{
			return Query.Caption;
		}
	}

}

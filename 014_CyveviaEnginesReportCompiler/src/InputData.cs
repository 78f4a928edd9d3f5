/*
 * Holds one XML source out of four kinds: a string, a file, a stream or a URL. Each constructor
 * stores its own argument and sets the other three fields to null. A reader can therefore find the
 * source by checking which property is non-null.
 */
using System;
using System.IO;

namespace Cyvevia.Engines.ReportCompiler
{
	class InputData
	{
		String xmlString;
		FileInfo xmlFile;
		Stream xmlStream;
        Uri xmlUrl;

        internal virtual String XmlString
        {
            get
            {
                return xmlString;
            }
        }


        internal virtual FileInfo XmlFile
        {
            get
            {
                return xmlFile;
            }
        }


        internal virtual Stream XmlStream
        {
            get
            {
                return xmlStream;
            }
        }


        internal virtual Uri XmlUrl
        {
            get
            {
                return xmlUrl;
            }
        }


        /// <summary>
        /// The source is fixed at construction, and no member can change it afterwards.
        /// </summary>
        public InputData(String xmlString)
		{
			this.xmlString = xmlString;
			xmlFile = null;
			xmlStream = null;
			xmlUrl = null;
		}

		public InputData(FileInfo xmlFile)
		{
			xmlString = null;
			this.xmlFile = xmlFile;
			xmlStream = null;
			xmlUrl = null;
		}

		public InputData(Stream xmlStream)
		{
			xmlString = null;
			xmlFile = null;
			this.xmlStream = xmlStream;
			xmlUrl = null;
		}

		public InputData(Uri xmlUrl)
		{
			xmlString = null;
			xmlFile = null;
			xmlStream = null;
			this.xmlUrl = xmlUrl;
		}
	}
}

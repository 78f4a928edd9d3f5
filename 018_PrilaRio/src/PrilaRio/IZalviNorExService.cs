/*
 * Replaces the SOAP proxy's response reader so each reply is decoded as UTF-8 with no byte order
 * mark detection. The reply is parsed by an XmlTextReader whose null XmlResolver leaves external
 * DTDs and entities unresolved.
 */
namespace PrilaRio
{
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using System.Xml;
    using System.IO;
    using System.Resources;
    using System.Security.Permissions;
    using System.Text;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    internal class IZalviNorExService : webservices.IAkRegservice
    {
        protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
        {
            StreamReader LStream;
            XmlTextReader LReader;
            XmlReader Result;
            LStream = new StreamReader(message.Stream, Encoding.UTF8, false, bufferSize);
            LReader = new XmlTextReader(LStream);
            LReader.XmlResolver = null;
            Result = LReader;
            return Result;
        }
    }
}

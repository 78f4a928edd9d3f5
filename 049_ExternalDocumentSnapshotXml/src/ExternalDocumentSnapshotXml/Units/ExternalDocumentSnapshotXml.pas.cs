/*
 * Gives three entry points that bind an XML document's ED_Snapshot root element to the
 * TXMLED_SnapshotType wrapper: one for a document already in hand, one for a document loaded from
 * a file and one for a newly created document. All three pass the same root name, metaclass and
 * empty namespace argument to GetDocBinding and cast the result to IXMLED_SnapshotType.
 */
namespace ExternalDocumentSnapshotXml.Units
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class ExternalDocumentSnapshotXml
    {
        public const String TargetNamespace = "";

        static ExternalDocumentSnapshotXml()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentSnapshotXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            Initialization();
        }

        public static IXMLED_SnapshotType GetED_Snapshot(IXMLDocument Doc)
        {
            // If the returned binding does not implement IXMLED_SnapshotType, the cast throws
            // InvalidCastException rather than returning null.
            return (IXMLED_SnapshotType)Doc.GetDocBinding("ED_Snapshot", TXMLED_SnapshotType.MetaClass.Instance, "");
        }

        public static IXMLED_SnapshotType LoadED_Snapshot(string FileName)
        {
            return (IXMLED_SnapshotType)XmlDoc.LoadXMLDocument(FileName).GetDocBinding("ED_Snapshot", TXMLED_SnapshotType.MetaClass.Instance, "");
        }

        public static IXMLED_SnapshotType NewED_Snapshot()
        {
            // The new document is given XML version "1.0" and is then bound in the same way as a
            // loaded one.
            return (IXMLED_SnapshotType)XmlDoc.NewXMLDocument("1.0").GetDocBinding("ED_Snapshot", TXMLED_SnapshotType.MetaClass.Instance, "");
        }

        public static void Initialization()
        {
        }
	}
}

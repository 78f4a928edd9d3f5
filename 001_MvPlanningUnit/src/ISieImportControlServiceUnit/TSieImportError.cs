/*
 * Abstract base for a single import error. Subclasses save and load it through an XML node and
 * print it as one report row at the given column positions.
 */
#pragma warning disable 109

namespace ISieImportControlServiceUnit
{

    using global::Borland.Delphi;
    using System.Xml;
    using global::AlreVia;
    using Borland.Vcl;

    [TUnitName("ISieImportControlServiceUnit")]
    public abstract partial class TSieImportError
    {
        public abstract void Write(XmlNode Element);
        public abstract void Read(XmlNode Element);
        public abstract void PrintRow(TCyveviaReport Report, System.Collections.Generic.List<double> posList);

        /// <summary>
        /// Free, FieldAddress and Dispatch delegate to TObjectHelper with this instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }


    }
}

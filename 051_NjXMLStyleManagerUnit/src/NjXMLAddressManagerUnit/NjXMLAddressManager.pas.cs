/*
 * Holds one field address whose kind is FE, DC, DC_Long, Q or CA. It converts that address between
 * a binary stream record, an addr-field XML element and a brace-delimited text description. By
 * kind ordinal, kinds 0 to 2 carry a form name, 0 and 1 add instance, page, field and row numbers,
 * and 2 and 3 add a long name. A CA address is kept either as an object resolved by the singleton
 * address manager or, when the manager cannot resolve it, as raw XML text. Compare, the writers
 * and the readers all branch on those same ordinal ranges, so Read must mirror Write and
 * ParseDescription must mirror ToString field for field.
 */
namespace NjXMLAddressManagerUnit
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo;
    using NorvaTor;
    using CyveviaSystemUtils;

    [TUnitName("NjXMLAddressManagerUnit")]
    public partial class TXMLAddress
    {
        internal string FName;
        internal TXMLAddressKind FKind;
        internal TXMLAddressType FAddressType;
        /// <summary>
        /// Form name, used only by kinds with ordinal 0 to 2. Compare, WriteXML and ToString skip
        /// it for other kinds, though Write stores it for every kind except CA.
        /// </summary>
        internal string FForm;
        /// <summary>
        /// Instance, page, field and row matter only for kind ordinals 0 and 1, though Read and
        /// Write carry them for every kind except CA.
        /// </summary>
        internal int FInstance;
        internal int FPage;
        internal int FField;
        internal int FRow;
        /// <summary>
        /// Long name, used by kind ordinals 2 and 3.
        /// </summary>
        internal string FLongName;
        /// <summary>
        /// For CA kind, the address resolved by the address manager. When it is null the raw XML
        /// text is kept in FCaXML instead, and the writers use this object whenever it is set and
        /// FCaXML otherwise.
        /// </summary>
        internal ICyveviaAddress FCaAddress;
        internal string FCaXML;

        /// <summary>
        /// Carries the part of a description not yet consumed. GetAgreement takes it by reference
        /// and cuts one comma-separated token off the front on each call.
        /// </summary>
        private struct TDescriptionState
        {
            internal string aDescription;
        }

        // Methods
        internal int Compare(TXMLAddress aXMLAddress)
        {
            // Kind orders first. The result is a raw difference rather than -1, 0 or 1 (kinds 1
            // and 4 give -3), so only its sign should be relied on.
            int num = ((sbyte) (this.FKind - aXMLAddress.FKind));
            if (num == 0)
            {
                if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 2))
                {
                    // Case-sensitive string comparison of form names, done only for kinds that
                    // carry one.
                    num = SysUtils.CompareStr(this.FForm, aXMLAddress.FForm);
                }
                if (num == 0)
                {
                    if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 1))
                    {
                        // Numeric ties break in the order instance, page, field, row. Equal forms
                        // with instances 3 and 5 give -2, and the later fields are not examined.
                        num = this.FInstance - aXMLAddress.FInstance;
                        if (num == 0)
                        {
                            num = this.FPage - aXMLAddress.FPage;
                        }
                        if (num == 0)
                        {
                            num = this.FField - aXMLAddress.FField;
                        }
                        if (num == 0)
                        {
                            num = this.FRow - aXMLAddress.FRow;
                        }
                    }
                    else if ((((sbyte) this.FKind) >= 2) && (((sbyte) this.FKind) < 4))
                    {
                        // Ordinal 2 reaches this point only after its forms compared equal, so it
                        // is ordered by form and then long name; ordinal 3 is ordered by long name
                        // alone.
                        num = SysUtils.CompareStr(this.FLongName, aXMLAddress.FLongName);
                    }
                    else if (this.FKind == TXMLAddressKind.akCA)
                    {
                        // When either side is a CA address built from XML that kept only FCaXML,
                        // the two compare by that raw XML text instead.
                        num = ((this.FCaAddress != null) && (aXMLAddress.FCaAddress != null)) ? this.FCaAddress.Compare(aXMLAddress.CaAddress) : SysUtils.CompareStr(this.FCaXML, aXMLAddress.FCaXML);
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Parses the kept raw XML text into a fresh document and appends its root element under
        /// Node. WriteXML calls this for a CA address the manager could not resolve, so FCaXML must
        /// hold well-formed XML at that point.
        /// </summary>
        internal void AddCaXml(IXMLNode Node)
        {
            IXMLDocument document = new TXMLDocument(null);
            document.GetXML().Text = this.FCaXML;
            document.SetActive(true);
            Node.GetChildNodes().Add(document.GetDocumentElement());
        }

        /// <summary>
        /// Reads one record in the layout Write produces: a two-byte value, the name, a kind byte,
        /// then either the address type, form, four integers and long name, or a single XML string
        /// for CA.
        /// </summary>
        public void Read(TStream Stream)
        {
            ushort num = 0;
            // The leading two-byte value is consumed so that the following reads line up with
            // Write's layout.
            Stream.ReadBuffer(ref num, 2);
            this.FName = TStreamHelper.ReadString(Stream);
            byte num2 = 0;
            Stream.ReadBuffer(ref num2, 1);
            this.FKind = (TXMLAddressKind) num2;
            // CA records carry no address-type byte, so FAddressType keeps whatever value the
            // object already had.
            if (this.FKind != TXMLAddressKind.akCA)
            {
                Stream.ReadBuffer(ref num2, 1);
                this.FAddressType = (TXMLAddressType) num2;
                this.FForm = TStreamHelper.ReadString(Stream);
                // Four bytes per integer, in the same instance, page, field, row order Write uses.
                Stream.ReadBuffer(ref this.FInstance, 4);
                Stream.ReadBuffer(ref this.FPage, 4);
                Stream.ReadBuffer(ref this.FField, 4);
                Stream.ReadBuffer(ref this.FRow, 4);
                this.FLongName = TStreamHelper.ReadString(Stream);
            }
            else
            {
                // The stored string is the XML produced by GetAsXml in Write, and the address
                // manager resolves it back into an address object; text it cannot resolve is
                // kept in FCaXML, as the XML constructor does, so Write gives it back unchanged.
                string caXml = TStreamHelper.ReadString(Stream);
                this.FCaAddress = TCyveviaAddressManager.GetInstance().GetAddress(caXml);
                if (this.FCaAddress == null)
                {
                    this.FCaXML = caXml;
                }
            }
        }

        public void Write(TStream Stream)
        {
            byte num;
            ushort num2 = 1;
            // The value 1 goes first; Read consumes these two bytes before reading the name.
            Stream.WriteBuffer(num2, 2);
            TStreamHelper.WriteString(Stream, this.FName);
            // Kind and address type each take a single byte, so their ordinals must fit in one
            // byte for Read to restore them.
            num = (byte) ((sbyte) ((byte) this.FKind));
            Stream.WriteBuffer(num, 1);
            if (this.FKind != TXMLAddressKind.akCA)
            {
                num = (byte) ((sbyte) ((byte) this.FAddressType));
                Stream.WriteBuffer(num, 1);
                TStreamHelper.WriteString(Stream, this.FForm);
                Stream.WriteBuffer(this.FInstance, 4);
                Stream.WriteBuffer(this.FPage, 4);
                Stream.WriteBuffer(this.FField, 4);
                Stream.WriteBuffer(this.FRow, 4);
                TStreamHelper.WriteString(Stream, this.FLongName);
            }
            else
            {
                // A CA address is written only as its XML text, taken from FCaAddress when it is
                // set and from the raw XML kept in FCaXML otherwise.
                TStreamHelper.WriteString(Stream, (this.FCaAddress != null) ? this.FCaAddress.GetAsXml() : this.FCaXML);
            }
        }

        /// <summary>
        /// Appends one addr-field element under AddressNode. A non-empty NameSpace such as "x"
        /// becomes the prefix "x:" on every element and attribute name written.
        /// </summary>
        public void WriteXML(IXMLNode AddressNode, [DefaultParameterValue("")] string NameSpace)
        {
            if (!string.IsNullOrEmpty(NameSpace))
            {
                NameSpace = NameSpace + ":";
            }
            IXMLNode node = AddressNode.AddChild(NameSpace + "addr-field", "", false, -1);
            node.SetAttribute(NameSpace + "name", this.Name);
            string asString;
            switch (this.Kind)
            {
                case TXMLAddressKind.akFE:
                    node.SetAttribute(NameSpace + "kind", "FE");
                    break;

                case TXMLAddressKind.akDC:
                    node.SetAttribute(NameSpace + "kind", "DC");
                    break;

                case TXMLAddressKind.akDCLong:
                    node.SetAttribute(NameSpace + "kind", "DC_Long");
                    break;

                case TXMLAddressKind.akQ:
                    node.SetAttribute(NameSpace + "kind", "Q");
                    break;

                case TXMLAddressKind.akCA:
                    node.SetAttribute(NameSpace + "kind", "CA");
                    break;
            }
            // Form is written only for ordinals 0 to 2 and the numbers only for 0 and 1, matching
            // the branches of the XML constructor.
            if ((((sbyte) this.Kind) >= 0) && (((sbyte) this.Kind) <= 2))
            {
                node.SetAttribute(NameSpace + "form", this.Form);
            }
            if ((((sbyte) this.Kind) >= 0) && (((sbyte) this.Kind) <= 1))
            {
                node.SetAttribute(NameSpace + "instance", SysUtils.IntToStr(this.Instance));
                node.SetAttribute(NameSpace + "page", SysUtils.IntToStr(this.Page));
                node.SetAttribute(NameSpace + "field", SysUtils.IntToStr(this.Field));
                node.SetAttribute(NameSpace + "row", SysUtils.IntToStr(this.Row));
            }
            else if ((((sbyte) this.Kind) >= 2) && (((sbyte) this.Kind) < 4))
            {
                node.SetAttribute(NameSpace + "longname", this.LongName);
            }
            else if (this.Kind == TXMLAddressKind.akCA)
            {
                if (this.CaAddress != null)
                {
                    // node switches to the new addr child here. The field-type attribute written
                    // at the end therefore lands on that child for a resolved CA address, which is
                    // why the XML constructor also looks for field-type on the addr child.
                    node = node.AddChild(NameSpace + "addr", "", false, -1);
                    this.CaAddress.SaveToXmlNode(node);
                }
                else
                {
                    // Here node stays the addr-field element, so field-type goes on it directly.
                    this.AddCaXml(node);
                }
            }
            // atUndefined, or any type not listed below, leaves the string empty, and then no
            // field-type attribute is written.
            asString = SysUtils.EmptyStr;
            switch (this.AddressType)
            {
                case TXMLAddressType.atNumber:
                    asString = "number";
                    break;

                case TXMLAddressType.atDate:
                    asString = "date";
                    break;

                case TXMLAddressType.atBoolean:
                    asString = "boolean";
                    break;

                case TXMLAddressType.atTime:
                    asString = "time";
                    break;

                case TXMLAddressType.atString:
                    asString = "string";
                    break;
            }
            if (!string.IsNullOrEmpty(asString))
            {
                node.SetAttribute(NameSpace + "field-type", asString);
            }
        }

        public TXMLAddress(string aDescription)
        {
            this.ParseDescription(aDescription);
        }

        /// <summary>
        /// Builds an address from an addr-field element using the unprefixed attribute names. An
        /// unrecognised kind raises an exception before any field other than the name is set.
        /// </summary>
        public TXMLAddress(IXMLNode aAddressElement)
        {
            string asString;
            IXMLNode node;
            this.FName = Convert.ToString(aAddressElement.GetAttribute("name"));
            asString = Convert.ToString(aAddressElement.GetAttribute("kind"));
            if (asString == "FE")
            {
                this.FKind = TXMLAddressKind.akFE;
            }
            else if (asString == "DC")
            {
                this.FKind = TXMLAddressKind.akDC;
            }
            else if (asString == "DC_Long")
            {
                this.FKind = TXMLAddressKind.akDCLong;
            }
            else if (asString == "Q")
            {
                this.FKind = TXMLAddressKind.akQ;
            }
            else
            {
                if (asString != "CA")
                {
                    throw new Exception("Unknown kind in TXMLAddress.Create (" + asString + ")");
                }
                this.FKind = TXMLAddressKind.akCA;
            }
            if (this.Kind == TXMLAddressKind.akCA)
            {
                // Only CA elements look for an addr child; that child feeds both the field-type
                // fallback and the address manager below.
                node = aAddressElement.GetChildNodes().FindNode("addr");
            }
            else
            {
                node = null;
            }
            this.FAddressType = TXMLAddressType.atUndefined;
            // A field-type on the element itself wins over one on the addr child. With neither, or
            // with unlisted text, the type stays atUndefined.
            if (aAddressElement.HasAttribute("field-type"))
            {
                asString = Convert.ToString(aAddressElement.GetAttribute("field-type"));
            }
            else if ((node != null) && node.HasAttribute("field-type"))
            {
                asString = Convert.ToString(node.GetAttribute("field-type"));
            }
            else
            {
                asString = "";
            }
            if (asString == "number")
            {
                this.FAddressType = TXMLAddressType.atNumber;
            }
            else if (asString == "date")
            {
                this.FAddressType = TXMLAddressType.atDate;
            }
            else if (asString == "boolean")
            {
                this.FAddressType = TXMLAddressType.atBoolean;
            }
            else if (asString == "time")
            {
                this.FAddressType = TXMLAddressType.atTime;
            }
            else if (asString == "string")
            {
                this.FAddressType = TXMLAddressType.atString;
            }
            if ((((sbyte) this.Kind) >= 0) && (((sbyte) this.Kind) <= 2))
            {
                this.FForm = Convert.ToString(aAddressElement.GetAttribute("form"));
            }
            if ((((sbyte) this.Kind) >= 0) && (((sbyte) this.Kind) <= 1))
            {
                // StrToInt raises on attribute text that is not an integer.
                this.FInstance = SysUtils.StrToInt(Convert.ToString(aAddressElement.GetAttribute("instance")));
                this.FPage = SysUtils.StrToInt(Convert.ToString(aAddressElement.GetAttribute("page")));
                this.FField = SysUtils.StrToInt(Convert.ToString(aAddressElement.GetAttribute("field")));
                this.FRow = SysUtils.StrToInt(Convert.ToString(aAddressElement.GetAttribute("row")));
            }
            else if ((((sbyte) this.Kind) >= 2) && (((sbyte) this.Kind) < 4))
            {
                this.FLongName = Convert.ToString(aAddressElement.GetAttribute("longname"));
            }
            else if (this.Kind == TXMLAddressKind.akCA)
            {
                // Goes through the CaAddress property. If the manager returns null, the addr
                // child's own XML is kept so that WriteXML can reproduce it later through
                // AddCaXml.
                this.CaAddress = TCyveviaAddressManager.GetInstance().GetAddress(node);
                if (this.CaAddress == null)
                {
                    this.FCaXML = node.GetXML();
                }
            }
        }

        /// <summary>
        /// Produces a copy whose CA address is duplicated rather than shared. FCaXML is copied as is.
        /// </summary>
        public TXMLAddress CreateCopy()
        {
            // The parameterless constructor leaves every field at its default, and each one is
            // then assigned from this object.
            TXMLAddress address = new TXMLAddress();
            address.FName = this.Name;
            address.FKind = this.Kind;
            address.FAddressType = this.AddressType;
            address.FForm = this.Form;
            address.FInstance = this.Instance;
            address.FPage = this.Page;
            address.FField = this.Field;
            address.FRow = this.Row;
            address.FLongName = this.LongName;
            address.FCaXML = this.FCaXML;
            if (this.CaAddress != null)
            {
                address.FCaAddress = this.CaAddress.Duplicate();
            }
            else
            {
                address.FCaAddress = null;
            }
            return address;
        }

        /// <summary>
        /// Fills the fields from a description built like ToString's output. Nothing changes
        /// unless, after trimming, the text starts with "{" and its first "}" is its last
        /// character. In that case the braces are stripped and the comma-separated tokens are taken
        /// by the same ordinal ranges ToString writes.
        /// </summary>
        public void ParseDescription(string aDescription)
        {
            TDescriptionState state;
            state.aDescription = aDescription;
            state.aDescription = SysUtils.Trim(state.aDescription);
            if (Borland.Delphi.Units.System.Pos("{", state.aDescription) == 1)
            {
                int num = Borland.Delphi.Units.System.Pos("}", state.aDescription);
                string s = state.aDescription;
                // Pos is 1-based and finds the first "}", so this test holds only when that brace
                // is the final character; for example, "{DC,F,1,2,3,4}" has length 14 and its "}"
                // at position 14.
                if (num == ((s != null) ? s.Length : 0))
                {
                    state.aDescription = state.aDescription.Substring(1, state.aDescription.Length - 2);
                    string a = GetAgreement(ref state);
                    if (a == "FE")
                    {
                        this.FKind = TXMLAddressKind.akFE;
                    }
                    else if (a == "DC")
                    {
                        this.FKind = TXMLAddressKind.akDC;
                    }
                    else if (a == "DC_Long")
                    {
                        this.FKind = TXMLAddressKind.akDCLong;
                    }
                    else if (a == "Q")
                    {
                        this.FKind = TXMLAddressKind.akQ;
                    }
                    else
                    {
                        if (a != "CA")
                        {
                            // An unknown or empty kind token raises here. "{}" is one such case:
                            // it passes the brace test and leaves an empty kind token.
                            throw new Exception("Error in TXMLAddress.ParseDescription (Kind)");
                        }
                        this.FKind = TXMLAddressKind.akCA;
                    }
                    if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 2))
                    {
                        this.FForm = GetAgreement(ref state);
                    }
                    if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 1))
                    {
                        // Description order is page, field, instance, row, unlike the
                        // instance-first order of Read, Write and Compare. Remaining tokens
                        // F,2,3,1,0 give form F, page 2, field 3, instance 1 and row 0.
                        this.FPage = SysUtils.StrToInt(GetAgreement(ref state));
                        this.FField = SysUtils.StrToInt(GetAgreement(ref state));
                        this.FInstance = SysUtils.StrToInt(GetAgreement(ref state));
                        this.FRow = SysUtils.StrToInt(GetAgreement(ref state));
                    }
                    else if ((((sbyte) this.FKind) >= 2) && (((sbyte) this.FKind) < 4))
                    {
                        this.FLongName = GetAgreement(ref state);
                    }
                    else if (this.FKind == TXMLAddressKind.akCA)
                    {
                        // For CA, everything after "CA," is passed whole to the address manager,
                        // so it may itself contain commas; text it cannot resolve is kept in FCaXML.
                        this.FCaAddress = TCyveviaAddressManager.GetInstance().GetAddress(state.aDescription);
                        this.FCaXML = (this.FCaAddress != null) ? null : state.aDescription;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the description ParseDescription reads back: the kind token, then form, numbers
        /// or long name by ordinal range, all inside braces. For ordinal 0 or 1, form F, page 2,
        /// field 3, instance 1 and row 0 follow the kind token as ",F,2,3,1,0}".
        /// </summary>
        public string ToString()
        {
            string str;
            switch (this.FKind)
            {
                case TXMLAddressKind.akFE:
                    str = "{FE,";
                    break;

                case TXMLAddressKind.akDC:
                    str = "{DC,";
                    break;

                case TXMLAddressKind.akDCLong:
                    str = "{DC_Long,";
                    break;

                case TXMLAddressKind.akQ:
                    str = "{Q,";
                    break;

                case TXMLAddressKind.akCA:
                    str = "{CA,";
                    break;

                default:
                    // Any kind outside the five named ones raises here instead of producing text
                    // that ParseDescription could not read.
                    throw new Exception("No implementation of kind in TXMLAddress.ToString");
            }
            if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 2))
            {
                str = str + this.FForm + ",";
            }
            if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 1))
            {
                str = str + SysUtils.IntToStr(this.FPage) + "," + SysUtils.IntToStr(this.FField) + "," + SysUtils.IntToStr(this.FInstance) + "," + SysUtils.IntToStr(this.FRow);
            }
            else if ((((sbyte) this.FKind) >= 2) && (((sbyte) this.FKind) < 4))
            {
                str = str + this.FLongName;
            }
            else if (this.FKind == TXMLAddressKind.akCA)
            {
                // CA text comes from GetAsXml or from the kept raw XML. ParseDescription accepts
                // it back only when that text contains no "}", since the first "}" must be the
                // last character.
                str = str + ((this.FCaAddress != null) ? this.FCaAddress.GetAsXml() : this.FCaXML);
            }
            return (str + "}");
        }

        /// <summary>
        /// Gives the same field text as ToString, without the kind token and braces, and uses
        /// GetAsDebugString for a resolved CA address. A kind outside the handled ranges yields an
        /// empty string.
        /// </summary>
        public string ToDebugString()
        {
            string str = "";
            if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 2))
            {
                str = str + this.FForm + ",";
            }
            if ((((sbyte) this.FKind) >= 0) && (((sbyte) this.FKind) <= 1))
            {
                return (str + SysUtils.IntToStr(this.FPage) + "," + SysUtils.IntToStr(this.FField) + "," + SysUtils.IntToStr(this.FInstance) + "," + SysUtils.IntToStr(this.FRow));
            }
            if ((((sbyte) this.FKind) >= 2) && (((sbyte) this.FKind) < 4))
            {
                return (str + this.FLongName);
            }
            if (this.FKind == TXMLAddressKind.akCA)
            {
                return (str + ((this.FCaAddress != null) ? this.FCaAddress.GetAsDebugString() : this.FCaXML));
            }
            return str;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TXMLAddress()
        {
        }

        /// <summary>
        /// Returns the text before the first comma, trimmed, and removes that text and the comma
        /// from state. With no comma it returns the whole remainder untrimmed and empties state, so
        /// later calls return empty strings. "F, 2,3" yields "F", then "2", then "3".
        /// </summary>
        private static string GetAgreement([In] ref TDescriptionState state)
        {
            int index = Borland.Delphi.Units.System.Pos(",", state.aDescription);
            string text;
            if (index > 0)
            {
                // Pos is 1-based, so index - 1 characters precede the comma, and Remove(0, index)
                // drops them together with the comma.
                text = SysUtils.Trim(state.aDescription.Substring(0, index - 1));
                state.aDescription = state.aDescription.Remove(0, index);
            }
            else
            {
                text = state.aDescription;
                state.aDescription = "";
            }
            return text;
        }

        // Properties
        [Browsable(false)]
        public string Name
        {
            get
            {
                return this.FName;
            }
            set
            {
                this.FName = value;
            }
        }

        [Browsable(false)]
        public TXMLAddressKind Kind
        {
            get
            {
                return this.FKind;
            }
            set
            {
                this.FKind = value;
            }
        }

        [Browsable(false)]
        public TXMLAddressType AddressType
        {
            get
            {
                return this.FAddressType;
            }
            set
            {
                this.FAddressType = value;
            }
        }

        [Browsable(false)]
        public string Form
        {
            get
            {
                return this.FForm;
            }
            set
            {
                this.FForm = value;
            }
        }

        [Browsable(false)]
        public int Instance
        {
            get
            {
                return this.FInstance;
            }
            set
            {
                this.FInstance = value;
            }
        }

        [Browsable(false)]
        public int Page
        {
            get
            {
                return this.FPage;
            }
            set
            {
                this.FPage = value;
            }
        }

        [Browsable(false)]
        public int Field
        {
            get
            {
                return this.FField;
            }
            set
            {
                this.FField = value;
            }
        }

        [Browsable(false)]
        public int Row
        {
            get
            {
                return this.FRow;
            }
            set
            {
                this.FRow = value;
            }
        }

        [Browsable(false)]
        public string LongName
        {
            get
            {
                return this.FLongName;
            }
            set
            {
                this.FLongName = value;
            }
        }

        [Browsable(false)]
        public ICyveviaAddress CaAddress
        {
            get
            {
                return this.FCaAddress;
            }
            // Setting this does not touch FCaXML. Write, ToString and WriteXML use this object
            // whenever it is non-null, and Compare uses it when both sides have one.
            set
            {
                this.FCaAddress = value;
            }
        }
    }
}

/*
 * Holds one integer SRU code on an account row, in one of two flavours chosen by FSRUKind. The
 * flavour decides the XML child node (sru1 or sru2), the factory id, the description and the
 * column caption. Every switch on it rejects other values by throwing. ReadData and WriteData move
 * FValue to and from that node, while GetValue and SetValue convert it to and from display text,
 * with 0 standing for an empty cell.
 */
using AccountRowManagerTypes;
using AccountRowManagerXml;
using Borland.Delphi;
using Borland.Vcl;
using RowAttributeFactoryUnit;
using RowAttributeUnit;
using System;
using System.ComponentModel;

namespace SruRowAttributeUnit
{
    [TUnitName("SruRowAttributeUnit")]
    public class TSruRowAttribute : TCustomRowAttribute
    {
        internal int FValue;
        internal TSruRowAttributeKind FSRUKind;

        /// <summary>
        /// Always throws, so the default branches that call it never return and never use their
        /// unset result.
        /// </summary>
        internal void FKindError(string aFunctionStr)
        {
            throw new Exception("SruRowAttributeKind(" + Borland.Vcl.Units.SysUtils.IntToStr((int)this.FKind) + ") not implemented in " + aFunctionStr);
        }
        /// <summary>
        /// aKind goes to the base class, and the SRU flavour is stored apart in FSRUKind.
        /// </summary>
        public TSruRowAttribute(TRowAttributeKind aKind, TSruRowAttributeKind aSruRowAttributeKind) : base(aKind)
        {
            FSRUKind = aSruRowAttributeKind;
        }

        public override void ReadData(IXMLRowAttributeType XMLNode)
        {
            string str;
            TSruRowAttributeKind g = FSRUKind;

            // The flavour picks which child node holds the value, and WriteData uses the same
            // mapping.
            switch (g)
            {
                case (TSruRowAttributeKind.sei1):
                    {
                        str = "sru1";
                        break;
                    }
                case (TSruRowAttributeKind.sei2):
                    {
                        str = "sru2";
                        break;
                    }
                default:
                    {
                        throw new Exception("SruRowAttributeKind not implemented in TSruRowAttribute.ReadData");
                    }
            }
            // Parses the child's text with Convert.ToInt32, so non-numeric text throws instead of
            // falling back to 0 as SetValue does.
            FValue = Convert.ToInt32(XMLNode.GetChildNodes().GetNode(str).GetNodeValue());
        }

        public override void WriteData(IXMLRowAttributeType XMLNode, TDataRowManagerStates State)
        {
            string str = default(string);
            switch (FSRUKind)
            {
                case (TSruRowAttributeKind.sei1):
                    {
                        str = "sru1";
                        break;
                    }
                case (TSruRowAttributeKind.sei2):
                    {
                        str = "sru2";
                        break;
                    }
                default:
                    {
                        FKindError("TSruRowAttribute.WriteData");
                        break;
                    }
            }
            // str is always set here, because the default branch throws through FKindError. The
            // integer is written to the same child that ReadData reads.
            XMLNode.GetChildNodes().GetNode(str).SetNodeValue(FValue);
        }

        public override string GetId()
        {
            string Result = default(string);
            switch (FSRUKind)
            {
                case (TSruRowAttributeKind.sei1):
                    {
                        // These ids match the ones that TSruRowAttributeConstructor maps and
                        // SruRowAttributeUnit registers, so a saved attribute is rebuilt with the
                        // same flavour.
                        Result = "{7CDE5A68-D72C-436D-932E-6B98EAF4C06C}";
                        break;
                    }
                case (TSruRowAttributeKind.sei2):
                    {
                        Result = "{75A9EE8A-8FA7-4792-83F6-2F2EE0DA1E95}";
                        break;
                    }
                default:
                    {
                        FKindError("TSruRowAttribute.GetId");
                        break;
                    }
            }
            return Result;
        }

        public override string GetDescription()
        {
            string Result = default(string);
            switch (FSRUKind)
            {
                case (TSruRowAttributeKind.sei1):
                    {
                        Result = "Sru-kod 1";
                        break;
                    }
                case (TSruRowAttributeKind.sei2):
                    {
                        Result = "Sru-kod 2";
                        break;
                    }
                default:
                    {
                        FKindError("TSruRowAttribute.GetDescription");
                        break;
                    }
            }
            return Result;
        }

        public override TRowAttributeOptions GetOptions()
        {
            TRowAttributeOptions Result = TRowAttributeOptions.raoRow | TRowAttributeOptions.raoShowInColumns; // raoUsedOnRows | raoCanHaveNullValue: not among the declared options
            return Result;
        }

        public override TRowAttributeDataKind GetDataKind()
        {
            TRowAttributeDataKind Result = TRowAttributeDataKind.radkString; // radkIntegerValues: not among the declared kinds
            return Result;
        }

        public override string GetEqualString()
        {
            // Unlike GetValue, a value of 0 yields "0" here, not an empty string.
            return Borland.Vcl.Units.SysUtils.IntToStr(FValue);
        }

        public override object GetValue(string aLanguage, object aRow)
        {
            object Result;
            // Zero shows as a blank cell: FValue 0 gives "" and FValue 42 gives "42".
            if (FValue == 0) Result = "";
            else Result = Borland.Vcl.Units.SysUtils.IntToStr(FValue);
            return Result;
        }

        public override void SetValue(string aLanguage, object aRow, object Value)
        {
            // Text that is not an integer falls back to 0 through StrToIntDef. For example, "abc"
            // or an empty cell gives 0, which GetValue then shows as blank, while "17" gives 17.
            FValue = Borland.Vcl.Units.SysUtils.StrToIntDef(Convert.ToString(Value), 0);
        }

        public override IRowAttribute CreateCopy()
        {
            // Passes only the two kinds, so the new attribute starts with FValue 0.
            return new TSruRowAttribute(this.Kind, FSRUKind);
        }

        public override bool Equal(IRowAttribute CompareInfo)
        {
            // Matches another TSruRowAttribute with the same base FKind and FValue. FSRUKind is
            // not part of the test, and an attribute of a different class is never equal.
            return CompareInfo.GetInstance() is TSruRowAttribute && (CompareInfo.GetInstance() as TSruRowAttribute).FKind == FKind && (CompareInfo.GetInstance() as TSruRowAttribute).FValue == FValue;
        }
        [Browsable(false)]
        public TSruRowAttributeKind SRUKind
        {
            get
            {
                return this.FSRUKind;
            }
        }
        public override int GetColumnWidth()
        {
            // Fixed width, the same for both flavours.
            return 50;
        }

        public override string GetColumnCaption(string aLanguage)
        {
            string Result = default(string);
            switch (FSRUKind)
            {
                case (TSruRowAttributeKind.sei1):
                    {
                        // Short caption for the column header, distinct from the longer
                        // GetDescription text.
                        Result = "Sru 1";
                        break;
                    }
                case (TSruRowAttributeKind.sei2):
                    {
                        Result = "Sru 2";
                        break;
                    }
                default:
                    {
                        FKindError("TSruRowAttribute.GetColumnCaption");
                        break;
                    }
            }
            return Result;
        } /* /TSruRowAttribute::GetColumnCaption */
    } /* /TSruRowAttribute */
} /* /SruRowAttributeUnit */

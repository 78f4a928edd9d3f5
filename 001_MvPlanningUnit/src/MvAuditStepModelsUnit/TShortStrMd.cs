/*
 * Adds a short value to a string model and carries it through change tracking, copying and XML,
 * where it is stored as an optional "sv" child node.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Delphi;
using MvAuditStepModelsUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using RiskFrameUnit;
using AccountClaimConnectionUnit;
using MvUtilsUnit;

namespace MvAuditStepModelsUnit
{
    [TUnitName("MvAuditStepModelsUnit")]
    public partial class TShortStrMd
        : TStrMd
    {
        // Fields and Constants
        internal string FShortValue;

        // Methods and Functions
        internal void SetShortValue([In] string Value)
        {
            // Null and empty count as equal, so swapping one for the other does not set Changed.
            if ((FShortValue ?? "") != (Value ?? ""))
            {
                FShortValue = Value;
                // Marks the model as modified through the base class's Changed flag.
                base.Changed = true;
            }
        }

        // Constructors and Destructors
        public TShortStrMd(string Id, string DefaultValue, string ShortValue)
            : base(Id, DefaultValue)
        {
            this.FShortValue = ShortValue;
        }

        public TShortStrMd(string Id, [In] string Caption, string DefaultValue, string ShortValue)
            : base(Id, Caption, DefaultValue)
        {
            this.FShortValue = ShortValue;
        }

        // Methods and Functions
        public override TFldMd Duplicate()
        {
            // The copy takes the current Value as its default value and keeps the same short
            // value.
            return new TShortStrMd(base.Id, base.Caption, base.Value, this.FShortValue);
        }

        public override void SetXmlValue(IXMLNode ModelElement)
        {
            base.SetXmlValue(ModelElement);
            // A missing "sv" node sets the short value to empty, so reading XML always overwrites
            // any earlier short value.
            IXMLNode LNode = ModelElement.GetChildNodes().FindNode("sv");
            if (LNode != null)
            {
                FShortValue = LNode.GetText();
            }
            else
            {
                FShortValue = "";
            }
        }

        public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
        {
            IXMLNode Result = base.ToXmlElement(ParentElement, Param);
            // Skipping an empty short value means both null and "" read back as "" through
            // SetXmlValue.
            if (!string.IsNullOrEmpty(FShortValue))
            {
                MvModelUnit.TMd.AppendTextNode(Result, "sv", FShortValue);
            }

            return Result;
        }

        // Constructors and Destructors
        public TShortStrMd(string Id, string DefaultValue)
            : base(Id, DefaultValue)
        {
        }

        /// <summary>
        /// This constructor, like the others without a short value, leaves FShortValue null until
        /// it is set or read from XML.
        /// </summary>
        public TShortStrMd(string Id, [In] string Caption, bool Def)
            : base(Id, Caption, Def)
        {
        }

        [TIdentifier("CreateXml")]
        public TShortStrMd(IXMLNode ModelElement, string FileVersion, [In] [Optional] [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.wxpNone)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Param)
            : base(ModelElement, FileVersion, Param)
        {
        }

        public TShortStrMd([In] string Id)
            : base(Id)
        {
        }

        // Properties
        [Browsable(false)]
        public string ShortValue
        {
            get
            {
                return FShortValue;
            }

            set
            {
                SetShortValue(value);
            }
        }
        static TShortStrMd()
        {
            // Runs the unit class's static constructor before this type is first used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }
    }
}

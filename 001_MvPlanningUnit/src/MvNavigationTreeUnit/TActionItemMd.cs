using MvModelUnit;
using AuditStorageUnit;
using AuditFormMdUnit;
using PrintTreeUnit;
using BaseAppStorageUnit;
using Borland.Vcl;
using MvNavigationTreeUnit.Units;

namespace MvNavigationTreeUnit
{
    public partial class TActionItemMd : TItemMd
    {
        internal string FActionName;
        internal string FCategoryId;

        internal override bool HasData(TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result = false;
            // GetMvAddress on this class always returns an empty string, so unless a subclass
            // overrides it the model lookup is skipped and HasData reports false.
            string Address = GetMvAddress();
            if (Address != "")
            {
                // The cast assumes the storage unit is a TAuditStorageUnit; any other storage type
                // makes the "as" yield null and the member access throws.
                MvModelUnit.TMd AuditMd = (AppStorageUnit as TAuditStorageUnit).ModelManager.GetModelWithAddress(Address);
                // Only audit form models answer the data question; a model of any other type at
                // the address counts as having no data.
                if (AuditMd is TAuditFormMd && ((TAuditFormMd)AuditMd).GetHasData(AppStorageUnit))
                {
                    Result = true;
                }
            }
            return Result;
        }

        internal override bool HasErrors(TBaseAppStorageUnit AppStorageUnit)
        {
            return base.HasErrors(AppStorageUnit);
        }

        // procedure CreateXml(const ModelElement: Cyvevia.Fusion.CtTools.IXMLNode;
        //  const FileVersion: string; VersionOption: TVersionChecking = vchHigher); override;
        [Borland.Delphi.TIdentifier("CreateXml")]
        public TActionItemMd(IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa VersionOption = TMd.__n61fe8b8c67aa6043a72eb7fa.vchHigher) : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.vchHigher)
        {
            // A missing "action" or "category-id" child is read as whatever ChildTextValue returns
            // for an absent element, and the later write step relies on that for the category.
            FActionName = ChildTextValue(Borland.Delphi.Units.System.GetMetaFromObject(this) as TMd.MetaClass, ModelElement, "action");
            FCategoryId = ChildTextValue(Borland.Delphi.Units.System.GetMetaFromObject(this) as TMd.MetaClass, ModelElement, "category-id");
        }

        // function ToXmlElement(ParentElement: Cyvevia.Fusion.CtTools.IXMLNode;
        //  const Param: TWriteXmlParam = nil): Cyvevia.Fusion.CtTools.IXMLNode; override;
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, TWriteXmlParam Param = null) 
        {
            IXMLNode Result = base.ToXmlElement(ParentElement, Param);
            AppendTextNode(Borland.Delphi.Units.System.GetMetaFromObject(this) as TMd.MetaClass, Result, "action", FActionName);
            // The category element is written only when non-empty, so an empty id and an absent
            // element round-trip the same way.
            if (FCategoryId != "")
            {
                AppendTextNode(Borland.Delphi.Units.System.GetMetaFromObject(this) as TMd.MetaClass, Result, "category-id", FCategoryId);
            }
            return Result;
        }

        // function FactoryPrintNode(): TPrintNode; override;
        public override TPrintNode FactoryPrintNode()
        {
            // Action entries produce no print node, so printing the tree leaves them out.
            return null;
        }

        // procedure Execute(); override;
        public override void Execute()
        {
            // BLANK
        }

        // function Locked(): boolean; override;
        public override bool Locked()
        {
            // Action entries are never locked and never active, whatever their stage or data.
            return false;
        }

        // function IsActive(): boolean; override;
        public override bool IsActive()
        {
            return false;
        }


        // function GetMvAddress(): string; override;
        public override string GetMvAddress()
        {
            return "";
        }

        // property CategoryId: string read FCategoryId write FCategoryId;
        [System.ComponentModel.Browsable(false)]
        public string CategoryId
        {
            get { return FCategoryId; }
            set { FCategoryId = value; }
        }


        // class function GetTextFromCaption(const Caption: string): string;
        [Borland.Delphi.TMethod(4u)]
        public static string GetTextFromCaption(MetaTActionItemMd Self, [System.Runtime.InteropServices.In] string Caption)
        {
            // Strips every ampersand from a menu caption. For example, "&Save && Close" becomes
            // "Save  Close", so literal ampersands are lost too.
            return Borland.Vcl.Units.SysUtils.StringReplace(Caption, "&", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        }

        // constructor Create(const Caption: string; const Guid: string;
        //  IsMenu: boolean = false; IsDefault: boolean = false; Signable: boolean = true;
        //  IsManuallyChecked: TVisible = vsNotSet);
        public TActionItemMd([System.Runtime.InteropServices.In] string Caption, string Guid, bool IsMenu = false, bool IsDefault = false, bool Signable = true, TVisible IsManuallyChecked = TVisible.vsNotSet) : base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
        {
        }

        // constructor Create(const Caption: string; const ActiveStageStr: string; const Guid: string;
        //  IsMenu: boolean = false; IsDefault: boolean = false; Signable: boolean = true;
        //  IsManuallyChecked: TVisible = vsNotSet);
        public TActionItemMd([System.Runtime.InteropServices.In] string Caption, [System.Runtime.InteropServices.In] string ActiveStageStr, string Guid, bool IsMenu = false, bool IsDefault = false, bool Signable = true, TVisible IsManuallyChecked = TVisible.vsNotSet) : base(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked)
        {
        }

        // constructor Create(const Id: string);
        public TActionItemMd([System.Runtime.InteropServices.In] string Id) : base(Id)
        {
        }

        // constructor Create(const Id: string; const Caption: string);
        public TActionItemMd([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption) : base(Id, Caption)
        {
        }

        public TActionItemMd()
        {
        }

    }
}

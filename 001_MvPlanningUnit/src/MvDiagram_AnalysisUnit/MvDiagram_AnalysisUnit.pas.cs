/*
 * Extends the analysis model with a head variant whose page adds a conclusion text and three
 * boolean flags on top of what the base page registers. Both constructors only forward to the
 * base: one builds from a form item, the other from an XML element, a file version and options
 * that default to 0.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using AuditBasicUnit;
using AuditMvViewUnit;
using Borland.Delphi;
using Borland.Delphi.Forms;
using Borland.Delphi.Graphics;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvViewUnit;
using TopPanelFrameUnit;
using BaseAppStorageUnit;
using Array = System.Array;

namespace MvDiagram_AnalysisUnit
{
    public partial class TMvDiagram_AnalysisHead_Model : TMvDiagram_AnalysisModel
    {
        public TMvDiagram_AnalysisHead_Model(TMvFormItemMd ItemMd) : base(ItemMd)
        {
        }

        public TMvDiagram_AnalysisHead_Model(IXMLNode ModelElement, string FileVersion,
            TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0) : base(ModelElement, FileVersion, Options)
        {
        }

        public override void PageFactory(TMvFormItemMd ItemMd, string FormCaption)
        {
            // The base page is built first, so these four values are added after everything it
            // registers.
            base.PageFactory(ItemMd, FormCaption);
            AddModel(new TStrMd("conclusion-memo", ""), true);
            AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
            AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
            AddModel(new TBoolMd("add-to-modified-conclusion",false,true),true);
        }

    }
}

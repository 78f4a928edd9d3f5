/*
 * Collects captioned groups of risk objects and writes them as text into a memo, a rich-edit
 * control or a string list. Add creates each TFormRisks group and appends it to the list, which
 * Dispose frees. Each FillControl overload walks the groups in order, skips empty ones, and writes
 * the caption and then every risk. Inherent risks contribute their text plus conditional
 * special-risk, post-connection and account-claim parts, while control risks contribute their
 * notation. Account-claim text is turned from stored Ids into short names by building a
 * TAccountClaimConnections from the app storage unit.
 */
using System;
using System.Drawing;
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
using AccountClaimConnectionUnit;
using AuditBasicUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using MvAuditStepModelsUnit;
using MvUtilsUnit;
using AuditAppUnit;
using AccountUnit;
using RiskFrameUnit;
using AuditAppRes.Properties;
using AuditAppRes;

namespace RiskFrameUnit
{
    [TUnitName("RiskFrameUnit")]
    public partial class TFormRiskList
        : IFormRiskList,
          IDisposable
    {
        // Fields and Constants
        internal TObjectList FList;

        protected internal bool Disposed_ = false;

        // Constructors and Destructors
        public TFormRiskList()
        {
            // Created here so Add and the fill methods can be used right after construction.
            this.FList = new TObjectList();
        }

        // Methods and Functions
        internal TFormRisks get_FormRisks(int I)
        {
            return this.FList.get_Items(I) as TFormRisks;
        }

        internal int get_FormRiskCount()
        {
            return this.FList.Count;
        }

        internal string ConvertConnectedAccountClaim_MdTextToUiText(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string ModelText)
        {
            // Keeps only the short names of the checked entries, in post-type list order. Example:
            // stored "A1,C3" whose entries have short names "a" and "c" gives "a,c"; Ids not in
            // the post-type list are dropped.
            IAccountClaimConnections Connections = new AccountClaimConnectionUnit.TAccountClaimConnections(AppStorageUnit, ModelText);
            return Connections.MakeShortValueCommaList();
        }

        internal void FillControl(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TMemo Memo, [DefaultParameterValue(true)] bool Clear)
        {
            // With Clear false the output is appended after the memo's existing lines.
            if (Clear)
            {
                Memo.Clear();
            }

            for (int I = 0; I < this.get_FormRiskCount(); I++)
            {
                TFormRisks RiskForm = this.get_FormRisks(I);
                // Groups with no risks are skipped entirely, caption included.
                if (RiskForm.GetCount() > 0)
                {
                    // The separator depends on the group index, not on whether anything was
                    // written yet, so when the first group is empty the next written group still
                    // starts with two blank lines.
                    if (I != 0)
                    {
                        Memo.Lines.Add("");
                        Memo.Lines.Add("");
                    }

                    Memo.Lines.Add(RiskForm.Caption + ":");
                    for (int J = 0; J < RiskForm.GetCount(); J++)
                    {
                        // A blank line separates consecutive risks within a group.
                        if (J != 0)
                        {
                            Memo.Lines.Add("");
                        }

                        TRiskObj RiskObj = RiskForm.GetRisk(J);
                        if (RiskObj is TInherentRiskObj)
                        {
                            TInherentRiskObj InherentRiskObj = RiskObj as TInherentRiskObj;
                            Memo.Lines.Add(InherentRiskObj.Notation);
                            // A special risk writes the "[SR]" marker. The rich-text and list
                            // outputs write "[SR]" here, so changing it changes only the memo text.
                            if (InherentRiskObj.SpecialRisk)
                            {
                                Memo.Lines.Add("[SR]");
                            }

                            // Post connections are written as they are, without the brackets the
                            // other overloads add.
                            Memo.Lines.Add(InherentRiskObj.PostConnections);
                        }
                        else if (RiskObj is TControlRiskObj)
                        {
                            Memo.Lines.Add(RiskObj.Notation);
                            // Each control risk is followed by an empty line.
                            Memo.Lines.Add("");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The interface members forward to the internal overloads.
        /// </summary>
        void IFormRiskList.FillControl(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TMemo Memo, bool Clear)
        {
            this.FillControl(AppStorageUnit, Memo, Clear);
        }

        internal void FillControl(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TRichEdit RichEdit, int FontSize, bool WriteSpecialRisk, bool WritePostConnections, bool Clear, bool OnlyCaptionAndText, bool WriteAccountClaim)
        {
            if (Clear)
            {
                RichEdit.Clear();
            }

            // Converts points to pixels for the screen resolution, and the negative Height sizes
            // the font by character height. Example: FontSize 10 at 96 pixels per inch gives
            // 10/72*96 ≈ 13.33, rounded to 13, so Height is -13.
            RichEdit.Font.Height = -((int)System.Math.Round(FontSize / 72d * Borland.Vcl.Units.Forms.Screen.PixelsPerInch));
            for (int I = 0; I < this.get_FormRiskCount(); I++)
            {
                TFormRisks RiskForm = this.get_FormRisks(I);
                if (RiskForm.GetCount() > 0)
                {
                    if (I != 0)
                    {
                        RichEdit.Lines.Add("");
                        RichEdit.Lines.Add("");
                    }

                    // The caption is inserted in bold.
                    RichEdit.SelAttributes.Style = Borland.Vcl.TFontStyles.fsBold;
                    RichEdit.SelText = RiskForm.Caption;
                    for (int J = 0; J < RiskForm.GetCount(); J++)
                    {
                        TRiskObj RiskObj = RiskForm.GetRisk(J);
                        if (J != 0)
                        {
                            RichEdit.Lines.Add("");
                        }

                        if (RiskObj is TInherentRiskObj)
                        {
                            TInherentRiskObj InherentRiskObj = RiskObj as TInherentRiskObj;
                            // Reset here because the selection attributes still carry the
                            // caption's bold style.
                            RichEdit.SelAttributes.Style = default(Borland.Vcl.TFontStyles);
                            RichEdit.Lines.Add("");
                            // OnlyCaptionAndText writes the risk note instead of the notation.
                            if (OnlyCaptionAndText)
                            {
                                RichEdit.SelText = InherentRiskObj.RiskNote;
                            }
                            else
                            {
                                RichEdit.SelText = InherentRiskObj.Notation;
                            }

                            // This part and the next two are inserted right after the risk text;
                            // the post connections and account claims each get their own brackets.
                            if (InherentRiskObj.SpecialRisk && WriteSpecialRisk)
                            {
                                RichEdit.SelText = "[SR]";
                            }

                            if (WritePostConnections)
                            {
                                RichEdit.SelText = "[" + InherentRiskObj.PostConnections + "]";
                            }

                            if (WriteAccountClaim)
                            {
                                // Each call builds a new connection list, so the post-type lookup
                                // runs once per inherent risk.
                                RichEdit.SelText = "[" + this.ConvertConnectedAccountClaim_MdTextToUiText(AppStorageUnit, InherentRiskObj.AccountClaimConnections) + "]";
                            }
                        }
                        else if (RiskObj is TControlRiskObj)
                        {
                            // Control risks go through AddStringInRichEdit with the given size and
                            // no style, instead of the direct SelText writes used above.
                            AuditBasicUnit.TAuditBasic.AddStringInRichEdit(RichEdit, FontSize, default(Borland.Vcl.TFontStyles), RiskObj.Notation);
                        }
                    }
                }
            }
        }

        void IFormRiskList.FillControl(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TRichEdit RichEdit, int FontSize, bool WriteSpecialRisk, bool WritePostConnections, bool Clear, bool OnlyCaptionAndText, bool WriteAccountClaim)
        {
            this.FillControl(AppStorageUnit, RichEdit, FontSize, WriteSpecialRisk, WritePostConnections, Clear, OnlyCaptionAndText, WriteAccountClaim);
        }

        internal void FillControl(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TStringList StringList, bool WriteSpecialRisk, bool WritePostConnections, bool Clear, bool OnlyCaptionAndText, bool WriteAccountClaim)
        {
            // A null list produces no output.
            if (StringList != null)
            {
                if (Clear)
                {
                    StringList.Clear();
                }

                for (int I = 0; I < this.get_FormRiskCount(); I++)
                {
                    TFormRisks RiskForm = this.get_FormRisks(I);
                    if (RiskForm.GetCount() > 0)
                    {
                        // Captions get a "** " prefix, and this output has no blank lines between
                        // groups or risks.
                        StringList.Add("** " + RiskForm.Caption);
                        for (int J = 0; J < RiskForm.GetCount(); J++)
                        {
                            TRiskObj RiskObj = RiskForm.GetRisk(J);
                            if (RiskObj is TInherentRiskObj)
                            {
                                TInherentRiskObj InherentRiskObj = RiskObj as TInherentRiskObj;
                                if (OnlyCaptionAndText)
                                {
                                    StringList.Add(InherentRiskObj.RiskNote);
                                }
                                else
                                {
                                    StringList.Add(InherentRiskObj.Notation);
                                }

                                // Each optional part becomes its own line, unlike the rich-edit
                                // output, where the parts follow the risk text.
                                if (InherentRiskObj.SpecialRisk && WriteSpecialRisk)
                                {
                                    StringList.Add("[SR]");
                                }

                                if (WritePostConnections)
                                {
                                    StringList.Add("[" + InherentRiskObj.PostConnections + "]");
                                }

                                if (WriteAccountClaim)
                                {
                                    StringList.Add("[" + this.ConvertConnectedAccountClaim_MdTextToUiText(AppStorageUnit, InherentRiskObj.AccountClaimConnections) + "]");
                                }
                            }
                            else if (RiskObj is TControlRiskObj)
                            {
                                StringList.Add(RiskObj.Notation);
                            }
                        }
                    }
                }
            }
        }

        void IFormRiskList.FillControl(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, Borland.Vcl.TStringList StringList, bool WriteSpecialRisk, bool WritePostConnections, bool Clear, bool OnlyCaptionAndText, bool WriteAccountClaim)
        {
            this.FillControl(AppStorageUnit, StringList, WriteSpecialRisk, WritePostConnections, Clear, OnlyCaptionAndText, WriteAccountClaim);
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Disposed_ guards against a second free; a TObjectList by default also frees the
                // TFormRisks groups it holds.
                FList.Free();
                Disposed_ = true;
            }
        }

        public TFormRisks Add([In] string FormCaption)
        {
            // The new group is returned so the caller can fill it with risks.
            TFormRisks RowObj = new TFormRisks(FormCaption);
            this.FList.Add(RowObj);
            return RowObj;
        }

        static TFormRiskList()
        {
            // Runs the unit class's static constructor before this type is first used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
        }
    }
}

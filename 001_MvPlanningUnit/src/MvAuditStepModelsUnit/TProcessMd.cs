/*
 * Models an audit process that owns two child lists: a "control-list" of TCtrlMd items and a
 * "wcgw-list" of TWcgwMd items. It also holds a post-type reference string that is read from and
 * written to the "pt-ref" XML element. The index and count accessors look up the child list by
 * name on every call and fall back to null or zero when it is absent, so every loop here runs zero
 * times on a process without that list. Each TWcgwMd holds control ids in CtrlRefs, and
 * FindCtrlRef maps such an id to the control with the same Id. HasWcgwControlsInCompany uses
 * FindCtrlRef to test whether a referenced control is on, and DeleteControl strips an id from
 * every CtrlRefs list before deleting the matching controls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CustMsgUnit;
using MvModelUnit;
using MvUtilsUnit;
using ReTypes;
using BasicXmlUnit;
using AuditAppStorageUnit;
using AccountUnit;
using CustomVisualRows;
using PostConnectionUnit;
using CompDataUnit;

namespace MvAuditStepModelsUnit
{
    [TUnitNameAttribute("MvAuditStepModelsUnit")]
    public partial class TProcessMd : MvModelUnit.TMd
    {
        /// <summary>
        /// Post-type reference set by the plain constructor or read from the "pt-ref" element.
        /// ToXmlElement writes it back under the same name, and GetAccountClaimList resolves it.
        /// </summary>
        internal string FPostTypeRef;

        internal TCtrlMd GetCtrl(int I)
        {
            MvModelUnit.TMd aModel = default(MvModelUnit.TMd);
            TCtrlMd result = default(TCtrlMd);
            result = null;
            aModel = this.GetCtrlListMd();
            if (aModel != null)
            {
                result = ((TCtrlMd)aModel.GetModel(I));
            }

            return result;
        }

        /// <summary>
        /// Zero when there is no "control-list" child, which makes the CtrlCount-based loops in
        /// FindCtrlRef and DeleteControl skip entirely.
        /// </summary>
        internal int GetCtrlCount()
        {
            MvModelUnit.TMd aModel = default(MvModelUnit.TMd);
            int result = default(int);
            result = 0;
            aModel = this.GetCtrlListMd();
            if (aModel != null)
            {
                result = aModel.ModelCount();
            }

            return result;
        }

        /// <summary>
        /// Same pattern for the "wcgw-list" child: zero when that child is missing.
        /// </summary>
        internal int GetWcgwCount()
        {
            MvModelUnit.TMd aModel = default(MvModelUnit.TMd);
            int result = default(int);
            result = 0;
            aModel = this.GetWcgwListMd();
            if (aModel != null)
            {
                result = aModel.ModelCount();
            }

            return result;
        }

        internal TWcgwMd GetWcgws(int I)
        {
            MvModelUnit.TMd aModel = default(MvModelUnit.TMd);
            TWcgwMd result = default(TWcgwMd);
            result = null;
            aModel = this.GetWcgwListMd();
            if (aModel != null)
            {
                result = ((TWcgwMd)aModel.GetModel(I));
            }

            return result;
        }

        /// <summary>
        /// Builds a new process in code; the post-type reference is stored exactly as given, with
        /// no lookup or check.
        /// </summary>
        public TProcessMd(string Id, string Caption, string PostTypeRef) :
            base(Id, Caption)
        {
            this.FPostTypeRef = PostTypeRef;
        }

        /// <summary>
        /// Creates an instance of the TProcessMd class from 
        /// an Xml element node using a specified version.
        /// </summary>
        [TIdentifierAttribute("CreateXml")]
        public TProcessMd(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.AddAsNew)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) :
            base(ModelElement, FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.AddAsNew)
        {
            // Reads the post-type reference back from the "pt-ref" child that ToXmlElement writes,
            // so the value survives a save and reload.
            this.FPostTypeRef = BasicXmlUnit.TXml.GetTextElement(ModelElement, "pt-ref");
        }

        public override Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
        {
            Borland.Vcl.IXMLNode result = default(Borland.Vcl.IXMLNode);
            // The base class writes the common model data first; "pt-ref" is then appended as a
            // text child of the element the base returns.
            result = base.ToXmlElement(ParentElement, Param);
            MvModelUnit.TMd.AppendTextNode((Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TProcessMd.jg), result, "pt-ref", this.FPostTypeRef);
            return result;
        }

        public TPostTypeMd GetAccountClaimList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            // Resolves the stored reference through TAuditStepHandler.FindPostTypeModelFromRef;
            // the result is the single TPostTypeMd matched by that reference.
            return TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, this.FPostTypeRef, 1);
        }

        /// <summary>
        /// True if any control referenced by Wcgw is switched on. Stops at the first match. A
        /// reference with no matching control makes FindCtrlRef return null and is skipped.
        /// </summary>
        public bool HasWcgwControlsInCompany(TWcgwMd Wcgw)
        {
            bool result = default(bool);
            int i = default(int);
            result = false;
            int rangeCheckLower1 = 0;
            // An empty CtrlRefs gives an upper bound of -1, so the loop is skipped and the result
            // stays false.
            int rangeCheckUpper1 = Wcgw.CtrlRefs.Count - 1;
            i = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    // The ?. chain yields a null bool for a missing control, and null == true is
                    // false in C#. The search therefore ends only on a found control whose IsOn is
                    // true.
                    if (this.FindCtrlRef(Wcgw.CtrlRefs.get_Strings(i))?.IsOn == true)
                    {
                        result = true;
                        break;
                    }

                    i = i + 1;
                    if (i > stop2)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Callers treat a null result as a process with no wcgw list.
        /// </summary>
        public MvModelUnit.TMd GetWcgwListMd()
        {
            return base.FindModel("wcgw-list", false);
        }

        public MvModelUnit.TMd GetCtrlListMd()
        {
            return base.FindModel("control-list", false);
        }

        /// <summary>
        /// Removes every occurrence of the id Guid, first from each wcgw's CtrlRefs and then from
        /// the control list. Matching uses case-sensitive ordinal string equality.
        /// </summary>
        public void DeleteControl([In] string Guid)
        {
            int I = default(int);
            int j = default(int);
            TWcgwMd wcgwMd = default(TWcgwMd);
            int rangeCheckLower1 = 0;
            int rangeCheckUpper1 = WcgwCount - 1;
            I = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    wcgwMd = this.get_Wcgws(I);
                    // References are scanned from the last index down, so Delete(j) only shifts
                    // entries already visited. For CtrlRefs [A, G, G] and Guid G: j=2 deletes to
                    // [A, G], j=1 deletes to [A], and j=0 keeps A.
                    int rangeCheckLower2 = wcgwMd.CtrlRefs.Count - 1;
                    j = rangeCheckLower2;
                    if (rangeCheckLower2 >= 0)
                    {
                        while (true)
                        {
                            if (string.Equals(wcgwMd.CtrlRefs.get_Strings(j), Guid))
                            {
                                wcgwMd.CtrlRefs.Delete(j);
                            }

                            j = j - 1;
                            if (j == -1)
                            {
                                break;
                            }
                        }
                    }

                    I = I + 1;
                    if (I > stop2)
                    {
                        break;
                    }
                }
            }

            // Controls are also walked from the end, so several controls sharing the id are all
            // deleted. No control skips a check by sliding into a freed index.
            int rangeCheckLower3 = CtrlCount - 1;
            I = rangeCheckLower3;
            if (rangeCheckLower3 >= 0)
            {
                while (true)
                {
                    if (string.Equals(this[I].Id, Guid))
                    {
                        this.GetCtrlListMd().DeleteModel(I, true);
                    }

                    I = I - 1;
                    if (I == -1)
                    {
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Linear scan of the control list that returns the first control whose Id equals Ref
        /// exactly. Returns null when nothing matches or the list is missing.
        /// </summary>
        public TCtrlMd FindCtrlRef([In] string Ref)
        {
            int i = default(int);
            TCtrlMd result = default(TCtrlMd);
            result = null;
            int rangeCheckLower1 = 0;
            int rangeCheckUpper1 = CtrlCount - 1;
            i = rangeCheckLower1;
            int stop2 = rangeCheckUpper1;
            if (stop2 >= rangeCheckLower1)
            {
                while (true)
                {
                    if (string.Equals(this[i].Id, Ref))
                    {
                        result = this[i];
                        break;
                    }

                    i = i + 1;
                    if (i > stop2)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        [Browsable(false)]
        public string PostTypeRef
        {
            get
            {
                return this.FPostTypeRef;
            }

        }

        /// <summary>
        /// IndexerName makes this indexer appear as "Ctrls" to other .NET languages; it returns
        /// null when the control list is missing.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Ctrls")]
        [Browsable(false)]
        public TCtrlMd this[int I]
        {
            get
            {
                return this.GetCtrl(I);
            }

        }

        /// <summary>
        /// Index-based access to the wcgw items that forwards to GetWcgws; returns null when the
        /// list is missing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public TWcgwMd get_Wcgws(int I)
        {
            return this.GetWcgws(I);
        }

        [Browsable(false)]
        public int CtrlCount
        {
            get
            {
                return this.GetCtrlCount();
            }

        }

        [Browsable(false)]
        public int WcgwCount
        {
            get
            {
                return this.GetWcgwCount();
            }

        }

        #region Class constructor, destructor and routines

        /// <remarks>
        /// Ensures that the class constructor of the unit runs first.
        /// </remarks>
        static TProcessMd()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }

        #endregion
    }
}

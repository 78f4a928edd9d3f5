/*
 * Reads and writes query-related attributes on Delf form addresses and spawns the child forms of a
 * "case parent" form. Every getter or setter extends the given form address with one named
 * attribute and reads or writes it through TDelfAttributes. CreateQChildren parses the parent's
 * encoded child list, creates each child form, links it back to the parent, and stores the list
 * again with the new instance numbers. TDelfInterfaceListner is a lazily created single observer
 * of interface instance 0. When it is notified that a query form changed, it calls CreateQChildren
 * and then raises its one OnDelfQueryCreateForm handler; both steps are skipped while the
 * interface is reading data.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfAddressUnit;
using DelfAttributesUnit;
using DelfModelManagerUnit;
using DelfInterfaceUnit;
using DelfTypesUnit;
using DelfFormsUnit;
using DelfEncodedUnit;
using PelviZo;

namespace IxroRex
{
    using System.Runtime.CompilerServices;
    using IxroRex.Units;

    [TUnitName("IxroRex")]
    public class TDelfQueryGuide
    {
        #region Public Methods.
        /// <summary>
        /// Parses one child entry of the form ("Name",N) using Delphi's 1-based Pos, Copy and
        /// Delete. For ("Child",3): everything up to the first quote is deleted, leaving Child",3);
        /// the text before the next quote gives Child; everything up to the comma is deleted,
        /// leaving 3); the text before ")" is trimmed and converted to 3. StrToInt throws if that
        /// text is not a whole number.
        /// </summary>
        internal static void ParseCaseChildString([In] String CaseChildString, ref String ChildFormName, ref Int32 Instance)
        {
            Borland.Delphi.Units.System.Delete(ref CaseChildString, 1, Borland.Delphi.Units.System.Pos("\"", CaseChildString));
            ChildFormName = Borland.Delphi.Units.System.Copy(CaseChildString, 1, (Borland.Delphi.Units.System.Pos("\"", CaseChildString)) - (1));
            Borland.Delphi.Units.System.Delete(ref CaseChildString, 1, Borland.Delphi.Units.System.Pos(",", CaseChildString));
            Instance = SysUtils.StrToInt(SysUtils.Trim(Borland.Delphi.Units.System.Copy(CaseChildString, 1, (Borland.Delphi.Units.System.Pos(")", CaseChildString)) - (1))));
        }

        /// <summary>
        /// Any exception from building the address or reading the attribute gives false, so a form
        /// without the attribute is treated as a non-query form.
        /// </summary>
        public static Boolean IsQueryForm([In] IDelfAddress FormAddress)
        {
            Boolean aj;

            try
            {
                IDelfAddress TmpAddr;


                TmpAddr = FormAddress.NewExtendWithAttribute("QIsQueryDocument", true);
                aj = TDelfAttributes.GetBoolAttribute(TmpAddr);
            }
            catch (Exception)
            {
                aj = false;
            }

            return aj;
        }

        /// <summary>
        /// Unlike IsQueryForm, this method does not catch exceptions, so a failing attribute read
        /// propagates to the caller.
        /// </summary>
        public static Boolean IsCaseParent([In] IDelfAddress FormAddress)
        {
            Boolean aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QIsCaseParent", true);
            aj = TDelfAttributes.GetBoolAttribute(TmpAddr);

            return aj;
        }

        public static Boolean IsCaseChild([In] IDelfAddress FormAddress)
        {
            Boolean aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QIsCaseChild", true);
            aj = TDelfAttributes.GetBoolAttribute(TmpAddr);

            return aj;
        }

        /// <summary>
        /// Does nothing unless the form is marked as a case parent.
        /// </summary>
        public static void CreateQChildren([In] IDelfAddress FormAddress)
        {
            Int32 I;
            TStringList ChildList;
            IDelfAddress AttributesAddress;
            String Attributes, ChildFormName = default;
            IDelfAddress NewAddr = default, TmpAddr;
            Int32 Instance = default;

            if (IsCaseParent(FormAddress))
            {
                String ParentFormId;


                // The parent's form id and instance are written onto each child, so GetCaseParent
                // and GetCaseParentInstance can find the parent later.
                ParentFormId = TDelfForms.GetFormIdFromPath(FormAddress.BinPath.ToStringPath());
                AttributesAddress = FormAddress.NewExtendWithAttribute("QCaseChildList", true);
                Attributes = TDelfAttributes.GetEncodedAttribute(AttributesAddress);
                ChildList = new TStringList();


                try
                {
                    TEncodedParser.ParseAsStringList(ChildList, Attributes, false, false);

                    for (I = 0; I <= (ChildList.Count) - (1); I += 1)
                    {
                        // The instance parsed from the entry is not used to create the form; the
                        // next free instance is used instead.
                        ParseCaseChildString(ChildList.get_Strings(I), ref ChildFormName, ref Instance);

                        // When creation fails, the entry keeps its original text and the child
                        // gets no link attributes.
                        if (TDelfForms.CreateForm("", FormAddress.Root, ChildFormName, TDelfForms.NextFreeInstance("", FormAddress.Root, ChildFormName), ref NewAddr))
                        {
                            // Rewrites the entry with the real instance, so ("Child",0) becomes
                            // ("Child",2) if the new form received instance 2.
                            ChildList.set_Strings(I, "(\"" + ChildFormName + "\"," + SysUtils.IntToStr(NewAddr.Instance) + ")");

                            TmpAddr = NewAddr.NewExtendWithAttribute("QIsCaseChild", true);
                            TDelfAttributes.SetBoolAttribute(TmpAddr, true);

                            TmpAddr = NewAddr.NewExtendWithAttribute("QCaseParent", true);
                            TDelfAttributes.SetStringAttribute(TmpAddr, ParentFormId);

                            TmpAddr = NewAddr.NewExtendWithAttribute("QCaseParentInstance", true);
                            TDelfAttributes.SetIntAttribute(TmpAddr, FormAddress.Instance);
                        }
                    }

                    // Joins the entries back with commas inside brackets, so an empty list is
                    // stored as [].
                    Attributes = "";

                    for (I = 0; I <= (ChildList.Count) - (1); I += 1)
                    {
                        if (I != 0)
                        {
                            Attributes = ((Attributes) + ",");
                        }

                        Attributes = ((Attributes) + (ChildList.get_Strings(I)));
                    }

                    TDelfAttributes.SetEncodedAttribute(AttributesAddress, ("[" + Attributes + "]"));
                }
                finally
                {
                    // Runs even when parsing or form creation throws, so the string list is always
                    // freed.
                    ChildList.Free();
                }
            }
        }

        /// <summary>
        /// Returns the parent form id that CreateQChildren stored on this child form.
        /// </summary>
        public static String GetCaseParent([In] IDelfAddress FormAddress)
        {
            String aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QCaseParent", true);
            aj = TDelfAttributes.GetStringAttribute(TmpAddr);

            return aj;
        }

        public static Int32 GetCaseParentInstance([In] IDelfAddress FormAddress)
        {
            Int32 aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QCaseParentInstance", true);
            aj = TDelfAttributes.GetIntAttribute(TmpAddr);

            return aj;
        }

        public static String GetWpTemplateName([In] IDelfAddress FormAddress)
        {
            String aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QDocumentName", true);
            aj = TDelfAttributes.GetStringAttribute(TmpAddr);

            return aj;
        }

        public static Int32 GetWpId([In] IDelfAddress FormAddress)
        {
            Int32 aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QDocumentID", true);
            aj = TDelfAttributes.GetIntAttribute(TmpAddr);

            return aj;
        }

        public static void SetWpId([In] IDelfAddress FormAddress, [In] Int32 WpId)
        {
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QDocumentID", true);
            TDelfAttributes.SetIntAttribute(TmpAddr, WpId);
        }

        public static String GetVlmTemplateName([In] IDelfAddress FormAddress)
        {
            String aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QVLMName", true);
            aj = TDelfAttributes.GetStringAttribute(TmpAddr);

            return aj;
        }

        public static Int32 GetVlmId([In] IDelfAddress FormAddress)
        {
            Int32 aj;
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QVLMID", true);
            aj = TDelfAttributes.GetIntAttribute(TmpAddr);

            return aj;
        }

        public static void SetVlmId([In] IDelfAddress FormAddress, [In] Int32 VlmId)
        {
            IDelfAddress TmpAddr;


            TmpAddr = FormAddress.NewExtendWithAttribute("QVLMID", true);
            TDelfAttributes.SetIntAttribute(TmpAddr, VlmId);
        }

        /// <summary>
        /// Gets the storage unit's Delf model manager through InsertModelManager and returns that
        /// manager's RootId.
        /// </summary>
        public static Int32 GetRootId([In] TMEPStorageUnit StorageUnit)
        {
            Int32 aj;
            TDelfModelManager DelfModelManager;


            DelfModelManager = (TDelfModelManager)StorageUnit.InsertModelManager(typeof(TDelfModelManager));
            aj = DelfModelManager.RootId;

            return aj;
        }

        /// <summary>
        /// Only registers the singleton listener; calling it more than once keeps the first
        /// instance.
        /// </summary>
        public static void InitDelfQueryGuide()
        {
            TDelfInterfaceListner.InitInstance();
        }

        #endregion
    }

    [TUnitName("IxroRex")]
    public class TDelfInterfaceListner : INotifyApp, IDisposable
    {
        #region Static Fields.

        /// <summary>
        /// Holds the single listener created by InitInstance.
        /// </summary>
        internal static TDelfInterfaceListner FInstance;

        #endregion

        #region Constructors.
        /// <summary>
        /// Registers the new object with interface instance 0, so that instance's notifications
        /// reach NotifyApp.
        /// </summary>
        public TDelfInterfaceListner()
        {
            TDelfInterface.GetInstance(0).NotifyAppObserverList.Add(this);
        }

        #endregion

        #region Regular Methods.
        /// <summary>
        /// Only sets Disposed_; the object stays in the observer list.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        public void NotifyApp([In] TNotifyAppCommand Command, [In] TBinMsgArgObj BinMsgArgObj)
        {
            // Reacts to this one command value and ignores every other command.
            if (Command == (TNotifyAppCommand)8 /* DelfQChangeForm (a query form created): 007's command map has none */)
            {
                IDelfAddress FormAddress;

                FormAddress = TDelfAddressFactory.New(BinMsgArgObj.BinPath, true);

                // The disReadDataState bit is tested in both conditions, so no children are
                // created and no handler runs while data is being read.
                if (TDelfQueryGuide.IsCaseParent(FormAddress) && (((Int32)TDelfInterface.GetInstance(0).DelfStates & (Int32)TDelfInterfaceStateSet.disReadDataState) == 0))
                {
                    // Children are created before the handler runs, so the handler already sees
                    // them.
                    TDelfQueryGuide.CreateQChildren(FormAddress);
                }

                if ((FOnDelfQueryCreateForm != null) && (((Int32)TDelfInterface.GetInstance(0).DelfStates & (Int32)TDelfInterfaceStateSet.disReadDataState) == 0))
                {
                    get_OnDelfQueryCreateForm().Invoke(this, FormAddress);
                }
            }
        }
        #endregion

        #region Other Methods.
        /// <summary>
        /// Lazy creation with no locking.
        /// </summary>
        public static TDelfInterfaceListner InitInstance()
        {
            TDelfInterfaceListner aj;

            if (FInstance == null)
            {
                FInstance = new TDelfInterfaceListner();
            }

            aj = FInstance;
            return aj;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnDelfQueryCreateForm get_OnDelfQueryCreateForm()
        {
            return FOnDelfQueryCreateForm;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDelfQueryCreateForm([In] TOnDelfQueryCreateForm Value)
        {
            FOnDelfQueryCreateForm = Value;
        }

        #endregion

        #region Properties.
        [Browsable(false)]
        public event TOnDelfQueryCreateForm OnDelfQueryCreateForm
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDelfQueryCreateForm(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnDelfQueryCreateForm == value)
                {
                    set_OnDelfQueryCreateForm(null);
                }
            }
        }

        #endregion

        #region Internal Fields.
        /// <summary>
        /// Backing store for the single OnDelfQueryCreateForm handler.
        /// </summary>
        internal TOnDelfQueryCreateForm FOnDelfQueryCreateForm;
        #endregion

        #region Protected Fields.
        protected internal Boolean Disposed_;
        #endregion
    }
}

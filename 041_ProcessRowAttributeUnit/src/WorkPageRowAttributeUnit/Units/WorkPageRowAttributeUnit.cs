namespace WorkPageRowAttributeUnit.Units {
    
    /// <summary>
    /// Holds the work page row attribute's registration with the shared row attribute factory, made
    /// when the type is first initialized and undone when the finalize handler runs.
    /// </summary>
    public sealed class WorkPageRowAttributeUnit {
        
        /// <summary>
        /// Fixed identifier under which the work page row attribute is registered; Initialization
        /// and Finalization must use the same value for unregistering to match.
        /// </summary>
        public const string WorkPageRowAttributeId = "{2E18B8B9-020A-41D6-9B21-E5068E55B934}";
        
        /// <summary>
        /// Set to null here and nowhere else in this unit; registration goes through
        /// WorkPageRowAttributeConstructor, not this field.
        /// </summary>
        internal static TWorkPageRowAttributeConstructor WorkPageRowAttributeConstructorInstance;
        
        internal static RowAttributeFactoryUnit.IRowAttributeConstructor WorkPageRowAttributeConstructor;
        
        /// <summary>
        /// Runs the class constructors of every dependency before registering, so the factory and
        /// row types exist when Initialization is called.
        /// </summary>
        static WorkPageRowAttributeUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit).TypeHandle);
            // Cleared before any dependency is initialized, so it holds null until other code
            // assigns it.
            WorkPageRowAttributeConstructorInstance = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditWorkPagesFormUnit.Units.EditWorkPagesFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkpageRowAttributeStrings.Units.WorkpageRowAttributeStrings).TypeHandle);
            // The process attribute unit is initialized here too, so both row attribute kinds are
            // registered once this unit is ready.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProcessRowAttributeUnit.Units.ProcessRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
            // The finalize handler is hooked up before registration, so unregistering is already
            // arranged even if Initialization throws.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        
        /// <summary>
        /// Unregisters first and then clears the constructor, so the factory drops its entry before
        /// the field is released.
        /// </summary>
        public static void Finalization() {
            RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute(WorkPageRowAttributeId);
            WorkPageRowAttributeConstructor = null;
        }
        
        /// <summary>
        /// Builds a fresh constructor on every call and registers it under the fixed identifier, so
        /// a second call registers the same identifier a second time.
        /// </summary>
        public static void Initialization() {
            WorkPageRowAttributeConstructor = new TWorkPageRowAttributeConstructor();
            RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute(WorkPageRowAttributeId, WorkPageRowAttributeConstructor);
        }
    }
}
#if ROW_UNIT_REPEAT // repeats of the classes in the units' own files (EditWorkPagesFormUnit ... ProcessRowAttributeUnit)
namespace EditWorkPagesFormUnit {
    
    [Borland.Delphi.TUnitNameAttribute("EditWorkPagesFormUnit")]
    public partial class TWorkPage : System.IDisposable {
        /// <summary>
        /// Class-reference record for TWorkPage, letting the runtime create instances through a
        /// virtual constructor.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TWorkPageMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public TWorkPageMeta() {
                FInstanceTypeHandle = typeof(TWorkPage).TypeHandle;
            }
            
            static TWorkPageMeta() {
                // The singleton is stored before the TWorkPage class constructor runs, so it
                // already exists during that class's initialization.
                v = new TWorkPage.TWorkPageMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWorkPage).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TWorkPage();
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("EditWorkPagesFormUnit")]
    public partial class TEditWorkPagesForm : Borland.Vcl.TForm, MvModelUnit.IObserver {
        /// <summary>
        /// Class-reference record for the work page edit form; FClassParent links it to the TForm
        /// record so inherited virtual constructors resolve.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TEditWorkPagesFormMeta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public TEditWorkPagesFormMeta() {
                FInstanceTypeHandle = typeof(TEditWorkPagesForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static TEditWorkPagesFormMeta() {
                w = new TEditWorkPagesForm.TEditWorkPagesFormMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEditWorkPagesForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object instance = new TEditWorkPagesForm(AOwner);
                return instance;
            }
            
            /// <summary>
            /// Passes Dummy and aOption on unchanged; Dummy defaults to 0 and aOption to the
            /// default value of its type.
            /// </summary>
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 aOption) {
                object instance = new TEditWorkPagesForm(AOwner, Dummy, aOption);
                return instance;
            }
        }
    }
}
namespace EditProcessFormUnit {
    
    [Borland.Delphi.TUnitNameAttribute("EditProcessFormUnit")]
    public partial class TProcess : System.IDisposable {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TProcessMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public TProcessMeta() {
                FInstanceTypeHandle = typeof(TProcess).TypeHandle;
            }
            
            static TProcessMeta() {
                x = new TProcess.TProcessMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcess).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TProcess();
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("EditProcessFormUnit")]
    public partial class TProcessList : Borland.Vcl.TObjectList {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TProcessListMeta : Borland.Vcl.TObjectList.__nbc038c68219c841419d8eb42 {
            
            public TProcessListMeta() {
                FInstanceTypeHandle = typeof(TProcessList).TypeHandle;
                FClassParent = Borland.Vcl.TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
            }
            
            static TProcessListMeta() {
                y = new TProcessList.TProcessListMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcessList).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TProcessList();
                return instance;
            }
            
            /// <summary>
            /// AOwnsObjects is passed to the list constructor; per TObjectList, it decides whether
            /// removed items are freed along with the list.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(bool AOwnsObjects) {
                object instance = new TProcessList(AOwnsObjects);
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("EditProcessFormUnit")]
    public partial class TEditProcessesForm : Borland.Vcl.TForm, MvModelUnit.IObserver {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TEditProcessesFormMeta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public TEditProcessesFormMeta() {
                FInstanceTypeHandle = typeof(TEditProcessesForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static TEditProcessesFormMeta() {
                z = new TEditProcessesForm.TEditProcessesFormMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEditProcessesForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object instance = new TEditProcessesForm(AOwner);
                return instance;
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 aOption) {
                object instance = new TEditProcessesForm(AOwner, Dummy, aOption);
                return instance;
            }
        }
    }
}
namespace SelectProcessesFormUnit {
    
    [Borland.Delphi.TUnitNameAttribute("SelectProcessesFormUnit")]
    public partial class TSelectProcessesForm : Borland.Vcl.TForm {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TSelectProcessesFormMeta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            
            public TSelectProcessesFormMeta() {
                FInstanceTypeHandle = typeof(TSelectProcessesForm).TypeHandle;
                FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }
            
            static TSelectProcessesFormMeta() {
                aa = new TSelectProcessesForm.TSelectProcessesFormMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSelectProcessesForm).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                object instance = new TSelectProcessesForm(AOwner);
                return instance;
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 aOption) {
                object instance = new TSelectProcessesForm(AOwner, Dummy, aOption);
                return instance;
            }
        }
    }
}
namespace WorkPageRowAttributeUnit {
    
    internal partial class TWorkPageRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, System.IDisposable {
        /// <summary>
        /// Class-reference record that lets the factory create TWorkPageRowAttributeConstructor
        /// instances without a direct type reference.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TWorkPageRowAttributeConstructorMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public TWorkPageRowAttributeConstructorMeta() {
                FInstanceTypeHandle = typeof(TWorkPageRowAttributeConstructor).TypeHandle;
            }
            
            static TWorkPageRowAttributeConstructorMeta() {
                ab = new TWorkPageRowAttributeConstructor.TWorkPageRowAttributeConstructorMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWorkPageRowAttributeConstructor).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TWorkPageRowAttributeConstructor();
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("WorkPageRowAttributeUnit")]
    public partial class TWorkPageRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, System.IDisposable {
        /// <summary>
        /// Class-reference record for the work page metadata; FClassParent ties it to the custom
        /// metadata record so inherited behavior resolves.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TWorkPageRowAttributeMetaDataMeta : RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f {
            
            public TWorkPageRowAttributeMetaDataMeta() {
                FInstanceTypeHandle = typeof(TWorkPageRowAttributeMetaData).TypeHandle;
                FClassParent = RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f.__nb235c1e93c71e7796b98d39c;
            }
            
            static TWorkPageRowAttributeMetaDataMeta() {
                ac = new TWorkPageRowAttributeMetaData.TWorkPageRowAttributeMetaDataMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWorkPageRowAttributeMetaData).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TWorkPageRowAttributeMetaData();
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("WorkPageRowAttributeUnit")]
    public partial class TWorkPageRowAttribute : RowAttributeUnit.TCustomRowAttribute {
        /// <summary>
        /// Class-reference record for the work page attribute; its virtual constructor takes the
        /// attribute kind and an optional post id.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TWorkPageRowAttributeMeta : RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e {
            
            public TWorkPageRowAttributeMeta() {
                FInstanceTypeHandle = typeof(TWorkPageRowAttribute).TypeHandle;
                FClassParent = RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e.__nb235c1e93c71e7796b98d39c;
            }
            
            static TWorkPageRowAttributeMeta() {
                ad = new TWorkPageRowAttribute.TWorkPageRowAttributeMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWorkPageRowAttribute).TypeHandle);
            }
            
            /// <summary>
            /// aPostId defaults to an empty string when the caller leaves it out.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(AccountRowManagerTypes.TRowAttributeKind aKind, [System.Runtime.InteropServices.DefaultParameterValue("")] string aPostId) {
                object instance = new TWorkPageRowAttribute(aKind, aPostId);
                return instance;
            }
        }
    }
}
namespace ProcessRowAttributeUnit {
    
    internal partial class TProcessRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, System.IDisposable {
        /// <summary>
        /// Class-reference record that lets the factory create TProcessRowAttributeConstructor
        /// instances.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TProcessRowAttributeConstructorMeta : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            public TProcessRowAttributeConstructorMeta() {
                FInstanceTypeHandle = typeof(TProcessRowAttributeConstructor).TypeHandle;
            }
            
            static TProcessRowAttributeConstructorMeta() {
                ae = new TProcessRowAttributeConstructor.TProcessRowAttributeConstructorMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcessRowAttributeConstructor).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TProcessRowAttributeConstructor();
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("ProcessRowAttributeUnit")]
    public partial class TProcessRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, System.IDisposable {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TProcessRowAttributeMetaDataMeta : RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f {
            
            public TProcessRowAttributeMetaDataMeta() {
                FInstanceTypeHandle = typeof(TProcessRowAttributeMetaData).TypeHandle;
                FClassParent = RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f.__nb235c1e93c71e7796b98d39c;
            }
            
            static TProcessRowAttributeMetaDataMeta() {
                af = new TProcessRowAttributeMetaData.TProcessRowAttributeMetaDataMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcessRowAttributeMetaData).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object instance = new TProcessRowAttributeMetaData();
                return instance;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("ProcessRowAttributeUnit")]
    public partial class TProcessRowAttribute : RowAttributeUnit.TCustomRowAttribute, System.IDisposable {
        /// <summary>
        /// Class-reference record for the process attribute, used to construct it through the
        /// factory.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class TProcessRowAttributeMeta : RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e {
            
            public TProcessRowAttributeMeta() {
                FInstanceTypeHandle = typeof(TProcessRowAttribute).TypeHandle;
                FClassParent = RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e.__nb235c1e93c71e7796b98d39c;
            }
            
            static TProcessRowAttributeMeta() {
                ag = new TProcessRowAttribute.TProcessRowAttributeMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcessRowAttribute).TypeHandle);
            }
            
            /// <summary>
            /// Selected defaults to null and UseParent to true when the caller leaves them out.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(AccountRowManagerTypes.TRowAttributeKind aKind, [System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TStringList Selected, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool UseParent) {
                object instance = new TProcessRowAttribute(aKind, Selected, UseParent);
                return instance;
            }
        }
    }
}
#endif

namespace PostKodeRowAttributeUnit {
    
    /// <summary>
    /// Distinguishes the two kinds of posting-code attribute; the ordinals 0 and 1 follow
    /// declaration order.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("PostKodeRowAttributeUnit")]
    public enum TPostKodeKind : byte { // ords: 0..1
        pkk1, // ord: 0
        pkk2, // ord: 1
    }
}

namespace PostKodeRowAttributeUnit {
    
#if ROW_UNIT_REPEAT // repeat: the fuller TPostKodeRowAttributeConstructor is built from another file
    internal partial class TPostKodeRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, System.IDisposable {
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTPostKodeRowAttributeConstructor : Borland.Delphi.__na21253d601aa31a4612b438b {
            
            /// <summary>
            /// Metaclass for the attribute constructor; it has no parent metaclass because the
            /// class derives directly from the base object.
            /// </summary>
            public MetaTPostKodeRowAttributeConstructor () : base() {
                FInstanceTypeHandle = typeof(TPostKodeRowAttributeConstructor).TypeHandle;
            }
            
            static MetaTPostKodeRowAttributeConstructor() {
                Instance = new TPostKodeRowAttributeConstructor.MetaTPostKodeRowAttributeConstructor();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostKodeRowAttributeConstructor).TypeHandle);
            }
            
            /// <summary>
            /// Parameterless virtual constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307() {
                object Result = new TPostKodeRowAttributeConstructor();
                return Result;
            }
        }
    }
#endif
}

namespace PostKodeRowAttributeUnit {
    
#if ROW_UNIT_REPEAT // repeat: the fuller TPostKodeRowAttributeMetaData is built from another file
    [Borland.Delphi.TUnitNameAttribute("PostKodeRowAttributeUnit")]
    public partial class TPostKodeRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, System.IDisposable {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaTPostKodeRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f {
            
            /// <summary>
            /// Metaclass for the attribute metadata, chained to the metaclass of the custom
            /// metadata base.
            /// </summary>
            public MetaTPostKodeRowAttributeMetaData () : base() {
                FInstanceTypeHandle = typeof(TPostKodeRowAttributeMetaData).TypeHandle;
                FClassParent = RowAttributeUnit.TCustomRowAttributeMetaData.__na56a28e868ee2f168bbf058f.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaTPostKodeRowAttributeMetaData() {
                Instance = new TPostKodeRowAttributeMetaData.MetaTPostKodeRowAttributeMetaData();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostKodeRowAttributeMetaData).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                object Result = new TPostKodeRowAttributeMetaData();
                return Result;
            }
        }
    }
#endif
}

namespace PostKodeRowAttributeUnit {
    
#if ROW_UNIT_REPEAT // repeat: the fuller TPostKodeRowAttribute is built from another file
    [Borland.Delphi.TUnitNameAttribute("PostKodeRowAttributeUnit")]
    public partial class TPostKodeRowAttribute : RowAttributeUnit.TCustomRowAttribute, System.IDisposable {
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaTPostKodeRowAttribute : RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e {
            
            public MetaTPostKodeRowAttribute () : base() {
                FInstanceTypeHandle = typeof(TPostKodeRowAttribute).TypeHandle;
                FClassParent = RowAttributeUnit.TCustomRowAttribute.__n16ce8390f21994e36c8d608e.__nb235c1e93c71e7796b98d39c;
            }
            
            static MetaTPostKodeRowAttribute() {
                Instance = new TPostKodeRowAttribute.MetaTPostKodeRowAttribute();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostKodeRowAttribute).TypeHandle);
            }
            
            /// <summary>
            /// Virtual constructor; UseParent defaults to true when it is omitted.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(
                        AccountRowManagerTypes.TRowAttributeKind aKind, 
                        TPostKodeKind aPostKind, 
                        [System.Runtime.InteropServices.DefaultParameterValue(true)] bool UseParent) {
                object Result = new TPostKodeRowAttribute(aKind, aPostKind, UseParent);
                return Result;
            }
        }
    }
#endif
}

namespace PostKodeRowAttributeUnit.Units {
    
    public sealed class PostKodeRowAttributeUnit {
        
        /// <summary>
        /// Factory registration key for the first attribute kind; changing it breaks lookups of
        /// rows already saved under it.
        /// </summary>
        public const string PostKodeRowAttribute1Id = "{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}";
        
        /// <summary>
        /// Registration key for the second kind; both keys map to the same constructor instance.
        /// </summary>
        public const string PostKodeRowAttribute2Id = "{181FB356-71B6-44C0-8BAF-5A257668C3F4}";
        
        public static string CopyToYear;
        
        internal static RowAttributeFactoryUnit.IRowAttributeConstructor PostKodeRowAttributeConstructor;
        
        /// <summary>
        /// Dependencies, including all the form units, are initialized first; Finalization is
        /// registered before Initialization registers the attributes, so unregistering is queued
        /// for unit shutdown.
        /// </summary>
        static PostKodeRowAttributeUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostKodeRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeFilesFormUnit.Units.SelectPostKodeFilesFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeInTemplateFormUnit.Units.SelectPostKodeInTemplateFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeFormUnit.Units.SelectPostKodeFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidatePostKodeFileFormUnit.Units.ValidatePostKodeFileFormUnit).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        /// <summary>
        /// Unregisters both keys before dropping the constructor reference, so the factory cannot
        /// hand out a constructor after the unit's teardown.
        /// </summary>
        public static void Finalization() {
            RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute(PostKodeRowAttribute1Id);
            RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute(PostKodeRowAttribute2Id);
            PostKodeRowAttributeConstructor = null;
        }

        /// <summary>
        /// One shared constructor object serves both keys; it must exist before it is registered.
        /// </summary>
        public static void Initialization() {
            PostKodeRowAttributeConstructor = new TPostKodeRowAttributeConstructor();
            RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute(PostKodeRowAttribute1Id, PostKodeRowAttributeConstructor);
            RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute(PostKodeRowAttribute2Id, PostKodeRowAttributeConstructor);
        }
        
        private class UnitTypes {
            private TPostKodeKind TPostKodeKind;
            private TPostKodeRowAttribute TPostKodeRowAttribute;
            private TPostKodeRowAttributeMetaData TPostKodeRowAttributeMetaData;
        }
    }
}

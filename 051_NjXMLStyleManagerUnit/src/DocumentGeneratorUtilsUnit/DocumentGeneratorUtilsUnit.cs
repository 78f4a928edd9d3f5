/*
 * Gives TTestSettings, TDecimalEditField, TPageSizes and the nested TPageSizes.TPageSize each a
 * nested class-reference object of the same shape. Its constructor records the described type's
 * handle in FInstanceTypeHandle. Its static constructor stores one instance in a static field and
 * then runs the described type's static constructor. __n44d8890f883820620ec58307 creates an
 * instance of the described type. Only TPageSize's factory takes arguments, while the other three
 * call parameterless constructors.
 */
namespace DocumentGeneratorUtilsUnit
{
    using global::Borland.Delphi;

    [global::Borland.Delphi.TUnitNameAttribute("DocumentGeneratorUtilsUnit")]
    public partial class TTestSettings
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class w : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public w()
                : base()
            {
                FInstanceTypeHandle = typeof(TTestSettings).TypeHandle;
            }

            static w()
            {
                ib = new global::DocumentGeneratorUtilsUnit.TTestSettings.w();
                // The static field is filled first, and then TTestSettings' class constructor is
                // run, so its static state is ready before instances come from this object.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUtilsUnit.TTestSettings).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return new TTestSettings();
            }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("DocumentGeneratorUtilsUnit")]
    public partial class TDecimalEditField
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class x : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public x()
                : base()
            {
                // The handle is that of TDecimalEditField itself, so the object describes that
                // class and not a base.
                FInstanceTypeHandle = typeof(TDecimalEditField).TypeHandle;
            }

            static x()
            {
                ic = new global::DocumentGeneratorUtilsUnit.TDecimalEditField.x();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUtilsUnit.TDecimalEditField).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return new TDecimalEditField();
            }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("DocumentGeneratorUtilsUnit")]
    public partial class TPageSizes : global::System.IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class y : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public y()
                : base()
            {
                FInstanceTypeHandle = typeof(TPageSizes).TypeHandle;
            }

            static y()
            {
                id = new global::DocumentGeneratorUtilsUnit.TPageSizes.y();
                // TPageSizes' static constructor is run here in the same way as for the other
                // types in this file.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUtilsUnit.TPageSizes).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // TPageSizes implements IDisposable, but the factory returns it as a plain object,
                // so disposing it is left to the caller.
                return new TPageSizes();
            }
        }
    }

    public partial class TPageSizes
    {
        internal partial class TPageSize
        {
            /// <summary>
            /// This class is nested one level deeper and describes TPageSizes.TPageSize. It is
            /// public even though TPageSize itself is internal.
            /// </summary>
            [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
            public class dn : global::Borland.Delphi.__na21253d601aa31a4612b438b
            {
                public dn()
                    : base()
                {
                    // The handle points at the nested TPageSize type, not at the enclosing
                    // TPageSizes.
                    FInstanceTypeHandle = typeof(TPageSizes.TPageSize).TypeHandle;
                }

                static dn()
                {
                    lt = new global::DocumentGeneratorUtilsUnit.TPageSizes.TPageSize.dn();
                    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUtilsUnit.TPageSizes.TPageSize).TypeHandle);
                }

                /// <summary>
                /// Id, Width and Height are passed on unchanged and in that order, with no checks
                /// here. For example, ("X", 1.5, 2.0) yields a TPageSize built from exactly those
                /// three values.
                /// </summary>
                public virtual object __n44d8890f883820620ec58307(string Id, double Width, double Height)
                {
                    return new TPageSizes.TPageSize(Id, Width, Height);
                }
            }
        }
    }
}

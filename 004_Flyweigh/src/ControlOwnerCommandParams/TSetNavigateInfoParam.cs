/*
 * Holds the navigation settings for one control as a mutable parameter object: its bounds, field
 * and sequence numbers, tab-stop, lock and default-button flags, a button command, the endless and
 * panel-parent values, and the control reference itself. Every property reads or writes its
 * backing field directly, with no checks, so whatever one caller stores is exactly what the next
 * caller reads back. Apart from the properties, the methods forward to TObjectHelper, passing
 * either this instance or the given Type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace ControlOwnerCommandParams
{
    [TUnitName("ControlOwnerCommandParams")]
    public class TSetNavigateInfoParam
    {
        /// <summary>
        /// The fields are internal, so code in the same assembly can set them directly without
        /// going through the properties. Unset fields keep the language defaults: false, 0, null,
        /// or an empty TRect.
        /// </summary>
        internal bool FTabStop;
        /// <summary>
        /// Stays null until the Ctrl setter or same-assembly code assigns it. Nothing in this class
        /// creates the control.
        /// </summary>
        internal DelfControlUnit.IDelfControl FCtrl;
        internal int FEndlessSequence;
        internal bool FLocked;
        internal ushort FSequenceNo;
        internal TRect FBounds;
        internal ushort FFieldNo;
        internal bool FDefaultBtn;
        internal ushort FButtonCommand;
        internal int FInsideEndless;
        internal int FPanelParent;

        /// <summary>
        /// Browsable(false) keeps this property out of designer property grids. The same holds for
        /// every property below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TRect Bounds
        {
            get
            {
                return FBounds;
            }
            set => FBounds = value;
        }

        [System.ComponentModel.Browsable(false)]
        public ushort FieldNo
        {
            get
            {
                return FFieldNo;
            }
            set => FFieldNo = value;
        }

        [System.ComponentModel.Browsable(false)]
        public ushort SequenceNo
        {
            get
            {
                return FSequenceNo;
            }
            set => FSequenceNo = value;
        }

        [System.ComponentModel.Browsable(false)]
        public int EndlessSequence
        {
            get
            {
                return FEndlessSequence;
            }
            set => FEndlessSequence = value;
        }

        [System.ComponentModel.Browsable(false)]
        public int InsideEndless
        {
            get
            {
                return FInsideEndless;
            }
            set => FInsideEndless = value;
        }

        [System.ComponentModel.Browsable(false)]
        public bool TabStop
        {
            get
            {
                return FTabStop;
            }
            set => FTabStop = value;
        }

        [System.ComponentModel.Browsable(false)]
        public bool Locked
        {
            get
            {
                return FLocked;
            }
            set => FLocked = value;
        }

        [System.ComponentModel.Browsable(false)]
        public bool DefaultBtn
        {
            get
            {
                return FDefaultBtn;
            }
            set => FDefaultBtn = value;
        }

        [System.ComponentModel.Browsable(false)]
        public ushort ButtonCommand
        {
            get
            {
                return FButtonCommand;
            }
            set => FButtonCommand = value;
        }

        [System.ComponentModel.Browsable(false)]
        public DelfControlUnit.IDelfControl Ctrl
        {
            get
            {
                return FCtrl;
            }
            set => FCtrl = value;
        }

        [System.ComponentModel.Browsable(false)]
        public int PanelParent
        {
            get
            {
                return FPanelParent;
            }
            set => FPanelParent = value;
        }

        /// <summary>
        /// Only PanelParent is assigned here, and 0 is already the default for an int, so a new
        /// instance reads as all zero, false or null.
        /// </summary>
        public TSetNavigateInfoParam()
        {
            FPanelParent = 0;
        }

        /// <summary>
        /// Passes this instance to TObjectHelper.Free. Nothing in this class releases any other
        /// state, and FCtrl is left as it is.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(System.Type))]
        public new System.Type ClassType() => TObjectHelper.ClassType(this);

        /// <summary>
        /// These class functions take the type as an explicit Self parameter because a C# static
        /// method has no implicit class reference.
        /// </summary>
        [TMethod(TMethodKind.mkClassFunction)]
        public static string ClassName(System.Type Self) => TObjectHelper.ClassName(Self);

        [TMethod(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(System.Type Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(System.Type))]
        public static System.Type ClassParent(System.Type Self) => TObjectHelper.ClassParent(Self);

        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Type ClassInfo(System.Type Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(System.Type Self, [TAliasType(typeof(System.Type))] System.Type AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        /// <summary>
        /// Looks the name up on Self and returns a reflection MemberInfo rather than a raw code
        /// address.
        /// </summary>
        [TMethod(TMethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(System.Type Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(TMethodKind.mkClassFunction)]
        public static string MethodName(System.Type Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        /// <summary>
        /// Resolves a field of this instance by name through the helper and returns it as an
        /// object.
        /// </summary>
        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

        /// <summary>
        /// Message is passed by ref, so the helper's dispatch may replace the caller's message
        /// object.
        /// </summary>
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}

/*
 * Two persistent settings objects that report edits to a single listener. TStateStyleProperty
 * keeps a color, a brush style and a bitmap pattern for each of three states (cold, hot, down),
 * and TStyleProperty owns one such object for Border and one for Fill. Each state setter calls
 * Changed, which invokes OnChange. TStyleProperty subscribes StyleChanged to both children in its
 * constructor, so a child edit is raised again as the parent's own OnChange, with the parent as
 * sender. The parent owns its two children and each child owns its three bitmaps, which Dispose
 * frees once; persistence and class queries are passed to the Borland helper classes.
 */
namespace FatScrollBar
{
    using System.Runtime.InteropServices;
    using FatScrollBar.Units;

    /// <summary>
    /// Instances of class TStyleProperty
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("FatScrollBar")]
    public partial class TStyleProperty : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistentProtected
    {
        /// <summary>
        /// Raises OnChange with this object as sender; with no handler attached it does nothing. In
        /// this file it is reached only through StyleChanged, so it fires once per child
        /// notification.
        /// </summary>
        protected internal void Changed()
        {
            if (FOnChange != null) FOnChange(this);
        }
        
        /// <summary>
        /// Attached to both Border and Fill. The child passed as Sender is dropped, so listeners on
        /// the parent learn only that the style changed, not whether Border or Fill did.
        /// </summary>
        protected internal void StyleChanged(object Sender)
        {
            this.Changed();
        }
        
        /// <summary>
        /// AOwner is only stored in FOwner here. Because OnChange's add replaces any earlier
        /// handler, code that later adds a handler to Border or Fill directly takes away this
        /// subscription, and the parent then stops reporting that child's changes.
        /// </summary>
        public TStyleProperty(object AOwner)
        {
            Borland.Vcl.TPersistentHelper.Create(this);
            FOwner = AOwner;
            FBorder = new TStateStyleProperty();
            FBorder.OnChange += new Borland.Vcl.TNotifyEvent(this.StyleChanged);
            FFill = new TStateStyleProperty();
            FFill.OnChange += new Borland.Vcl.TNotifyEvent(this.StyleChanged);
        }
        
        /// <summary>
        /// Disposed_ turns a second call into a no-op, so each child is freed once. FOnChange is
        /// left as it is, and the freed children can still be reached through Border and Fill.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FBorder.Free();
                FFill.Free();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Synchronized locks on this instance for the call, the same lock the event accessors
        /// below take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }
        
        /// <summary>
        /// Replaces the handler outright; passing null detaches whatever was attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }
        
        /// <summary>
        /// Holds a single handler, not a list: add overwrites the stored handler, so a second
        /// subscriber replaces the first. Remove clears the field only when given the delegate
        /// currently stored; for any other delegate it does nothing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                FOnChange = value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnChange == value) FOnChange = null;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public TStateStyleProperty Border
        {
            get
            {
                return FBorder;
            }
            set
            {
                // The given object's settings are copied into the owned object, so the caller
                // keeps its own object and must free it.
                CopyStyle(FBorder, value);
            }
        }
        
        /// <summary>
        /// Copies all nine values through Dest's property setters. Dest therefore raises Changed
        /// for each color or brush style that differs, and for every pattern regardless, and each
        /// event reaches the parent's OnChange via StyleChanged. Example: if Source differs only in
        /// ColorHot, the parent's OnChange fires four times, once for ColorHot and three times for
        /// the patterns. A null Source throws NullReferenceException at the first read, before Dest
        /// is touched.
        /// </summary>
        private void CopyStyle(TStateStyleProperty Dest, TStateStyleProperty Source)
        {
            Dest.ColorCold = Source.ColorCold;
            Dest.ColorHot = Source.ColorHot;
            Dest.ColorDown = Source.ColorDown;
            Dest.StyleCold = Source.StyleCold;
            Dest.StyleHot = Source.StyleHot;
            Dest.StyleDown = Source.StyleDown;
            Dest.PatternCold = Source.PatternCold;
            Dest.PatternHot = Source.PatternHot;
            Dest.PatternDown = Source.PatternDown;
        }
        
        [System.ComponentModel.Browsable(true)]
        public TStateStyleProperty Fill
        {
            get
            {
                return FFill;
            }
            set
            {
                // As with Border, the owned FFill object is kept and only its values change, so
                // references handed out earlier by the getter stay valid and see the new values.
                CopyStyle(FFill, value);
            }
        }
        
        /// <summary>
        /// Virtual hook. The explicit interface member below forwards here, so a subclass override
        /// is also reached by helper code that calls through IPersistentProtected.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.IPersistentProtected.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        
        /// <summary>
        /// Same forwarding arrangement as AssignTo: the interface member below calls this virtual
        /// method, so overrides take effect either way.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.IPersistentProtected.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }

        System.MarshalByRefObject Borland.Vcl.IPersistentProtected.GetOwner()
        {
            return this.GetOwner();
        }
        
        /// <summary>
        /// Delegates wholly to the helper; this method copies nothing specific to Border or Fill
        /// itself.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        
        /// <summary>
        /// Release path that Dispose uses on the child objects; everything beyond the delegation is
        /// left to the helper.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TObject.TClass))]
        public Borland.Delphi.TObject.TClass ClassType()
        {
            return (Borland.Delphi.TObject.TClass)Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Forces the type initializer of FatScrollBar.Units.FatScrollBar to run before any member
        /// of this type is first used.
        /// </summary>
        static TStyleProperty()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FatScrollBar.Units.FatScrollBar).TypeHandle);
        }
        
        /// <summary>
        /// Class object for TStyleProperty. It records the type handle in FInstanceTypeHandle and
        /// builds instances through __Create, so code that holds only a class reference can create
        /// one with an owner.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class cm : Borland.Delphi.TObject.TClass
        {
            public cm()
            {
                FInstanceTypeHandle = typeof(TStyleProperty).TypeHandle;
            }
            
            public virtual object __Create(object AOwner)
            {
                return new TStyleProperty(AOwner);
            }
            
            /// <summary>
            /// One shared class object, created when the nested type is initialized.
            /// </summary>
            public static cm Type = new cm();
            
            /// <summary>
            /// Running TStyleProperty's type initializer from here also runs the unit initializer.
            /// Touching the class object first therefore still leaves both initialized.
            /// </summary>
            static cm()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStyleProperty).TypeHandle);
            }
        }
        
        /// <summary>
        /// These class-level queries take the class object as an explicit Self and answer through
        /// the helper, so they work without an instance.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(cm Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(cm Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TObject.TClass))]
        public static Borland.Delphi.TObject.TClass ClassParent(cm Self)
        {
            return (Borland.Delphi.TObject.TClass)Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(cm Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(cm Self, Borland.Delphi.TObject.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(cm Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(cm Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by reference, so a handler reached through the helper can replace it.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    /// <summary>
    /// Instances of class TStateStyleProperty
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("FatScrollBar")]
    public partial class TStateStyleProperty : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistentProtected
    {
        /// <summary>
        /// Equal values are ignored, so assigning the current color raises no event; only a
        /// different value is stored and then announced. The other five color and brush style
        /// setters follow the same compare-then-notify rule.
        /// </summary>
        protected internal void SetColorCold([In] Borland.Vcl.TColor Value)
        {
            if (Value != FColorCold)
            {
                FColorCold = Value;
                this.Changed();
            }
        }
        
        protected internal void SetColorHot([In] Borland.Vcl.TColor Value)
        {
            if (Value != FColorHot)
            {
                FColorHot = Value;
                this.Changed();
            }
        }
        
        protected internal void SetColorDown([In] Borland.Vcl.TColor Value)
        {
            if (Value != FColorDown)
            {
                FColorDown = Value;
                this.Changed();
            }
        }
        
        protected internal void SetStyleCold([In] Borland.Vcl.TBrushStyle Value)
        {
            if (Value != FStyleCold)
            {
                FStyleCold = Value;
                this.Changed();
            }
        }
        
        protected internal void SetStyleHot([In] Borland.Vcl.TBrushStyle Value)
        {
            if (Value != FStyleHot)
            {
                FStyleHot = Value;
                this.Changed();
            }
        }
        
        protected internal void SetStyleDown([In] Borland.Vcl.TBrushStyle Value)
        {
            if (Value != FStyleDown)
            {
                FStyleDown = Value;
                this.Changed();
            }
        }
        
        /// <summary>
        /// Copies Value into the owned bitmap instead of keeping the caller's object, so the caller
        /// still owns and frees Value. No equality check is made: Changed fires on every call, even
        /// when the same image is assigned again.
        /// </summary>
        protected internal void SetPatternCold([In] Borland.Vcl.TBitmap Value)
        {
            FPatternCold.Assign(Value);
            this.Changed();
        }
        
        protected internal void SetPatternHot([In] Borland.Vcl.TBitmap Value)
        {
            FPatternHot.Assign(Value);
            this.Changed();
        }
        
        protected internal void SetPatternDown([In] Borland.Vcl.TBitmap Value)
        {
            FPatternDown.Assign(Value);
            this.Changed();
        }
        
        /// <summary>
        /// Because it is public, it can be called after editing a bitmap obtained from a Pattern
        /// getter. Such in-place edits pass through no setter and raise nothing on their own.
        /// </summary>
        public void Changed()
        {
            if (FOnChange != null) FOnChange(this);
        }
        
        /// <summary>
        /// Creates the three pattern bitmaps this object owns, so the Pattern setters always have
        /// an existing bitmap to Assign into. Colors and brush styles keep their initial field
        /// values, and no change is raised here.
        /// </summary>
        public TStateStyleProperty()
        {
            Borland.Vcl.TPersistentHelper.Create(this);
            FPatternCold = new Borland.Vcl.TBitmap();
            FPatternHot = new Borland.Vcl.TBitmap();
            FPatternDown = new Borland.Vcl.TBitmap();
        }
        
        /// <summary>
        /// Frees the three owned bitmaps once; Disposed_ guards against repeated calls.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FPatternCold.Free();
                FPatternHot.Free();
                FPatternDown.Free();
                Disposed_ = true;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return FOnChange;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }
        
        /// <summary>
        /// A single-handler event, like the parent's. Inside a TStyleProperty it already holds the
        /// parent's StyleChanged, so adding another handler here replaces that link.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                FOnChange = value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnChange == value) FOnChange = null;
            }
        }
        
        /// <summary>
        /// Reads come straight from the field. Writes go through SetColorCold, so the
        /// compare-and-notify rule applies equally to property assignments and to CopyStyle.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorCold
        {
            get
            {
                return FColorCold;
            }
            [param: In]
            set
            {
                this.SetColorCold(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorHot
        {
            get
            {
                return FColorHot;
            }
            [param: In]
            set
            {
                this.SetColorHot(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor ColorDown
        {
            get
            {
                return FColorDown;
            }
            [param: In]
            set
            {
                this.SetColorDown(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBrushStyle StyleCold
        {
            get
            {
                return FStyleCold;
            }
            [param: In]
            set
            {
                this.SetStyleCold(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBrushStyle StyleHot
        {
            get
            {
                return FStyleHot;
            }
            [param: In]
            set
            {
                this.SetStyleHot(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBrushStyle StyleDown
        {
            get
            {
                return FStyleDown;
            }
            [param: In]
            set
            {
                this.SetStyleDown(value);
            }
        }
        
        /// <summary>
        /// The getter returns the owned bitmap itself, not a copy. Changing it directly alters this
        /// style without raising OnChange. The bitmap stays owned here and is freed in Dispose, so
        /// callers must not free it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBitmap PatternCold
        {
            get
            {
                return FPatternCold;
            }
            [param: In]
            set
            {
                this.SetPatternCold(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBitmap PatternHot
        {
            get
            {
                return FPatternHot;
            }
            [param: In]
            set
            {
                this.SetPatternHot(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TBitmap PatternDown
        {
            get
            {
                return FPatternDown;
            }
            [param: In]
            set
            {
                this.SetPatternDown(value);
            }
        }
        
        /// <summary>
        /// Same forwarding pattern as in TStyleProperty: the explicit interface members call these
        /// virtual ones, so overrides are used.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }

        void Borland.Vcl.IPersistentProtected.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
        }

        void Borland.Vcl.IPersistentProtected.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return Borland.Vcl.TPersistentHelper.GetOwner(this);
        }

        System.MarshalByRefObject Borland.Vcl.IPersistentProtected.GetOwner()
        {
            return this.GetOwner();
        }
        
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        
        public virtual string GetNamePath()
        {
            return Borland.Vcl.TPersistentHelper.GetNamePath(this);
        }
        
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }
        
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TObject.TClass))]
        public Borland.Delphi.TObject.TClass ClassType()
        {
            return (Borland.Delphi.TObject.TClass)Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Runs the same unit initialization as TStyleProperty's static constructor before this
        /// type is first used.
        /// </summary>
        static TStateStyleProperty()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FatScrollBar.Units.FatScrollBar).TypeHandle);
        }
        
        /// <summary>
        /// Class object for TStateStyleProperty. Its __Create takes no owner because the instance
        /// constructor has none.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class cn : Borland.Delphi.TObject.TClass
        {
            public cn()
            {
                FInstanceTypeHandle = typeof(TStateStyleProperty).TypeHandle;
            }
            
            public virtual object __Create()
            {
                return new TStateStyleProperty();
            }
            
            public static cn Type = new cn();
            
            /// <summary>
            /// Running TStateStyleProperty's type initializer from here also runs the unit
            /// initializer when the class object is used first.
            /// </summary>
            static cn()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStateStyleProperty).TypeHandle);
            }
        }
        
        /// <summary>
        /// Class-level queries, each taking the class object as Self and answered by one helper
        /// call.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(cn Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(cn Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TObject.TClass))]
        public static Borland.Delphi.TObject.TClass ClassParent(cn Self)
        {
            return (Borland.Delphi.TObject.TClass)Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(cn Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(cn Self, Borland.Delphi.TObject.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(cn Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(cn Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by reference, so a handler reached through the helper can replace it.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}

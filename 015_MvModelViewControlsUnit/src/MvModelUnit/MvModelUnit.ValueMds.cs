/*
 * Holds the typed value fields of a model: text, whole-number, floating-point and date fields,
 * each with the same structure. Each field keeps its own stored value, but can instead be routed
 * through a single get handler and a single set handler, which take priority over the stored value
 * once assigned. Assignments go through the Value property into SetValue, which notifies
 * observers, checks for a grid update and, on the stored path, marks the field defined and
 * changed. Each type also reads and writes its value as a "v" child element of the field's XML
 * node; the element's presence decides whether the field is defined. Floats and dates are
 * converted between the current locale and a fixed text form on that path.
 */
namespace MvModelUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Borland.Delphi.TUnitName("MvModelUnit")]
    public partial class TStrMd : TFldMd
    {
        internal string FValue = ""; // a Delphi string is never nil: a field made by its id alone reads ""
        /// <summary>
        /// Optional single handler that supplies the value in place of FValue; GetValue consults it
        /// first.
        /// </summary>
        internal TGetStrValueEvent FVirtualGetData;
        /// <summary>
        /// Optional single handler that receives assigned values in place of FValue; while it is
        /// set, SetValue never writes FValue.
        /// </summary>
        internal TSetStrValueEvent FVirtualSetData;

        /// <summary>
        /// Delegates with an empty caption, so the field is defined only when DefaultValue is
        /// non-empty.
        /// </summary>
        public TStrMd(string Id, string DefaultValue) : this(Id, "", DefaultValue)
        {
        }

        public TStrMd(string Id, [In] string Caption, string DefaultValue) : base(Id, Caption)
        {
            this.FValue = DefaultValue;
            // A null or empty default leaves the field undefined; for example "" gives Defined
            // false and "abc" gives Defined true.
            base.Defined = !string.IsNullOrEmpty(DefaultValue);
        }

        /// <summary>
        /// Chains with an empty default, which first makes the field undefined, so Def must be
        /// applied afterwards to decide the final state.
        /// </summary>
        public TStrMd(string Id, [In] string Caption, bool Def) : this(Id, Caption, "")
        {
            base.Defined = Def;
        }

        /// <summary>
        /// Builds the field from its XML element and then loads the value from that element's "v"
        /// child.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateXml")]
        public TStrMd(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa v = TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone) : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone)
        {
            this.SetXmlValue(ModelElement);
        }

        public override void Clear()
        {
            // Goes through the setter, so observers are told of the change and, with a virtual
            // setter installed, that handler receives the empty string instead.
            this.Value = "";
        }

        /// <summary>
        /// Builds a copy that shares this field's virtual handlers, so both copies read and write
        /// through the same delegates.
        /// </summary>
        public override TFldMd Duplicate()
        {
            TFldMd mdOut;
            // Passes the stored value rather than Value, so a virtual getter is not consulted when
            // copying.
            mdOut = new TStrMd(this.Id, this.FValue);
            // Overwrites the Defined state that the constructor derived from the value, so an
            // undefined field with a non-empty value stays undefined in the copy.
            mdOut.FDefined = this.FDefined;
            mdOut.VirtualData = this.VirtualData;
            (mdOut as TStrMd).FVirtualGetData = this.FVirtualGetData;
            (mdOut as TStrMd).FVirtualSetData = this.FVirtualSetData;
            return mdOut;
        }

        /// <summary>
        /// Synchronized instance methods lock on the object itself, so these accessors serialize
        /// with the event add and remove accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetStrValueEvent get_OnVirtualGetData()
        {
            return this.FVirtualGetData;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetStrValueEvent get_OnVirtualSetData()
        {
            return this.FVirtualSetData;
        }

        internal string GetValue()
        {
            // A virtual getter fully replaces the stored value; FValue is ignored while it is set.
            if (this.FVirtualGetData != null)
            {
                return this.FVirtualGetData(this);
            }
            return this.FValue;
        }

        public override bool IsEqual(TFldMd FldMd)
        {
            // Null and "" compare as equal through the coalescing. This field's stored value is
            // compared with the other field's Value property, so only the other side's virtual
            // getter is consulted. Both the value and the Defined flag must match.
            return (((FldMd is TStrMd) && string.Equals(this.FValue ?? "", (FldMd as TStrMd).Value ?? "")) && (this.Defined == FldMd.Defined));
        }

        /// <summary>
        /// Routes through SetVirtualGetData so that the event add and remove accessors and this
        /// setter share one assignment point.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualGetData(TGetStrValueEvent VirtualGetData)
        {
            this.SetVirtualGetData(VirtualGetData);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualSetData(TSetStrValueEvent Value)
        {
            this.FVirtualSetData = Value;
        }

        /// <summary>
        /// Runs behind the Value setter and Clear; the two branches differ in which side effects
        /// they trigger.
        /// </summary>
        internal void SetValue(string aValue)
        {
            // With a virtual setter, every assignment is forwarded and observers are notified even
            // if the value is unchanged; Defined and Changed are left alone, since the handler
            // owns the data.
            if (this.FVirtualSetData != null)
            {
                this.FVirtualSetData(this, aValue);
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
            }
            else if (!string.Equals(this.FValue ?? "", aValue ?? ""))
            {
                // The stored value is updated before observers run, so they read the new value.
                // Any assignment that changes the value marks the field defined, even an
                // assignment of "".
                this.FValue = aValue;
                base.Defined = true;
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
                // Changed is set only on the stored path, and only when the value really differs.
                base.Changed = true;
            }
        }

        /// <summary>
        /// Stores the getter directly; a null argument turns off the virtual read path.
        /// </summary>
        internal void SetVirtualGetData(TGetStrValueEvent VirtualGetData)
        {
            this.FVirtualGetData = VirtualGetData;
        }

        public override void SetXmlValue(IXMLNode ModelElement)
        {
            // The parameter is reassigned to the "v" child, so from here on it refers to the child
            // or is null when there is no such child.
            ModelElement = ModelElement.GetChildNodes().FindNode("v");
            // Defined follows the presence of the "v" element alone, so an empty "v" element still
            // marks the field defined.
            base.Defined = (ModelElement != null) ? true : false;
            // A missing "v" element, or one that is not a plain text element, yields "".
            if ((ModelElement != null) && ModelElement.GetIsTextElement())
            {
                // Line breaks are filtered out of the text before it is stored.
                this.FValue = TXml.FilterCrLf(ModelElement.GetText());
            }
            else
            {
                this.FValue = "";
            }
        }

        /// <summary>
        ///     Return the address type
        /// </summary>
        public override IxreVo.TAddressType GetAddressType()
        {
            return IxreVo.TAddressType.atString;
        }

        /// <summary>
        /// Writes the base element and then adds the value as a "v" child, but only when the field
        /// is defined; this matches SetXmlValue, which treats a missing "v" as undefined.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, TWriteXmlParam Param = null)
        {
            IXMLNode node2 = base.ToXmlElement(ParentElement, Param);
            // Errors from writing the value are logged together with the field's address and value
            // before they propagate.
            try
            {
                if (this.FDefined)
                {
                    TMd.AppendTextNode(null, node2, "v", this.FValue);
                }
            }
            catch (System.Exception ex)
            {
                System.Exception exception;
                exception = ex;
                CYVEVIALogUnit.TMEPLog.Log(SysUtils.Format("TStrMd.ToXmlElement [ExceptionClass=%s] [Address=%s] [Msg=%s] [Value=%s]", new object[] { exception.GetType().Name, this.GetAddress().GetAsString(), exception.Message, this.Value }));
                // Rethrows the original exception, so callers still see the failure after it has
                // been logged.
                throw;
            }
            return node2;
        }

        /// <summary>
        /// The format argument is ignored; the text is returned as is, through the virtual getter
        /// if one is set.
        /// </summary>
        public override string ToString(string Format)
        {
            return this.Value;
        }

        public override string ValueAsString()
        {
            return this.Value;
        }

        /// <summary>
        /// Every read and write of Value goes through GetValue and SetValue, so the virtual
        /// handlers and change notification always apply.
        /// </summary>
        [Browsable(false)]
        public string Value
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                this.SetValue(value);
            }
        }

        [Browsable(false)]
        public event TGetStrValueEvent OnVirtualGetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Adding a handler replaces any earlier one, because only a single handler is
                // held. Removing the held handler clears it.
                this.set_OnVirtualGetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove yields null when the held handler is removed, and leaves it
                // unchanged when a different handler is passed.
                this.set_OnVirtualGetData((TGetStrValueEvent) Delegate.Remove(this.FVirtualGetData, value));
            }
        }

        [Browsable(false)]
        public event TSetStrValueEvent OnVirtualSetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVirtualSetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.set_OnVirtualSetData((TSetStrValueEvent) Delegate.Remove(this.FVirtualSetData, value));
            }
        }

        /// <summary>
        /// Forces the class constructor of the MvModelUnit unit type to run before this type is
        /// used, so that unit's setup is done first.
        /// </summary>
        static TStrMd()
        {
            // RunClassConstructor does nothing if that class constructor has already run.
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }

        public TStrMd()
        {
        }

        /// <summary>
        /// FValue keeps its "" initializer because no default is assigned here.
        /// </summary>
        public TStrMd([In] string Id) : base(Id)
        {
        }
    }

    [Borland.Delphi.TUnitName("MvModelUnit")]
    public partial class TIntMd : TFldMd
    {
        /// <summary>
        /// Stored integer; 0 both when the field is built without a default and after Clear.
        /// </summary>
        internal int FValue;
        internal TGetIntValueEvent FVirtualGetData;
        internal TSetIntValueEvent FVirtualSetData;

        public TIntMd(string Id, int DefaultValue) : this(Id, "", DefaultValue)
        {
        }

        /// <summary>
        /// Zero counts as no value: TIntMd(id, 0) is undefined and TIntMd(id, 5) is defined.
        /// </summary>
        public TIntMd(string Id, [In] string Caption, int DefaultValue) : base(Id, Caption)
        {
            this.FValue = DefaultValue;
            base.Defined = DefaultValue != 0;
        }

        /// <summary>
        /// Def replaces the state derived from the 0 default, so a defined field can still hold 0.
        /// </summary>
        public TIntMd(string Id, [In] string Caption, bool Def) : this(Id, Caption, 0)
        {
            base.Defined = Def;
        }

        /// <summary>
        /// Builds the field from its XML element and then parses the integer from its "v" child.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateXml")]
        public TIntMd(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa v = TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone) : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone)
        {
            this.SetXmlValue(ModelElement);
        }

        /// <summary>
        /// Clears through the setter; on the stored path a nonzero value becomes 0 and the field is
        /// marked defined and changed, but if the value is already 0 nothing happens.
        /// </summary>
        public override void Clear()
        {
            this.Value = 0;
        }

        /// <summary>
        /// Copies the stored integer, the Defined flag and the shared virtual handlers; a virtual
        /// getter is not consulted.
        /// </summary>
        public override TFldMd Duplicate()
        {
            TFldMd mdOut;
            mdOut = new TIntMd(this.Id, this.FValue);
            mdOut.FDefined = this.FDefined;
            mdOut.VirtualData = this.VirtualData;
            (mdOut as TIntMd).FVirtualGetData = this.FVirtualGetData;
            (mdOut as TIntMd).FVirtualSetData = this.FVirtualSetData;
            return mdOut;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetIntValueEvent get_OnVirtualGetData()
        {
            return this.FVirtualGetData;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetIntValueEvent get_OnVirtualSetData()
        {
            return this.FVirtualSetData;
        }

        /// <summary>
        /// A virtual getter takes priority; FValue is returned only when no getter is set.
        /// </summary>
        internal int GetValue()
        {
            if (this.FVirtualGetData != null)
            {
                return this.FVirtualGetData(this);
            }
            return this.FValue;
        }

        /// <summary>
        /// Compares this field's stored integer with the other field's Value, together with the
        /// Defined flags of both.
        /// </summary>
        public override bool IsEqual(TFldMd FldMd)
        {
            return (((FldMd is TIntMd) && (this.FValue == (FldMd as TIntMd).Value)) && (this.Defined == FldMd.Defined));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualGetData(TGetIntValueEvent VirtualGetData)
        {
            this.SetVirtualGetData(VirtualGetData);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualSetData(TSetIntValueEvent Value)
        {
            this.FVirtualSetData = Value;
        }

        /// <summary>
        /// Same two paths as the text field: a virtual setter is always called and notifies, while
        /// the stored path acts only on a real change.
        /// </summary>
        internal void SetValue(int aValue)
        {
            if (this.FVirtualSetData != null)
            {
                this.FVirtualSetData(this, aValue);
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
            }
            else if (this.FValue != aValue)
            {
                // Any changed assignment marks the field defined, even an assignment of 0.
                this.FValue = aValue;
                base.Defined = true;
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
                base.Changed = true;
            }
        }

        internal void SetVirtualGetData(TGetIntValueEvent VirtualGetData)
        {
            this.FVirtualGetData = VirtualGetData;
        }

        /// <summary>
        /// Defined follows the presence of the "v" child. When that child is missing, FValue keeps
        /// whatever it held before.
        /// </summary>
        public override void SetXmlValue(IXMLNode ModelElement)
        {
            ModelElement = ModelElement.GetChildNodes().FindNode("v");
            base.Defined = (ModelElement != null) ? true : false;
            if (this.FDefined)
            {
                // Parses with StrToInt, which raises on empty or non-numeric text instead of
                // returning a default.
                this.FValue = SysUtils.StrToInt(ModelElement.GetText());
            }
        }

        /// <summary>
        ///     Return the address type
        /// </summary>
        public override IxreVo.TAddressType GetAddressType()
        {
            return IxreVo.TAddressType.atInteger;
        }

        /// <summary>
        /// Writes the integer as a "v" child only for defined fields, in the decimal form that
        /// SetXmlValue parses back.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, TWriteXmlParam Param = null)
        {
            IXMLNode node = base.ToXmlElement(ParentElement, Param);
            if (this.FDefined)
            {
                TMd.AppendTextNode(null, node, "v", SysUtils.IntToStr(this.FValue));
            }
            return node;
        }

        /// <summary>
        /// The format argument is ignored; the result is the plain decimal text of Value.
        /// </summary>
        public override string ToString(string Format)
        {
            return SysUtils.IntToStr(this.Value);
        }

        /// <summary>
        /// Returns Value, so a virtual getter is honoured here.
        /// </summary>
        public override int ValueAsInteger()
        {
            return this.Value;
        }

        public override string ValueAsString()
        {
            return SysUtils.IntToStr(this.Value);
        }

        /// <summary>
        /// Routes reads and writes through GetValue and SetValue, so the virtual handlers and
        /// notifications apply.
        /// </summary>
        [Browsable(false)]
        public int Value
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                this.SetValue(value);
            }
        }

        [Browsable(false)]
        public event TGetIntValueEvent OnVirtualGetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // A single handler is held, so adding replaces any earlier handler.
                this.set_OnVirtualGetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the held handler clears it; removing any other handler leaves the held
                // one in place.
                this.set_OnVirtualGetData((TGetIntValueEvent) Delegate.Remove(this.FVirtualGetData, value));
            }
        }

        [Browsable(false)]
        public event TSetIntValueEvent OnVirtualSetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVirtualSetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.set_OnVirtualSetData((TSetIntValueEvent) Delegate.Remove(this.FVirtualSetData, value));
            }
        }

        /// <summary>
        /// Forces the MvModelUnit unit's class constructor to run before this type is used.
        /// </summary>
        static TIntMd()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }

        public TIntMd()
        {
        }

        /// <summary>
        /// Leaves FValue at 0 and Defined as the base constructor sets it.
        /// </summary>
        public TIntMd([In] string Id) : base(Id)
        {
        }

        public TIntMd([In] string Id, [In] string Caption) : base(Id, Caption)
        {
        }
    }

    [Borland.Delphi.TUnitName("MvModelUnit")]
    public partial class TFloatMd : TFldMd
    {
        /// <summary>
        /// Stored floating-point value; compared with exact equality in SetValue and IsEqual.
        /// </summary>
        internal double FValue;
        internal TGetFloatValueEvent FVirtualGetData;
        internal TSetFloatValueEvent FVirtualSetData;

        public TFloatMd(string Id, double DefaultValue) : this(Id, "", DefaultValue)
        {
        }

        public TFloatMd(string Id, [In] string Caption, double DefaultValue) : base(Id, Caption)
        {
            this.FValue = DefaultValue;
            // Only an exact 0.0 default leaves the field undefined; 0.5 gives a defined field.
            base.Defined = DefaultValue != 0.0;
        }

        public TFloatMd(string Id, [In] string Caption, bool Def) : this(Id, Caption, 0.0)
        {
            base.Defined = Def;
        }

        [Borland.Delphi.TIdentifier("CreateXml")]
        public TFloatMd(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa v = TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone) : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone)
        {
            this.SetXmlValue(ModelElement);
        }

        public override void Clear()
        {
            this.Value = 0.0;
        }

        public override TFldMd Duplicate()
        {
            TFldMd mdOut;
            mdOut = new TFloatMd(this.Id, this.FValue);
            mdOut.FDefined = this.FDefined;
            mdOut.VirtualData = this.VirtualData;
            (mdOut as TFloatMd).FVirtualGetData = this.FVirtualGetData;
            (mdOut as TFloatMd).FVirtualSetData = this.FVirtualSetData;
            return mdOut;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetFloatValueEvent get_OnVirtualGetData()
        {
            return this.FVirtualGetData;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetFloatValueEvent get_OnVirtualSetData()
        {
            return this.FVirtualSetData;
        }

        /// <summary>
        /// Virtual so that subclasses can change how the value is read; the Value property and
        /// ValueAsFloat both go through it.
        /// </summary>
        protected internal virtual double GetValue()
        {
            if (this.FVirtualGetData != null)
            {
                return this.FVirtualGetData(this);
            }
            return this.FValue;
        }

        /// <summary>
        /// Uses exact comparison of this field's stored value with the other field's Value, so
        /// values that differ only by rounding are not equal.
        /// </summary>
        public override bool IsEqual(TFldMd FldMd)
        {
            return (((FldMd is TFloatMd) && (this.FValue == (FldMd as TFloatMd).Value)) && (this.Defined == FldMd.Defined));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualGetData(TGetFloatValueEvent VirtualGetData)
        {
            this.SetVirtualGetData(VirtualGetData);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualSetData(TSetFloatValueEvent Value)
        {
            this.FVirtualSetData = Value;
        }

        /// <summary>
        /// Virtual so that subclasses can change how assignments are handled; Clear and the Value
        /// setter both land here.
        /// </summary>
        protected internal virtual void SetValue(double aValue)
        {
            if (this.FVirtualSetData != null)
            {
                this.FVirtualSetData(this, aValue);
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
            }
            else if (this.FValue != aValue)
            {
                this.FValue = aValue;
                base.Defined = true;
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
                base.Changed = true;
            }
        }

        internal void SetVirtualGetData(TGetFloatValueEvent VirtualGetData)
        {
            this.FVirtualGetData = VirtualGetData;
        }
        /// <summary>
        /// Defined follows the presence of the "v" child; when that child is missing, the previous
        /// FValue is kept.
        /// </summary>
        public override void SetXmlValue(IXMLNode ModelElement)
        {
            ModelElement = ModelElement.GetChildNodes().FindNode("v");
            base.Defined = (ModelElement != null) ? true : false;
            if (this.FDefined)
            {
                // The text markers "INF" and "-INF" are not parsed; both are read as 0.
                if (!string.Equals(ModelElement.GetText(), "INF") && !string.Equals(ModelElement.GetText(), "-INF"))
                {
                    // The file always uses "." as the decimal point; it is swapped for the locale
                    // separator before parsing. For example, "3.5" becomes "3,5" under a ","
                    // locale and parses to 3.5.
                    this.FValue = SysUtils.StrToFloat(SysUtils.StringReplace(ModelElement.GetText(), ".", SysUtils.DecimalSeparator, default(TReplaceFlags)));
                }
                else
                {
                    // Parses the literal "0" through the same replacement path, which gives 0.0.
                    this.FValue = SysUtils.StrToFloat(SysUtils.StringReplace("0", ".", SysUtils.DecimalSeparator, default(TReplaceFlags)));
                }
            }
        }

        /// <summary>
        ///     Return the address type
        /// </summary>
        public override IxreVo.TAddressType GetAddressType()
        {
            return IxreVo.TAddressType.atFloat;
        }

        /// <summary>
        /// Writes the number only for defined fields, in the same fixed text form that SetXmlValue
        /// reads back.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, TWriteXmlParam Param = null)
        {
            IXMLNode node = base.ToXmlElement(ParentElement, Param);
            if (this.FDefined)
            {
                // The locale separator is turned back into ".", so 2,5 under a "," locale is
                // stored as "2.5" and files read the same under any locale.
                TMd.AppendTextNode(null, node, "v", SysUtils.StringReplace(SysUtils.FloatToStr(this.FValue), SysUtils.DecimalSeparator, ".", default(TReplaceFlags)));
            }
            return node;
        }

        /// <summary>
        /// The format argument is ignored; FloatToStr formats with the current locale's decimal
        /// separator.
        /// </summary>
        public override string ToString(string Format)
        {
            return SysUtils.FloatToStr(this.Value);
        }

        public override double ValueAsFloat()
        {
            return this.Value;
        }

        /// <summary>
        /// Reads and writes go through the virtual GetValue and SetValue, so overrides in
        /// subclasses also apply here.
        /// </summary>
        [Browsable(false)]
        public double Value
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                this.SetValue(value);
            }
        }

        [Browsable(false)]
        public event TGetFloatValueEvent OnVirtualGetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVirtualGetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove clears the held getter only when the same handler is passed; any
                // other handler leaves it unchanged.
                this.set_OnVirtualGetData((TGetFloatValueEvent) Delegate.Remove(this.FVirtualGetData, value));
            }
        }

        [Browsable(false)]
        public event TSetFloatValueEvent OnVirtualSetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVirtualSetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Same replace-and-remove rule as the getter event: one handler at most, and
                // removing any other handler leaves it set.
                this.set_OnVirtualSetData((TSetFloatValueEvent) Delegate.Remove(this.FVirtualSetData, value));
            }
        }

        static TFloatMd()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }

        public TFloatMd()
        {
        }

        public TFloatMd([In] string Id) : base(Id)
        {
        }

        public TFloatMd([In] string Id, [In] string Caption) : base(Id, Caption)
        {
        }
    }
    
    [Borland.Delphi.TUnitName("MvModelUnit")]
    public partial class TDateMd : TFldMd
    {
        /// <summary>
        /// Stored date; a value of 0.0 means no date throughout this class.
        /// </summary>
        internal TDateTime FValue;
        internal TGetDateValueEvent FVirtualGetData;
        internal TSetDateValueEvent FVirtualSetData;

        /// <summary>
        /// Creates an undefined field holding the zero date.
        /// </summary>
        public TDateMd(string Id) : this(Id, (TDateTime) 0.0)
        {
        }

        public TDateMd(string Id, TDateTime DefaultValue) : this(Id, "", DefaultValue)
        {
        }

        public TDateMd(string Id, [In] string Caption, TDateTime DefaultValue) : base(Id, Caption)
        {
            this.FValue = DefaultValue;
            // The zero date leaves the field undefined; any other default marks it defined.
            base.Defined = DefaultValue != (TDateTime) 0.0;
        }

        public TDateMd(string Id, [In] string Caption, bool Def) : this(Id, Caption, (TDateTime) 0.0)
        {
            base.Defined = Def;
        }

        [Borland.Delphi.TIdentifier("CreateXml")]
        public TDateMd(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa v = TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone) : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cdNone)
        {
            this.SetXmlValue(ModelElement);
        }

        public override void Clear()
        {
            // On the stored path, setting the zero date also clears Defined, unlike the other
            // field types.
            this.Value = (TDateTime) 0.0;
        }

        public override TFldMd Duplicate()
        {
            TFldMd mdOut;
            mdOut = new TDateMd(this.Id, this.FValue);
            mdOut.FDefined = this.FDefined;
            mdOut.VirtualData = this.VirtualData;
            (mdOut as TDateMd).FVirtualGetData = this.FVirtualGetData;
            (mdOut as TDateMd).FVirtualSetData = this.FVirtualSetData;
            return mdOut;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetDateValueEvent get_OnVirtualGetData()
        {
            return this.FVirtualGetData;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetDateValueEvent get_OnVirtualSetData()
        {
            return this.FVirtualSetData;
        }

        /// <summary>
        /// A virtual getter takes priority over the stored date.
        /// </summary>
        internal TDateTime GetValue()
        {
            if (this.FVirtualGetData != null)
            {
                return this.FVirtualGetData(this);
            }
            return this.FValue;
        }

        /// <summary>
        /// Compares this field's stored date with the other field's Value, and requires both
        /// Defined flags to match.
        /// </summary>
        public override bool IsEqual(TFldMd FldMd)
        {
            return (((FldMd is TDateMd) && (this.FValue == (FldMd as TDateMd).Value)) && (this.Defined == FldMd.Defined));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualGetData(TGetDateValueEvent VirtualGetData)
        {
            this.SetVirtualGetData(VirtualGetData);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnVirtualSetData(TSetDateValueEvent Value)
        {
            this.FVirtualSetData = Value;
        }

        /// <summary>
        /// Same two paths as the other fields, except that on the stored path Defined follows
        /// whether the new date is nonzero.
        /// </summary>
        internal void SetValue(TDateTime aValue)
        {
            if (this.FVirtualSetData != null)
            {
                this.FVirtualSetData(this, aValue);
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
            }
            else if (this.FValue != aValue)
            {
                this.FValue = aValue;
                // Assigning the zero date marks the field undefined; assigning any other date
                // marks it defined.
                base.Defined = aValue != (TDateTime) 0.0;
                base.NotifyObservers(TObserverEvent.oeValueChanged, null, -1);
                base.CheckForGridUpdate();
                base.Changed = true;
            }
        }

        internal void SetVirtualGetData(TGetDateValueEvent VirtualGetData)
        {
            this.FVirtualGetData = VirtualGetData;
        }

        /// <summary>
        /// Unlike the numeric types, a missing "v" child resets the value to the zero date instead
        /// of keeping the old one.
        /// </summary>
        public override void SetXmlValue(IXMLNode ModelElement)
        {
            string str;
            ModelElement = ModelElement.GetChildNodes().FindNode("v");
            base.Defined = (ModelElement != null) ? true : false;
            if (this.FDefined)
            {
                // An empty "v" element leaves the field defined but holding the zero date; this is
                // how ToXmlElement writes a defined zero date.
                str = ModelElement.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    // The "yyyy-M-d" pattern accepts month and day with or without a leading zero,
                    // so it reads the padded form that ToXmlElement writes. Text that does not
                    // match throws.
                    this.FValue = (TDateTime) DateTime.ParseExact(str, "yyyy-M-d", null);
                }
                else
                {
                    // An empty "v" text gives the zero date while the field stays defined.
                    this.FValue = (TDateTime) 0.0;
                }
            }
            else
            {
                // A missing "v" child leaves the field undefined and holding the zero date.
                this.FValue = (TDateTime) 0.0;
            }
        }

        /// <summary>
        ///     Return the address type
        /// </summary>
        public override IxreVo.TAddressType GetAddressType()
        {
            return IxreVo.TAddressType.atDateTime;
        }

        /// <summary>
        /// Writes a "v" child only for defined fields: empty text for the zero date, otherwise the
        /// date padded as year-month-day.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, TWriteXmlParam Param = null)
        {
            string str;
            IXMLNode node = base.ToXmlElement(ParentElement, Param);
            if (this.FDefined)
            {
                // The zero date is written as empty text rather than formatted, and SetXmlValue
                // reads empty text back as the zero date.
                if (this.FValue == (TDateTime) 0.0)
                {
                    TMd.AppendTextNode(null, node, "v", "");
                }
                else
                {
                    // The fixed "yyyy-MM-dd" pattern keeps files independent of the locale's date
                    // format.
                    str = ((DateTime) this.FValue).ToString("yyyy-MM-dd");
                    TMd.AppendTextNode(null, node, "v", str);
                }
            }
            return node;
        }

        /// <summary>
        /// The format argument is ignored. The result is empty for an undefined field or a zero
        /// date; otherwise it is the date in the locale's short date form.
        /// </summary>
        public override string ToString(string Format)
        {
            string str;
            // Checks FDefined together with Value, so a zero date from a virtual getter also
            // yields "".
            if (this.FDefined && (this.Value != (TDateTime) 0.0))
            {
                str = SysUtils.DateToStr(this.Value);
            }
            else
            {
                str = "";
            }
            return str;
        }

        public override TDateTime ValueAsDateTime()
        {
            return this.Value;
        }

        /// <summary>
        /// Reads and writes go through GetValue and SetValue, so a zero-date assignment on the
        /// stored path also clears Defined.
        /// </summary>
        [Browsable(false)]
        public TDateTime Value
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                this.SetValue(value);
            }
        }

        [Browsable(false)]
        public event TGetDateValueEvent OnVirtualGetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVirtualGetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.set_OnVirtualGetData((TGetDateValueEvent) Delegate.Remove(this.FVirtualGetData, value));
            }
        }

        [Browsable(false)]
        public event TSetDateValueEvent OnVirtualSetData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnVirtualSetData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the held setter clears it; removing any other handler leaves the held
                // one in place.
                this.set_OnVirtualSetData((TSetDateValueEvent) Delegate.Remove(this.FVirtualSetData, value));
            }
        }

        static TDateMd()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }

        public TDateMd()
        {
        }

        /// <summary>
        /// Sets Id and Caption only; FValue starts as the zero date and Defined is left to the base
        /// constructor.
        /// </summary>
        public TDateMd([In] string Id, [In] string Caption) : base(Id, Caption)
        {
        }
    }
}

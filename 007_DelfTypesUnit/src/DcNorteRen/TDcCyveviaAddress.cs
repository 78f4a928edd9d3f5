/*
 * Addresses a value in a form by form name, page, instance, field, row and attribute, or marks a
 * loop over instances or rows. Instance and row each pair a value with a status, so a position can
 * be fixed, defaulted or unused, or left for a loop to fill. The value status chooses between a
 * field value and an attribute. The class round-trips through XML child nodes, orders itself after
 * the base comparison, duplicates itself field by field and converts itself into a Delf address.
 * The unit's status-letter tables drive both the XML text and the debug string.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DcNorteRen
{
	[TUnitName("DcNorteRen")]
	public class TDcCyveviaAddress : NorteRen.TCyveviaAddress
	{
		static TDcCyveviaAddress()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DcNorteRen.Units.DcNorteRen).TypeHandle);
		}

		
		internal TDcLoopType FLoopAddressType ;

		
		internal string FForm;

		
		/// <summary>
		/// A page of 0 or less selects a form address rather than a page address in GetDelfAddress,
		/// and page 0 makes the loop iterator infer an instance loop.
		/// </summary>
		internal int FPage;

		
		/// <summary>
		/// Holds either decimal instance text or an alias; Instance parses it on every read.
		/// </summary>
		internal string FInstanceStr;

		
		internal TDcInstanceStatus FInstanceStatus;

		
		internal int FField;

		
		/// <summary>
		/// Meaningful when FRowStatus is use-row. Construction leaves it at -1, and so does loading
		/// for any other row text.
		/// </summary>
		internal int FRow;

		
		internal TDcRowStatus FRowStatus;

		
		internal TDcValueStatus FValueStatus;

		
		internal string FFieldAttribute;

		
		internal string FAttribute;

		/// <summary>
		/// Parses the instance text on every call. When the text is not an integer, it raises a
		/// formatted exception that names the alias and the debug string, after publishing the
		/// caught exception in E.
		/// </summary>
		internal int GetInstance()
		{
			int result;
			try
			{
				result = Borland.Vcl.Units.SysUtils.StrToInt(this.FInstanceStr);
			}
			catch (System.Exception E)
			{
				object exceptionObject = (E is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
				Borland.Delphi.Units.System.E = (Exception)exceptionObject;
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDcCyveviaAddress.GetInstance: The Instance alias %s has not been set.(%s)", new object[]
				{
					this.FInstanceStr,
					this.GetAsDebugString()
				});
			}
			return result;
		}

		/// <summary>
		/// Overwrites any alias with decimal text and leaves the instance status unchanged.
		/// </summary>
		internal void SetInstance([In]int Value)
		{
			this.FInstanceStr = Borland.Vcl.Units.SysUtils.IntToStr(Value);
		}

		/// <summary>
		/// These defaults differ from the ones LoadFromXmlNode starts from: here the page is 1, the
		/// instance text is -1 with default status, and the field is 1 with attribute value.
		/// </summary>
		public TDcCyveviaAddress() : base(DcJalreRix.TDcCyveviaAddressFactory.FactoryId())
		{
			this.FLoopAddressType = TDcLoopType.dcltNoLoop;
			this.FForm = "";
			this.FPage = 1;
			this.FInstanceStr = "-1";
			this.FInstanceStatus = TDcInstanceStatus.dcisDefault;
			this.FField = 1;
			this.FFieldAttribute = "value";
			this.FRow = -1;
			this.FRowStatus = TDcRowStatus.dcrsNotUsed;
			this.FValueStatus = TDcValueStatus.dcvsField;
		}

		/// <summary>
		/// Loop addresses show only the loop letter, form, page and field. Other addresses show
		/// instance and row as numbers only when their status is use, and as status letters
		/// otherwise. A value status that is neither field nor attribute leaves the result null.
		/// </summary>
		public override string GetAsDebugString()
		{
			string result = default(string);
			if ((int)this.FLoopAddressType > 0)
			{
				result = Borland.Vcl.Units.SysUtils.Format("DC loop=\"%s\", form=\"%s\", page=\"%d\", fld=\"%d\"", new object[]
				{
					DcNorteRen.Units.DcNorteRen.cDcLoopAddressTypeLetters[(int)this.FLoopAddressType],
					this.FForm,
					this.FPage,
					this.FField
				});
			}
			else
			{
				string str;
				if (this.FInstanceStatus == TDcInstanceStatus.dcisUseInstance)
				{
					str = this.FInstanceStr;
				}
				else
				{
					str = DcNorteRen.Units.DcNorteRen.cDcInstanceLetters[(int)this.FInstanceStatus];
				}
				string str2;
				if (this.FRowStatus == TDcRowStatus.dcrsUseRow)
				{
					str2 = Borland.Vcl.Units.SysUtils.IntToStr(this.FRow);
				}
				else
				{
					str2 = DcNorteRen.Units.DcNorteRen.cDcRowLetters[(int)this.FRowStatus];
				}
				TDcValueStatus dcValueStatus = this.ValueStatus;
				if (dcValueStatus != TDcValueStatus.dcvsField)
				{
					if (dcValueStatus == TDcValueStatus.dcvsAttribute)
					{
						result = Borland.Vcl.Units.SysUtils.Format("DC form=\"%s\", page=\"%d\", inst=\"%s\", attr=\"%s\"", new object[]
						{
							this.FForm,
							this.FPage,
							str,
							this.Attribute
						});
					}
				}
				else
				{
					result = Borland.Vcl.Units.SysUtils.Format("DC form=\"%s\", page=\"%d\", inst=\"%s\", fld=\"%d\", row=\"%s\", attr=\"%s\"", new object[]
					{
						this.FForm,
						this.FPage,
						str,
						this.FField,
						str2,
						this.FFieldAttribute
					});
				}
			}
			return result;
		}

		/// <summary>
		/// Assign runs first, then each field of this class is copied through its property.
		/// InstanceStr is copied rather than Instance, so an alias carries over without being
		/// parsed.
		/// </summary>
		public override IxreVo.ICyveviaAddress Duplicate()
		{
			TDcCyveviaAddress tDcCyveviaAddress = new TDcCyveviaAddress();
			tDcCyveviaAddress.Assign(this);
			tDcCyveviaAddress.LoopAddressType = this.FLoopAddressType;
			tDcCyveviaAddress.Form = this.FForm;
			tDcCyveviaAddress.Page = this.FPage;
			tDcCyveviaAddress.InstanceStr = this.FInstanceStr;
			tDcCyveviaAddress.InstanceStatus = this.FInstanceStatus;
			tDcCyveviaAddress.Field = this.FField;
			tDcCyveviaAddress.FieldAttribute = this.FFieldAttribute;
			tDcCyveviaAddress.Row = this.FRow;
			tDcCyveviaAddress.RowStatus = this.FRowStatus;
			tDcCyveviaAddress.ValueStatus = this.FValueStatus;
			tDcCyveviaAddress.Attribute = this.FAttribute;
			return tDcCyveviaAddress;
		}

		/// <summary>
		/// Orders first by the base comparison, and only when that is equal by the fields of this
		/// class. The cast assumes an equal base comparison means the other address is also a
		/// TDcCyveviaAddress.
		/// </summary>
		public override int Compare([In]IxreVo.ICyveviaAddress CyveviaAddress)
		{
			int result = base.Compare(CyveviaAddress);
			if (result == 0)
			{
				TDcCyveviaAddress tDcCyveviaAddress = (TDcCyveviaAddress)CyveviaAddress.GetAsObject();
				// Each step subtracts ordinals or numbers, so only the sign matters; page 2
				// against page 5 gives -3, and this address sorts first. Strings are compared with
				// CompareStr.
				result = (int)this.FLoopAddressType - (int)tDcCyveviaAddress.LoopAddressType;
				if (result == 0)
				{
					result = Borland.Vcl.Units.SysUtils.CompareStr(this.FForm, tDcCyveviaAddress.Form);
				}
				if (result == 0)
				{
					result = this.FPage - tDcCyveviaAddress.Page;
				}
				if (result == 0)
				{
					result = Borland.Vcl.Units.SysUtils.CompareStr(this.FInstanceStr, tDcCyveviaAddress.InstanceStr);
				}
				if (result == 0)
				{
					result = (int)this.FInstanceStatus - (int)tDcCyveviaAddress.InstanceStatus;
				}
				if (result == 0)
				{
					result = (int)this.FValueStatus - (int)tDcCyveviaAddress.ValueStatus;
				}
				if (result == 0)
				{
					// The value statuses are already equal here, so only the details of the shared
					// mode are compared.
					if (this.FValueStatus == TDcValueStatus.dcvsField)
					{
						result = this.FField - tDcCyveviaAddress.Field;
						if (result == 0)
						{
							result = Borland.Vcl.Units.SysUtils.CompareStr(this.FFieldAttribute, tDcCyveviaAddress.FieldAttribute);
						}
						if (result == 0)
						{
							result = this.FRow - tDcCyveviaAddress.Row;
						}
						if (result == 0)
						{
							result = (int)this.FRowStatus - (int)tDcCyveviaAddress.RowStatus;
						}
					}
					else if (this.FValueStatus == TDcValueStatus.dcvsAttribute)
					{
						result = Borland.Vcl.Units.SysUtils.CompareStr(this.FAttribute, tDcCyveviaAddress.Attribute);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Starts from its own defaults, not the constructor's: page -1, empty instance text with
		/// use status, no loop and field mode. Row status, field, field attribute and attribute are
		/// not reset, so a missing node leaves their earlier values in place. Unknown node names
		/// are skipped, and the nodes are applied in document order.
		/// </summary>
		public override void LoadFromXmlNode(IXMLNode RootElement)
		{
			base.LoadFromXmlNode(RootElement);
			this.FLoopAddressType = TDcLoopType.dcltNoLoop;
			this.FPage = -1;
			this.FInstanceStr = "";
			this.FInstanceStatus = TDcInstanceStatus.dcisUseInstance;
			this.FValueStatus = TDcValueStatus.dcvsField;
			int i = 0;
			int num = RootElement.GetChildNodes().GetCount() - 1;
			if (num >= i)
			{
				num += 1;
				do
				{
					IXMLNode nodeValue = RootElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(i));
					string nodeName = nodeValue.GetNodeName();
					if (System.String.CompareOrdinal(nodeName, "f") == 0)
					{
						this.FForm = nodeValue.GetText();
					}
					else
					{
						string text;
						if (System.String.CompareOrdinal(nodeName, "lt") == 0)
						{
							text = nodeValue.GetText();
							// The letters at index 1 and 2 of the loop table select the two loop
							// types; any other text leaves no loop.
							if (System.String.CompareOrdinal(text, DcNorteRen.Units.DcNorteRen.cDcLoopAddressTypeLetters[1]) == 0)
							{
								this.FLoopAddressType = TDcLoopType.dcltInstances;
							}
							else if (System.String.CompareOrdinal(text, DcNorteRen.Units.DcNorteRen.cDcLoopAddressTypeLetters[2]) == 0)
							{
								this.FLoopAddressType = TDcLoopType.dcltRowsInEndless;
							}
						}
						else if (System.String.CompareOrdinal(nodeName, "p") == 0)
						{
							this.FPage = Borland.Vcl.Units.SysUtils.StrToIntDef(nodeValue.GetText(), -1);
						}
						else if (System.String.CompareOrdinal(nodeName, "i") == 0)
						{
							text = nodeValue.GetText();
							this.FInstanceStr = "-1";
							// Index 2 means in loop and index 0 means default, and both keep the
							// -1 instance text. Any other text is stored as the instance itself,
							// with the status left at use.
							if (System.String.CompareOrdinal(text, DcNorteRen.Units.DcNorteRen.cDcInstanceLetters[2]) == 0)
							{
								this.FInstanceStatus = TDcInstanceStatus.dcisInLoop;
							}
							else if (System.String.CompareOrdinal(text, DcNorteRen.Units.DcNorteRen.cDcInstanceLetters[0]) == 0)
							{
								this.FInstanceStatus = TDcInstanceStatus.dcisDefault;
							}
							else
							{
								this.FInstanceStr = text;
							}
						}
						else if (System.String.CompareOrdinal(nodeName, "vs") == 0)
						{
							text = nodeValue.GetText();
							// Only A switches to attribute mode; any other text leaves field mode.
							if (System.String.CompareOrdinal(text, "A") == 0)
							{
								this.FValueStatus = TDcValueStatus.dcvsAttribute;
							}
						}
						else if (System.String.CompareOrdinal(nodeName, "fd") == 0)
						{
							this.FField = Borland.Vcl.Units.SysUtils.StrToIntDef(nodeValue.GetText(), -1);
						}
						else if (System.String.CompareOrdinal(nodeName, "fa") == 0)
						{
							this.FFieldAttribute = nodeValue.GetText();
						}
						else if (System.String.CompareOrdinal(nodeName, "r") == 0)
						{
							this.FRow = -1;
							text = nodeValue.GetText();
							// Uses the same letter scheme as the instance node. Any other text
							// sets use-row and parses the number, so 7 gives row 7 and non-numeric
							// text gives -1.
							if (System.String.CompareOrdinal(text, DcNorteRen.Units.DcNorteRen.cDcRowLetters[2]) == 0)
							{
								this.FRowStatus = TDcRowStatus.dcrsInLoop;
							}
							else if (System.String.CompareOrdinal(text, DcNorteRen.Units.DcNorteRen.cDcRowLetters[0]) == 0)
							{
								this.FRowStatus = TDcRowStatus.dcrsNotUsed;
							}
							else
							{
								this.FRowStatus = TDcRowStatus.dcrsUseRow;
								this.FRow = Borland.Vcl.Units.SysUtils.StrToIntDef(text, -1);
							}
						}
						else if (System.String.CompareOrdinal(nodeName, "a") == 0)
						{
							this.FAttribute = nodeValue.GetText();
						}
					}
					i++;
				}
				while (i != num);
			}
			// An empty field attribute loads as value. DoSaveToXmlNode omits fa for that default,
			// so an absent fa also gives value on a freshly constructed object.
			if (this.FValueStatus == TDcValueStatus.dcvsField)
			{
				if (System.String.IsNullOrEmpty(this.FFieldAttribute))
				{
					this.FFieldAttribute = "value";
				}
			}
		}

		/// <summary>
		/// Always writes f, lt, p, i and vs. It then writes fd, an optional fa and r in field mode,
		/// or a in any other mode. Instance and row are written as numbers only for the use
		/// statuses and as status letters otherwise, matching what LoadFromXmlNode reads.
		/// </summary>
		public override void DoSaveToXmlNode(IXMLNode ParentNode)
		{
			base.DoSaveToXmlNode(ParentNode);
			ParentNode.AddChild("f", -1).SetText(this.FForm);
			ParentNode.AddChild("lt", -1).SetText(DcNorteRen.Units.DcNorteRen.cDcLoopAddressTypeLetters[(int)this.FLoopAddressType]);
			ParentNode.AddChild("p", -1).SetText(Borland.Vcl.Units.SysUtils.IntToStr(this.FPage));
			string value;
			if (this.FInstanceStatus == TDcInstanceStatus.dcisUseInstance)
			{
				value = this.FInstanceStr;
			}
			else
			{
				value = DcNorteRen.Units.DcNorteRen.cDcInstanceLetters[(int)this.FInstanceStatus];
			}
			ParentNode.AddChild("i", -1).SetText(value);
			TDcValueStatus dcValueStatus = this.FValueStatus;
			if (dcValueStatus != TDcValueStatus.dcvsField)
			{
				if (dcValueStatus == TDcValueStatus.dcvsAttribute)
				{
					value = "A";
				}
			}
			else
			{
				value = "F";
			}
			ParentNode.AddChild("vs", -1).SetText(value);
			if (this.ValueStatus == TDcValueStatus.dcvsField)
			{
				ParentNode.AddChild("fd", -1).SetText(Borland.Vcl.Units.SysUtils.IntToStr(this.FField));
				// fa is left out for the default value, which the loader supplies back.
				if (System.String.CompareOrdinal(this.FFieldAttribute, "value") != 0)
				{
					ParentNode.AddChild("fa", -1).SetText(this.FFieldAttribute);
				}
				if (this.FRowStatus == TDcRowStatus.dcrsUseRow)
				{
					value = Borland.Vcl.Units.SysUtils.IntToStr(this.FRow);
				}
				else
				{
					value = DcNorteRen.Units.DcNorteRen.cDcRowLetters[(int)this.FRowStatus];
				}
				ParentNode.AddChild("r", -1).SetText(value);
			}
			else
			{
				ParentNode.AddChild("a", -1).SetText(this.Attribute);
			}
		}

		/// <summary>
		/// Only the form is exposed; any other id returns false with a null value.
		/// </summary>
		public override bool GetPropertyValue(IxreVo.TPropertyId PropertyId, out string Value)
		{
			bool result = true;
			if (PropertyId == IxreVo.TPropertyId.piForm)
			{
				Value = this.Form;
			}
			else
			{
				Value = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only the form can be set; any other id returns false and changes nothing.
		/// </summary>
		public override bool SetPropertyValue(IxreVo.TPropertyId PropertyId, string Value)
		{
			bool result = true;
			if (PropertyId == IxreVo.TPropertyId.piForm)
			{
				this.Form = Value;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Attribute mode asks the forms unit for a form address when the page is 0 or less, or a
		/// page address otherwise, and extends it with the attribute. Any exception there,
		/// including a non-numeric instance alias, yields null. Field mode builds the address
		/// directly without catching, so an alias that is not a number raises from Instance.
		/// </summary>
		public DelfAddressUnit.IDelfAddress GetDelfAddress(string PackageId, int RootId)
		{
			DelfAddressUnit.IDelfAddress result;
			if (this.ValueStatus == TDcValueStatus.dcvsAttribute)
			{
				try
				{
					if (this.Page <= 0)
					{
						result = DelfFormsUnit.TDelfForms.GetFormAddress(PackageId, RootId, this.Form, this.Instance).NewExtendWithAttribute(this.Attribute, false);
					}
					else
					{
						result = DelfFormsUnit.TDelfForms.GetPageAddress(PackageId, RootId, this.Form, this.Instance, this.Page).NewExtendWithAttribute(this.Attribute, false);
					}
				}
				catch (System.Exception E)
				{
					object exceptionObject = (E is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
					Borland.Delphi.Units.System.E = (Exception)exceptionObject;
					result = null;
					Borland.Delphi.Units.System.E = null;
				}
			}
			else
			{
				int row;
				// Row -1 is passed for a rows-in-endless loop address or an unused row. Otherwise
				// the row is shifted down by one, so Row 3 passes 2.
				if (this.FLoopAddressType == TDcLoopType.dcltRowsInEndless || this.FRowStatus == TDcRowStatus.dcrsNotUsed)
				{
					row = -1;
				}
				else
				{
					row = this.Row - 1;
				}
				// Writes the value default into the field itself before use, so this call can
				// change the object.
				if (System.String.IsNullOrEmpty(this.FFieldAttribute))
				{
					this.FFieldAttribute = "value";
				}
				result = DelfAddressUnit.TDelfAddressFactory.New(PackageId, RootId, this.Form, this.Instance, "sid" + Borland.Vcl.Units.SysUtils.IntToStr(this.Page), "", "", row, "F" + Borland.Vcl.Units.SysUtils.IntToStr(this.Field), this.FFieldAttribute, false);
			}
			return result;
		}

		[Browsable(false)]
		public TDcLoopType LoopAddressType
		{
			get
			{
				return this.FLoopAddressType;
			}
			set
			{
				this.FLoopAddressType = value;
			}
		}

		[Browsable(false)]
		public string Form
		{
			get
			{
				return this.FForm;
			}
			set
			{
				this.FForm = value;
			}
		}

		[Browsable(false)]
		public int Page
		{
			get
			{
				return this.FPage;
			}
			set
			{
				this.FPage = value;
			}
		}

		/// <summary>
		/// Each read parses the instance text and raises for an alias; each write replaces the text
		/// with the decimal number.
		/// </summary>
		[Browsable(false)]
		public int Instance
		{
			get
			{
				return this.GetInstance();
			}
			[param:In]
			set
			{
				this.SetInstance(value);
			}
		}

		[Browsable(false)]
		public string InstanceStr
		{
			get
			{
				return this.FInstanceStr;
			}
			set
			{
				this.FInstanceStr = value;
			}
		}

		[Browsable(false)]
		public TDcInstanceStatus InstanceStatus
		{
			get
			{
				return this.FInstanceStatus;
			}
			set
			{
				this.FInstanceStatus = value;
			}
		}

		[Browsable(false)]
		public int Field
		{
			get
			{
				return this.FField;
			}
			set
			{
				this.FField = value;
			}
		}

		[Browsable(false)]
		public string FieldAttribute
		{
			get
			{
				return this.FFieldAttribute;
			}
			set
			{
				this.FFieldAttribute = value;
			}
		}

		[Browsable(false)]
		public int Row
		{
			get
			{
				return this.FRow;
			}
			set
			{
				this.FRow = value;
			}
		}

		[Browsable(false)]
		public TDcRowStatus RowStatus
		{
			get
			{
				return this.FRowStatus;
			}
			set
			{
				this.FRowStatus = value;
			}
		}

		[Browsable(false)]
		public TDcValueStatus ValueStatus
		{
			get
			{
				return this.FValueStatus;
			}
			set
			{
				this.FValueStatus = value;
			}
		}

		[Browsable(false)]
		public string Attribute
		{
			get
			{
				return this.FAttribute;
			}
			set
			{
				this.FAttribute = value;
			}
		}
	}
}

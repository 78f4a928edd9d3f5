/*
 * Holds three helper types for XML storage. TDcReadAssemblage stores a read position as rootid,
 * form, instance and page, and setting a higher level resets the levels below it. TCrackedBinpath
 * asks interface instance 0 to turn a binary path into its text meta path and splits that text at
 * spaces into root, form, instance and page. TDcXmlArchiveMetadata is a plain record of three
 * strings with a Clear method.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfInterfaceUnit;
using DelfTypesUnit;
using DelfAddressUnit;

namespace DelfXmlStorageUnit
{
	[TUnitName("DelfXmlStorageUnit")]
	public class TDcReadAssemblage
	{
		internal int FRootid;
		internal string FForm;
		internal int FInstance;
		internal string FPage;
		internal string FStrPath;

		/// <summary>
		/// A new form invalidates the instance and page chosen for the previous form, so instance
		/// returns to -1 and page to empty.
		/// </summary>
		internal void SetForm([In] string Value)
		{
			FForm = Value;
			FInstance = -1;
			FPage = SysUtils.EmptyStr;
		}

		internal void SetInstance([In] int Value)
		{
			FInstance = Value;
			FPage = SysUtils.EmptyStr;
		}

		internal void SetPage([In] string Value)
		{
			FPage = Value;
		}

		/// <summary>
		/// This is the top level, so it clears all three lower levels; for example, setting rootid
		/// to 5 leaves form empty, instance -1 and page empty.
		/// </summary>
		internal void SetRootid([In] int Value)
		{
			FRootid = Value;
			FForm = SysUtils.EmptyStr;
			FInstance = -1;
			FPage = SysUtils.EmptyStr;
		}
        
		[Browsable(false)]
		public int rootid
		{
			get
			{
				return FRootid;
			}
			[param: In]
			set
			{
				SetRootid(value);
			}
		}

		[Browsable(false)]
		public string form
		{
			get
			{
				return FForm;
			}
			[param: In]
			set
			{
				SetForm(value);
			}
		}

		[Browsable(false)]
		public int instance
		{
			get
			{
				return FInstance;
			}
			[param: In]
			set
			{
				SetInstance(value);
			}
		}

		[Browsable(false)]
		public string page
		{
			get
			{
				return FPage;
			}
			[param: In]
			set
			{
				SetPage(value);
			}
		}

		/// <summary>
		/// strpath stands apart from the level chain; none of the setters reset it.
		/// </summary>
		[Browsable(false)]
		public string strpath
		{
			get
			{
				return FStrPath;
			}
			set
			{
				FStrPath = value;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TDcReadAssemblage()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DelfXmlStorageUnit.Units.DelfXmlStorageUnit).TypeHandle);
		}
	}

	[TUnitName("DelfXmlStorageUnit")]
	public class TCrackedBinpath
	{
		public string Root;
		public string FormName;
		public string Instance;
		public string Page;
		public string StringPath;
		public TBinPath bp;

		public bool CrackBinpath(TBinPath Binpath)
		{
			return CrackBinpath(Binpath, TMetaTag.MetaNone);
		}

		/// <summary>
		/// Clears the parsed fields and keeps Binpath in bp. It then requests the meta path and
		/// fills as many levels as there are spaces in the returned text. The StringPath field is
		/// not cleared here but is overwritten by the reply.
		/// </summary>
		public bool CrackBinpath(TBinPath Binpath, TMetaTag MetaTag)
		{
            bool result = false;
    
   			TStrToBinMsgArgObj StrToBin;
			string tempstr;
			int x;

			bp = Binpath;
			Root = SysUtils.EmptyStr;
			FormName = SysUtils.EmptyStr;
			Instance = SysUtils.EmptyStr;
			Page = SysUtils.EmptyStr;
			StrToBin = new TStrToBinMsgArgObj();
			try
			{
				StrToBin.BinParam.Meta.BinPath.AssignFrom(Binpath);
				// The trimmed path is read before StrToBin is freed in the finally block; a failed
				// notice leaves tempstr null.
				tempstr = (TDelfInterface.GetInstance(0).NotifyDelf(TNotice.Delf_get_metapath, StrToBin) ? SysUtils.Trim(StrToBin.StrPath) : null);
			}
			finally
			{
				StrToBin.Free();
			}
			StringPath = tempstr;
			// The result depends only on whether the notice succeeded, not on how many levels were
			// found.
			result = tempstr != null;
			// Pos returns the 1-based index of the first space, or 0 when there is none.
			x = Borland.Delphi.Units.System.Pos(" ", tempstr);
			// Each space found moves one level deeper. When no further space exists, the remainder
			// is kept only if MetaTag names the level being read; otherwise that field stays
			// empty.
			if (x > 0)
			{
				Root = SysUtils.Trim(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(tempstr,1,x - 1));
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref tempstr, 1, x);
				tempstr = SysUtils.TrimLeft(tempstr);
				x = Borland.Delphi.Units.System.Pos(" ", tempstr);
				if (x > 0)
				{
					FormName = SysUtils.Trim(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(tempstr,2,x - 1 - 1));
					Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref tempstr, 1, x);
					tempstr = SysUtils.TrimLeft(tempstr);
					x = Borland.Delphi.Units.System.Pos(" ", tempstr);
					if (x > 0)
					{
						Instance = SysUtils.Trim(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(tempstr,1,x - 1));
						Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref tempstr, 1, x);
						tempstr = SysUtils.TrimLeft(tempstr);
						x = Borland.Delphi.Units.System.Pos(" ", tempstr);
						if (x > 0)
						{
							Page = SysUtils.Trim(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(tempstr,4,x - 1 - 3));
							Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref tempstr, 1, x);
							tempstr = SysUtils.Trim(tempstr);
							x = Borland.Delphi.Units.System.Pos(" ", tempstr);
							// After the page level, a remainder with no space becomes Page, but
							// only for MetaPage.
							if (x <= 0 && MetaTag == TMetaTag.MetaPage)
							{
								Page = SysUtils.Trim(tempstr);
								// A Page starting with 's' and longer than two characters is
								// re-derived from position 4 onward.
								if (Page[0] == 's' && Page.Length > 2)
									this.Page = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Page,4,Page.Length);
							}
						}
						else
						{
							if (MetaTag == TMetaTag.MetaPage)
							{
								Page = SysUtils.Trim(tempstr);
								if (Page[0] == 's' && Page.Length > 2)
									this.Page = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Page,4,Page.Length);
							}
						}
					}
					else
					{
						if (MetaTag == TMetaTag.MetaInstance)
							Instance = SysUtils.Trim(tempstr);
					}
				}
				else
				{                 
					// For MetaForm, text with only one space leaves the trimmed remainder in
					// FormName. For example, a root followed by a single form word fills FormName.
					if (MetaTag == TMetaTag.MetaForm)
					{
						FormName = SysUtils.Trim(tempstr);
						// A FormName beginning with 'B' is passed through the same routine used to
						// consume tempstr after each space.
						if (FormName.Length > 0 && FormName[0] == 'B')
							Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref FormName, 1, 1);
					}
				}
			}
			return result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TCrackedBinpath()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DelfXmlStorageUnit.Units.DelfXmlStorageUnit).TypeHandle);
		}
	}

	[TUnitName("DelfXmlStorageUnit")]
	public class TDcXmlArchiveMetadata
	{
		public string PresertYearVersion;
		public string VisualVersion;
		public string ApplicationTitle;

		/// <summary>
		/// Resets all three fields to empty strings.
		/// </summary>
		public void Clear()
		{
			PresertYearVersion = SysUtils.EmptyStr;
			VisualVersion = SysUtils.EmptyStr;
			ApplicationTitle = SysUtils.EmptyStr;   
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the unit's class initialization to run before this type is first used.
		/// </summary>
		static TDcXmlArchiveMetadata()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DelfXmlStorageUnit.Units.DelfXmlStorageUnit).TypeHandle);
		}
	}
}

/*
 * Enumerates the values of a loop address and writes the current value into matching addresses.
 * The constructor stores the root id and then works out the loop type. It fills the base list
 * either with the instance numbers of a form or with row numbers from 1 to the row count of an
 * endless field. Callers then step through the base iterator. UpdateAddress reads the current
 * value through Instance or Row and substitutes it into addresses of the same factory, provider
 * and form whose instance or row is marked as in the loop.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DcLoopIteratorUnit
{
	[TUnitName("DcLoopIteratorUnit")]
	public class TDcLoopIterator : ZalneVex.TCyveviaAddressIterator
	{
		static TDcLoopIterator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DcLoopIteratorUnit.Units.DcLoopIteratorUnit).TypeHandle);
		}

		internal int FRoot;

		internal DcNorteRen.TDcLoopType FLoopType;

		/// <summary>
		/// Ordinal, case-sensitive match of the form name against the loop address.
		/// </summary>
		internal bool InSameFormLoop(DcNorteRen.TDcCyveviaAddress Addr)
		{
			return System.String.CompareOrdinal(Addr.Form, ((DcNorteRen.TDcCyveviaAddress)base.LoopAddress.GetAsObject()).Form) == 0;
		}

		/// <summary>
		/// Returns true whenever the factory returns an address for the field's value attribute at
		/// row -1. The page and field numbers get the prefixes sid and F.
		/// </summary>
		internal bool IsEndless(DcNorteRen.TDcCyveviaAddress Addr, out DelfAddressUnit.IDelfAddress DelfAddr)
		{
			DelfAddr = DelfAddressUnit.TDelfAddressFactory.New("", this.FRoot, Addr.Form, Addr.Instance, "sid" + Borland.Vcl.Units.SysUtils.IntToStr(Addr.Page), "", "", -1, "F" + Borland.Vcl.Units.SysUtils.IntToStr(Addr.Field), "value", false);
			return DelfAddr != null;
		}

		/// <summary>
		/// Reads the field's RowCount attribute at the bin path of the address found by IsEndless,
		/// after FixPath trims that path. Returns 0 when either address is null.
		/// </summary>
		internal int EndlessRows(DcNorteRen.TDcCyveviaAddress Addr, DelfAddressUnit.IDelfAddress DelfAddr)
		{
			int result = 0;
			if (DelfAddr != null)
			{
				string text = DelfAddr.BinPath.ToStringPath();
				DelfAddr = DelfAddressUnit.TDelfAddressFactory.New("", this.FRoot, Addr.Form, Addr.Instance, "sid" + Borland.Vcl.Units.SysUtils.IntToStr(Addr.Page), "", FixPath(text), -1, "", "RowCount", false);
				if (DelfAddr != null)
				{
					result = DelfAttributesUnit.TDelfAttributes.GetIntAttribute(DelfAddr);
				}
			}
			return result;
		}

		/// <summary>
		/// Adds, as decimal text, each listed instance of the form that FormExists confirms; an
		/// empty list adds nothing. The list is freed in finally even when listing raises.
		/// </summary>
		internal void AddInstancesToList(DcNorteRen.TDcCyveviaAddress Addr)
		{
			DelfTypesUnit.TDelfInstanceList tDelfInstanceList = new DelfTypesUnit.TDelfInstanceList();
			try
			{
				DelfFormsUnit.TDelfForms.ListOfFormInstance("", this.FRoot, Addr.Form, tDelfInstanceList);
                var i = 0;
                int num = tDelfInstanceList.Count - 1;
                if (num >= i)
                {
                    num += 1;
                    do
                    {
                        if (DelfFormsUnit.TDelfForms.FormExists("", this.FRoot, Addr.Form, tDelfInstanceList[i]))
                        {
                            base.Add(Borland.Vcl.Units.SysUtils.IntToStr(tDelfInstanceList[i]));
                        }
                        i++;
                    }
                    while (i != num);
                }
			}
			finally
			{
				tDelfInstanceList.Free();
			}
		}

		/// <summary>
		/// An explicit loop type wins. With no loop type, page 0 means an instance loop, and a
		/// positive page, instance and field mean a row loop; otherwise the type stays no loop and
		/// the list stays empty. Short-circuit evaluation means Instance is parsed only when the
		/// page is positive, so a non-numeric instance alias raises only in that case.
		/// </summary>
		internal void GetLoopTypeFromAddress()
		{
			DcNorteRen.TDcCyveviaAddress tDcCyveviaAddress = (DcNorteRen.TDcCyveviaAddress)base.LoopAddress.GetAsObject();
			this.FLoopType = tDcCyveviaAddress.LoopAddressType;
			if (this.FLoopType == DcNorteRen.TDcLoopType.dcltNoLoop)
			{
				if (tDcCyveviaAddress.Page == 0)
				{
					this.FLoopType = DcNorteRen.TDcLoopType.dcltInstances;
				}
				else if (tDcCyveviaAddress.Page > 0 && tDcCyveviaAddress.Instance > 0 && tDcCyveviaAddress.Field > 0)
				{
					this.FLoopType = DcNorteRen.TDcLoopType.dcltRowsInEndless;
				}
			}
			if (this.FLoopType == DcNorteRen.TDcLoopType.dcltInstances)
			{
				tDcCyveviaAddress.InstanceStatus = DcNorteRen.TDcInstanceStatus.dcisDefault;
				this.AddInstancesToList(tDcCyveviaAddress);
			}
			else if (this.FLoopType == DcNorteRen.TDcLoopType.dcltRowsInEndless)
			{
				tDcCyveviaAddress.RowStatus = DcNorteRen.TDcRowStatus.dcrsNotUsed;
				DelfAddressUnit.IDelfAddress delfAddress;
				if (this.IsEndless(tDcCyveviaAddress, out delfAddress))
				{
					int rowCount = this.EndlessRows(tDcCyveviaAddress, delfAddress);
					// Adds the rows as text; a count of 3 adds 1, 2 and 3, and a count of 0 adds
					// nothing.
					int row = 1;
					if (rowCount >= row)
					{
						rowCount += 1;
						do
						{
							base.Add(Borland.Vcl.Units.SysUtils.IntToStr(row));
							row += 1;
						}
						while (row != rowCount);
					}
				}
			}
		}

		/// <summary>
		/// Raises if the current loop value is not integer text. GetInstance and GetRow parse the
		/// same value, so the caller must know which loop type is running.
		/// </summary>
		internal int GetInstance()
		{
			return Borland.Vcl.Units.SysUtils.StrToInt(base.CurrLoopValue());
		}

		internal int GetRow()
		{
			return Borland.Vcl.Units.SysUtils.StrToInt(base.CurrLoopValue());
		}

		/// <summary>
		/// FRoot must be set before GetLoopTypeFromAddress, which uses it to list instances or read
		/// the row count.
		/// </summary>
		public TDcLoopIterator(int Root, IxreVo.ICyveviaAddress LoopAddress) : base(LoopAddress)
		{
			this.FRoot = Root;
			this.GetLoopTypeFromAddress();
		}

		/// <summary>
		/// Changes the passed address in place, and only when its factory id, provider id and form
		/// all match the loop address and its status is in loop. The address then holds a fixed
		/// instance or row taken from the current loop value.
		/// </summary>
		public override void UpdateAddress(IxreVo.ICyveviaAddress Address)
		{
			if (this.FLoopType != DcNorteRen.TDcLoopType.dcltNoLoop)
			{
				if (System.String.CompareOrdinal(Address.FactoryId, base.LoopAddress.FactoryId) == 0)
				{
					if (System.String.CompareOrdinal(Address.ProviderId, base.LoopAddress.ProviderId) == 0)
					{
						DcNorteRen.TDcCyveviaAddress tDcCyveviaAddress = (DcNorteRen.TDcCyveviaAddress)Address.GetAsObject();
						DcNorteRen.TDcLoopType dcLoopType = this.FLoopType;
							switch (dcLoopType)
							{
							case DcNorteRen.TDcLoopType.dcltInstances:
								if (tDcCyveviaAddress.InstanceStatus == DcNorteRen.TDcInstanceStatus.dcisInLoop)
								{
									if (this.InSameFormLoop(tDcCyveviaAddress))
									{
										tDcCyveviaAddress.Instance = this.Instance;
										tDcCyveviaAddress.InstanceStatus = DcNorteRen.TDcInstanceStatus.dcisUseInstance;
									}
								}
								break;
							case DcNorteRen.TDcLoopType.dcltRowsInEndless:
								if (tDcCyveviaAddress.RowStatus == DcNorteRen.TDcRowStatus.dcrsInLoop)
								{
									if (this.InSameFormLoop(tDcCyveviaAddress))
									{
										tDcCyveviaAddress.Row = this.Row;
										tDcCyveviaAddress.RowStatus = DcNorteRen.TDcRowStatus.dcrsUseRow;
									}
								}
								break;
						}
					}
				}
			}
		}

		[Browsable(false)]
		public DcNorteRen.TDcLoopType LoopType
		{
			get
			{
				return this.FLoopType;
			}
			set
			{
				this.FLoopType = value;
			}
		}

		[Browsable(false)]
		public int Instance
		{
			get
			{
				return this.GetInstance();
			}
		}

		[Browsable(false)]
		public int Row
		{
			get
			{
				return this.GetRow();
			}
		}

		/// <summary>
		/// Drops the first four space-separated tokens, then cuts at the second space from the end.
		/// For a b c d X/Y e f, the first pass removes a b c d; the backward scan then stops at the
		/// space before e, giving X/Y. When no space is left, IndexOf gives -1 and nothing is
		/// removed. With fewer than two remaining spaces, the text is kept whole.
		/// </summary>
		private static string FixPath(string PathStr)
		{
			string path = PathStr ?? "";
			for (int step = 0; step < 4; step++)
			{
				path = path.Remove(0, path.IndexOf(' ') + 1);
			}
			int spaces = 0;
			int length = path.Length;
			// Length is decremented after each check, so when the second space is found, length
			// ends at that space's index and the substring leaves the space out.
			for (; spaces < 2 && length > 0; length--)
			{
				if (path[length - 1] == ' ')
				{
					spaces++;
				}
			}
			if (spaces == 2)
			{
				path = path.Substring(0, length);
			}
			return path;
		}
	}
}

/*
 * Builds and copies lists of status entries, each holding a status id, a checked flag, a date and
 * a display text. ParseVarArr reads rows from a two-dimensional variant array into new entries.
 * SetStatusIdText fills in each entry's text by asking the Tiger connection to translate its id
 * for a given service and stage.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace tiStatusListUnit
{
	using tiTigerConnectionUnit;
	
	public class TTiStatusList : TObjectList
	{
		/// <summary>
		/// Reads rows from the first dimension's low bound to its high bound. Column 0 gives the
		/// status id, column 1 the checked flag and column 2 the date, with a null date stored as
		/// 0. Input that is not a variant array adds nothing.
		/// </summary>
		internal void ParseVarArr([OleVariant] object VarArr)
		{
			int TmpStart;
			int TmpEnd;
			int FinalValue;
			if (Borland.Vcl.Units.Variants.VarIsArray(VarArr))
			{
				TmpStart = Borland.Vcl.Units.Variants.VarArrayLowBound(VarArr, 1);
				TmpEnd = Borland.Vcl.Units.Variants.VarArrayHighBound(VarArr, 1);
				FinalValue = TmpStart;
				if (TmpEnd >= FinalValue)
				{
					// TmpEnd is raised by one so the do-while stops after the high-bound row;
					// bounds 1 and 3 give rows 1, 2 and 3.
					TmpEnd = TmpEnd + 1;
					do
					{
						Add(new TTiStatusListItem(
							System.Convert.ToInt32(OleVariantHelper.get_Items(VarArr, new int[] { TmpStart, 0 })),
							System.Convert.ToBoolean(OleVariantHelper.get_Items(VarArr, new int[] { TmpStart, 1 })),
							Borland.Vcl.Units.Variants.VarIsNull(OleVariantHelper.get_Items(VarArr, new int[] { TmpStart, 2 })) ? (TDateTime)0 : 
								Borland.Vcl.Units.Variants.VarToDateTime(OleVariantHelper.get_Items(VarArr, new int[] { TmpStart, 2 }))));
						++TmpStart;
					} while (!(TmpStart == TmpEnd));
				}
			}
		}
		
		public TTiStatusList() : base()
		{}

		public TTiStatusList(System.Boolean AOwnsObjects) : base(AOwnsObjects)
		{}
		
		public void SetStatusIdText(int ServiceId, int StageId)
		{
			int Loop;
			int FinalValue;
			Loop = 0;
			FinalValue = this.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					((TTiStatusListItem)get_Items(Loop)).SetStatusIdText(
						ServiceId, StageId);
					++Loop;
				} while (!(Loop == FinalValue));
			}
		}
		
		public void Assign(TTiStatusList StatusList)
		{
			TTiStatusListItem Item;
			int Loop;
			int FinalValue;
			Clear();
			Loop = 0;
			FinalValue = StatusList.Count-1;
			if (Loop <= FinalValue)
			{
				FinalValue++;
				do
				{
					Item = new TTiStatusListItem();
					Item.Assign(((TTiStatusListItem)StatusList.get_Items(Loop)));
					Add(Item);
					++Loop;
				} while (!(Loop == FinalValue));
			}
		}
	}
	
	public class TTiStatusListItem : System.Object
	{
		/// <summary>
		/// Only SetStatusIdText or Assign sets FStatusIdText, because the StatusIdText property has
		/// no setter.
		/// </summary>
		internal bool FChecked;
		internal int FStatusId;
		internal TDateTime FDateTime;
		internal string FStatusIdText;
		
		public TTiStatusListItem(int aStatusId, bool aChecked, TDateTime aDateTime) : base()
		{
			FChecked = aChecked;
			FStatusId = aStatusId;
			FDateTime = aDateTime;
		}

		public TTiStatusListItem() : base()
		{
		}
		
		[Browsable(false)]
		public int StatusId
		{
			get
			{
				return FStatusId;
			}
			set
			{
				FStatusId = value;
			}
		}
		
		[Browsable(false)]
		public string StatusIdText
		{
			get
			{
				return FStatusIdText;
			}
		}
		
		[Browsable(false)]
		public TDateTime DateTime
		{
			get
			{
				return FDateTime;
			}
			set
			{
				FDateTime = value;
			}
		}
		
		[Browsable(false)]
		public bool Checked
		{
			get
			{
				return FChecked;
			}
			set
			{
				FChecked = value;
			}
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
			
		public void SetStatusIdText(int ServiceId, int StageId)
		{
			this.FStatusIdText = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.StatusIdToText(ServiceId, StageId, this.FStatusId);
		}
		
		/// <summary>
		/// Copies all four fields, including the text already looked up, so the copy needs no new
		/// lookup.
		/// </summary>
		public void Assign(TTiStatusListItem StatusListItem)
		{
			this.FChecked = StatusListItem.FChecked;
			this.FStatusId = StatusListItem.FStatusId;
			this.FDateTime = StatusListItem.FDateTime;
			this.FStatusIdText = StatusListItem.FStatusIdText;
		}
	}
}

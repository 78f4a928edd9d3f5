/*
 * A string list that owns the objects paired with its strings and finds the lowest unused numbered
 * id with a fixed prefix. Clear, Delete and Dispose free the objects they drop.
 */
namespace SortedIdObjectListUnit {
	using System;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	
	/* Units */
	namespace Units {
		public sealed partial class SortedIdObjectListUnit {
		}
	}
	
	/* Types */
	[TUnitNameAttribute("SortedIdObjectListUnit")]
	public class TSortedIdObjectList : TStringList, IDisposable {
		internal string FIdPrefix;
		protected internal bool Disposed_;
		
		public TSortedIdObjectList([In] string IdPrefix) {
			FIdPrefix = IdPrefix;
		}
		
		public override void Clear() {
			int I;
			int Last;
			I = 0;
			Last = Count - 1;
			if (Last >= I) {
				Last++;
				do {
					// Each slot is set to null after its object is freed, so the list holds no
					// freed object when base.Clear runs.
					TObjectHelper.Free(get_Objects(I));
					set_Objects(I, null);
					I++;
				} while (I != Last);
			}
			base.Clear();
		}
		
		public int Add([In] string S, object Obj) {
			return AddObject(S, Obj);
		}
		
		public override void Delete(int Index) {
			TObjectHelper.Free(get_Objects(Index));
			base.Delete(Index);
		}
		
		public virtual void Dispose() {
			if (!Disposed_) {
				int I;
				int Last;
				I = 0;
				Last = Count - 1;
				if (Last >= I) {
					Last++;
					do {
						TObjectHelper.Free(get_Objects(I));
						set_Objects(I, null);
						I++;
					} while (I != Last);
				}
				Disposed_ = true;
			}
		}
		
		public string GetFirstFreeId() {
			int Last, PrefixLength;
			string Text, NumText;
			int Num = 0;
			PrefixLength = (FIdPrefix != null ? FIdPrefix.Length : 0);
			Num = 0;
			Last = Count - 1;
			if (Last >= Num) {
				Last++;
				do {
					Text = get_Strings(Num);
					// NumText is cut from Text starting at PrefixLength + 1; a suffix that is not
					// a number makes StrToInt raise.
					NumText = System.__n96faef23f3f411bd0cf79c45(Text, PrefixLength + 1, Text?.Length ?? 0);
					// The first index whose number differs wins: with prefix AL, ids parsing to 0,
					// 1, 3 give AL2 at index 2, while 0, 1 give AL2 from Count.
					if (SysUtils.StrToInt(NumText) != Num) {
						return FIdPrefix + SysUtils.IntToStr(Num);
					}
					Num++;
				} while (Num != Last);
			}
			return FIdPrefix + SysUtils.IntToStr(Count);
		}
		
		static TSortedIdObjectList() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedIdObjectListUnit.Units.SortedIdObjectListUnit).TypeHandle);
		}
	}
}

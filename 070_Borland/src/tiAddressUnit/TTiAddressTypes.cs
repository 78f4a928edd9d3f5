/*
 * A list that frees every item it holds before clearing, so clearing also releases the objects
 * themselves.
 */
using Borland.Vcl;

namespace tiAddressUnit
{
	public class TTiAddressTypes : TList
	{
		public override void Clear()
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
					Borland.Delphi.TObjectHelper.Free(get_Items(Loop));
					++Loop;
				} while (!(Loop == FinalValue));
			}
			base.Clear();
		}
	}
}

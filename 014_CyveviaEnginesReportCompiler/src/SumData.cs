/*
 * Keeps running sums keyed by a reference name, each with a stack of saved states.
 * SumDataItem.AddValue raises both the current value and the total, while Clear(false) resets only
 * the current value. For example, AddValue(3), AddValue(4), Clear(false), AddValue(5) leaves the
 * value at 5 and the total at 12. Item is always the top of the stack.
 */
using System;
using System.Collections;

namespace Cyvevia.Engines.ReportCompiler
{
	class SumDataItem
	{
		public double value_Renamed = 0;
		public bool nothingValue = true;
		public double totalValue = 0;
		public bool nothingTotalValue = true;

        public virtual void Assign(SumDataItem source)
		{
			value_Renamed = source.value_Renamed;
			totalValue = source.totalValue;
			nothingValue = source.nothingValue;
			nothingTotalValue = source.nothingTotalValue;
		}

		internal virtual void AddValue(double newValue)
		{
			value_Renamed += newValue;
			nothingValue = false;

			totalValue += newValue;
			nothingTotalValue = false;
		}

		public virtual void Clear(bool totalSum)
		{
			value_Renamed = 0;
			nothingValue = true;

			if (totalSum)
			{
				totalValue = 0;
				nothingTotalValue = true;
			}
		}
	}

    
    class SumData
    {
        public virtual SumDataItem Item
        {
            get
            {
                return (SumDataItem)values[values.Count - 1];
            }
        }


        public virtual string SumRef
        {
            get
            {
                return sumRef;
            }
        }


        string sumRef;
		ArrayList values;

		public SumData(String SumRef)
		{
			sumRef = SumRef;
		}

		public SumData(String SumRef, double value, int stackPos)
		{
			sumRef = SumRef;
			values = new ArrayList();
            for (int i = 0; i <= stackPos; i++)
                values.Add(new SumDataItem());

			AddValue(value);
		}

		public virtual void AddValue(double d)
		{
			Item.AddValue(d);
		}

		public virtual void Clear(bool totalSum)
		{
			Item.Clear(totalSum);
		}

		/// <summary>
		/// The new top starts as a copy of the old one, so sums continue from the pushed state.
		/// </summary>
		public virtual void Push()
		{
			SumDataItem i = new SumDataItem();
			i.Assign(Item);
			values.Add(i);
		}

		public virtual void Pop(bool restore)
		{
			SumDataItem currItem = Item;
			values.RemoveAt((values.Count) - 1);
			// With restore false, the popped values are copied into the new top, so sums made
			// inside the level are kept. With restore true, they are dropped.
			if (!restore)
				Item.Assign(currItem);
		}

		/// <summary>
		/// Two instances are equal when their SumRef strings match, which lets IndexOf find an
		/// entry using a throwaway instance.
		/// </summary>
		public override bool Equals(Object o)
		{
			return ((SumData)o).SumRef.Equals(sumRef);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

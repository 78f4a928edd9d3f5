/*
 * Growable stack of Value objects, where top counts the live entries. The first push allocates 16
 * slots; after that a full array grows by exactly one slot and copies every entry each time.
 * pop(cnt) only lowers top without checks, so cnt must not exceed Size. getItem returns undefined
 * for any index outside 0 to top-1.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{
	public class StackOfValues
	{
		public virtual int Size
		{
			get
			{
				return top;
			}
			
		}
		internal Value[] contents = null;
		internal int top = 0;
		
		public StackOfValues()
		{
		}
		
		public StackOfValues(StackOfValues stack)
		{
			// Copies only the live entries; a null source, or one that was never pushed to, leaves
			// this stack empty.
			if (stack != null && stack.contents != null)
			{
				this.contents = new Value[stack.top];
				this.top = stack.top;
				Array.Copy(stack.contents, 0, this.contents, 0, stack.top);
			}
		}
		
		public StackOfValues push(Value v)
		{
			if (contents == null)
			{
				contents = new Value[16];
			}
			else if(top == contents.Length)
			{
				Value[] tmp = contents;
				contents = new Value[top + 1];
				Array.Copy(tmp, 0, contents, 0, top);
			}
			contents[top++] = v;
			return this;
		}
		
		public StackOfValues pop(int cnt)
		{
			top -= cnt;
			return this;
		}
		
		public Value getItem(int index)
		{
			if (index >= top || index < 0)
			{
				return ValueUndefined.valueUndefined;
			}
			else
				return contents[index];
		}
		
		public override System.String ToString()
		{
			if (top == 0)
				return "null";
			else
			{
				System.String s = "[";
				for (int index = 0; index < top; index++)
				{
					s = s + contents[index].ToString() + ", ";
				}
				s += "]";
				return s;
			}
		}
	}
}

using System;
using System.Collections;
namespace Cyvevia.Engines.ReportCompiler
{
	/// <description> List environment stack data structure, used by report
	/// compiler engine
	/// </description>
	public class CompilerEnvironmentList
	{
		/// <summary> Add iterator to stack.
		/// <p><b>Note:</b> Thread-unsafe.</p>
		/// 
		/// </summary>
		/// <param name="element">Iterator to add.
		/// </param>
		public virtual void  add(CompilerListInterface element)
		{
			// Lists are kept in order of addition, so nested lists sit in order from outer to
			// inner.
			arrayList.Add(element);
		}
		
		/// <summary> Get iterator from stack.
		/// 
		/// </summary>
		/// <param name="index">Iterator position in stack.
		/// 
		/// </param>
		/// <returns> Iterator.
		/// </returns>
		public virtual CompilerListInterface get_Renamed(int index)
		{
			// An index outside 0 to size()-1 throws from ArrayList.
			return (CompilerListInterface) arrayList[index];
		}
		
		/// <summary> Returns the index of an iterator in the stack.
		/// 
		/// </summary>
		/// <param name="element">Iterator to search for.
		/// </param>
		/// <returns> Index of the iterator in the stack.
		/// </returns>
		public virtual int indexOf(CompilerListInterface element)
		{
			return arrayList.IndexOf(element);
		}
		
		/// <summary> Returns the last index of an iterator in the stack.
		/// 
		/// </summary>
		/// <param name="element">Iterator to search for.
		/// </param>
		/// <returns> Last index of the iterator in the stack.
		/// </returns>
		public virtual int lastIndexOf(CompilerListInterface element)
		{
			// The same iterator can appear more than once; this finds the latest, innermost one.
			return arrayList.LastIndexOf(element);
		}
		
		/// <summary> Delete iterator from stack.
		/// <p><b>Note:</b> Thread-unsafe.</p>
		/// 
		/// </summary>
		/// <param name="index">Iterator position in stack.
		/// 
		/// </param>
		/// <returns> Iterator.
		/// </returns>
		public virtual CompilerListInterface remove(int index)
		{
			System.Object ret = arrayList[index];
			arrayList.RemoveAt(index);
			return (CompilerListInterface) ret;
		}
		
		/// <summary> Delete last item from stack.
		/// 
		/// </summary>
		/// <returns> Iterator.
		/// </returns>
		public virtual CompilerListInterface removeLastItem()
		{
			// Throws on an empty stack, because index -1 is out of range.
			System.Object ret = arrayList[arrayList.Count - 1];
			arrayList.RemoveAt(arrayList.Count - 1);
			return (CompilerListInterface) ret;
		}
		
		/// <summary> Replace an iterator in stack.
		/// <p><b>Note:</b> Thread-unsafe.</p>
		/// 
		/// </summary>
		/// <param name="index">Iterator position in stack.
		/// </param>
		/// <param name="element">New iterator.
		/// 
		/// </param>
		/// <returns> Previous iterator at position.
		/// </returns>
		public virtual CompilerListInterface set_Renamed(int index, CompilerListInterface element)
		{
			System.Object ret = arrayList[index];
			arrayList[index] = element;
			return (CompilerListInterface) ret;
		}
		
		/// <summary> Get size of iterator stack.
		/// 
		/// </summary>
		/// <returns> Size of iterator stack.
		/// </returns>
		public virtual int size()
		{
			return arrayList.Count;
		}
		
		/// <summary> List of list iterators</summary>
		private System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
	} // End class: CompilerEnvironmentList
}

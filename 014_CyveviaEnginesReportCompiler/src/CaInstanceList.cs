using System;
namespace Cyvevia.Engines.ReportCompiler
{
	
	
	/// <summary> Array iterator handling CA instance array.</summary>
	class CaInstanceList:CompilerListInterface
	{
		
		/// <summary> Constructor.</summary>
		/// <param name="wpDataId">Workpackage reference.
		/// </param>
		/// <param name="address">Address of the instance array.
		/// </param>
		public CaInstanceList(long wpDataId, System.String address)
		{
			// The provider keeps the iteration state keyed by wpDataId; this object holds no
			// cursor of its own.
			this.wpDataId = wpDataId;
			this.address = address;
            // The section opens at construction; it is closed in eol() once the end is reached.
            CaCompilerAddress.DataAPI.beginSectionCA(wpDataId, this.address);
		}
		
		/// <summary> Moves iterator to first element in array.</summary>
		/// <seealso cref="CompilerListInterface.first">
		/// </seealso>
		virtual public void  first()
		{
		}
		
		/// <summary> Moves iterator to last element in array.</summary>
		/// <seealso cref="CompilerListInterface.last">
		/// </seealso>
		virtual public void  last()
		{
		}
		
		/// <summary> Moves iterator to next element in array.</summary>
		/// <seealso cref="CompilerListInterface.next">
		/// </seealso>
		virtual public void  next()
		{
            // Moves the provider's cursor, which all field reads for this data id then follow.
            CaCompilerAddress.DataAPI.nextCA(wpDataId);
		}
		
		/// <summary> Moves iterator to previous element in array.</summary>
		/// <seealso cref="CompilerListInterface.previous">
		/// </seealso>
		virtual public void  previous()
		{
		}
		
		/// <summary> Detect end of array.
		/// 
		/// </summary>
		/// <returns> true when iterator is after last element of array.
		/// </returns>
		/// <seealso cref="CompilerListInterface.eol">
		/// </seealso>
		virtual public bool eol()
		{
            // The section is ended on the first eol() that returns true; callers must keep calling
            // eol() until it does, or the section stays open.
            bool value = CaCompilerAddress.DataAPI.eolCA(wpDataId);
            if (value)
                CaCompilerAddress.DataAPI.endSectionCA(wpDataId);
			return value;
		}
		
		/// <summary> Detect beginning of array.
		/// 
		/// </summary>
		/// <returns> true when iterator is before first element of array.
		/// </returns>
		/// <seealso cref="CompilerListInterface.bol">
		/// </seealso>
		virtual public bool bol()
		{
			// Always false because backward movement is not supported.
			return false;
		}
		
		/// <summary> Workpackage reference.</summary>
		private long wpDataId;
		
		/// <summary> Address of the instance array.</summary>
		private String address;
	} // End class: CaInstanceList
}

/*
 * Wraps TDGDStream construction in a factory object: the static constructor stores one factory in
 * jc and runs TDGDStream's static initializer, and CreateInstance passes its five arguments
 * straight to the TDGDStream constructor.
 */
using Borland.Delphi;

using System;
using System.Runtime.InteropServices;


namespace DGDStreamUnit
{
    [TUnitName("DGDStreamUnit")]
	public partial class TDGDStream : IDisposable
	{
		
		[CLSCompliant(false), ComVisible(false)]
		public class TDGDStreamClass : __na21253d601aa31a4612b438b
		{
			public TDGDStreamClass() : base()
			{
				// Records TDGDStream as the type this factory produces.
				FInstanceTypeHandle = typeof(TDGDStream).TypeHandle;
			}
			
			static TDGDStreamClass()
			{
				jc = new TDGDStream.TDGDStreamClass();
				// Forces TDGDStream's static setup to run as soon as this factory type is
				// initialized, not at the first stream creation.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDGDStream).TypeHandle);
			}
			
			public virtual Object CreateInstance(System.String aDocumentKindsIncluded, System.String aFileName, System.Boolean aSystemTemplate, System.Boolean aExtendedEdit, NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager)
			{
				TDGDStream _;
				_ = new TDGDStream(aDocumentKindsIncluded, aFileName, aSystemTemplate, aExtendedEdit, aStyleManager);
				return _;
			}
		}
	}
}

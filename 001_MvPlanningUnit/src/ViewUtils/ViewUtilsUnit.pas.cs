/*
 * Holds static set-up for ViewUtils: on first use it runs the ViewUtils unit's class constructor,
 * then builds the ExcludeControls array.
 */
using Borland.Vcl ;

namespace ViewUtils
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal partial struct g
	{
		static g()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ViewUtils.Units.ViewUtils).TypeHandle);
			// Holds six entries, taken one each from the form, frame, panel, tab sheet, page
			// control and scroll box classes.
			ExcludeControls=new Borland.Delphi.__na21253d601aa31a4612b438b[] {TCustomForm.__n26bf162959209fe75a5608a7.__nb235c1e93c71e7796b98d39c,TCustomFrame.__nff18e4c0f1c56ea513fc06a7.__nb235c1e93c71e7796b98d39c,TCustomPanel.__nde9186c65e245920356fb073.__nb235c1e93c71e7796b98d39c,TTabSheet.__n25a50bfd01e7b8d8d1a04b56.__nb235c1e93c71e7796b98d39c,TPageControl.__ne75938d8f0337acbf550edc5.__nb235c1e93c71e7796b98d39c,TScrollBox.__n94a25b5193f8c31ce6b2fe1f.__nb235c1e93c71e7796b98d39c};
		}
	}
} // ViewUtils

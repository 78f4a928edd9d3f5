/*
 * Attaches to TDGDPageSettingsFrame a nested factory with one static instance, which records the
 * frame's type handle and builds new frames for a given owner component.
 */
#pragma warning disable 1591

namespace DGDPageSettingsFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	
	#region TDGDPageSettingsFrame
	[TUnitNameAttribute("DGDPageSettingsFrameUnit")]
	public partial class TDGDPageSettingsFrame : Borland.Vcl.TFrame
	{
		
		#region TDGDPageSettingsFrameFactory
		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public class TDGDPageSettingsFrameFactory : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			
			/// <summary>
			/// Assigned by the static constructor, which runs before the first read, so a read
			/// returns the instance built there.
			/// </summary>
			public static TDGDPageSettingsFrameFactory Instance;
			
			public TDGDPageSettingsFrameFactory() : 
					base()
			{
				this.FInstanceTypeHandle = typeof(TDGDPageSettingsFrame).TypeHandle;
				this.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			
			static TDGDPageSettingsFrameFactory()
			{
				global::DGDPageSettingsFrameUnit.TDGDPageSettingsFrame.TDGDPageSettingsFrameFactory.Instance = new global::DGDPageSettingsFrameUnit.TDGDPageSettingsFrame.TDGDPageSettingsFrameFactory();
				// Instance is already set when the frame class's static constructor is forced
				// here, so that constructor can read it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDGDPageSettingsFrame).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new global::DGDPageSettingsFrameUnit.TDGDPageSettingsFrame(AOwner);
			}
		}
		#endregion
	}
	#endregion
}

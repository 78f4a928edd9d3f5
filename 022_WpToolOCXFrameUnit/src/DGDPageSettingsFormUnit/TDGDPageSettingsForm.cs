/*
 * Shows a modal dialog that hosts the page-settings frame for one tree node. It returns true only
 * when the user pressed OK and the frame recorded an edit, and in that case the frame has already
 * written its values back to the node.
 */
#region Using directives
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TreeNodePageSettingsDataUnit;
#endregion

namespace DGDPageSettingsFormUnit
{
	public class TDGDPageSettingsForm : TForm
	{
		public DGDPageSettingsFrameUnit.TDGDPageSettingsFrame DGDPageSettingsFrame;
		public TButton OkButton;
		public TButton CancelButton;
		
		public static bool Execute(TTreeNodePageSettingsData NodeData)
		{
			bool Result;
			// The form is created without an owner, so nothing else frees it; the finally block
			// must release it even if Init or ShowModal throws.
			TDGDPageSettingsForm DGDPageSettingsForm = new TDGDPageSettingsForm(null);
			try
			{
				DGDPageSettingsForm.DGDPageSettingsFrame.Init(NodeData);
				Result = (DGDPageSettingsForm.ShowModal() == Controls.mrOk);
				if (Result)
				{
					if (DGDPageSettingsForm.DGDPageSettingsFrame.AnythingChanged)
					{
						DGDPageSettingsForm.DGDPageSettingsFrame.SaveData();
					}
					else
					{
						// OK with no edits is reported as false, so callers can treat it like
						// Cancel and skip saving or refreshing.
						Result = false;
					}
				}
			}
			finally
			{
                DGDPageSettingsForm.Free();
			}
			return Result;
		}
		
		public TDGDPageSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		public TDGDPageSettingsForm(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, [System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 CreateNewMarker = default(TCustomForm.__n0be0df517a220723ab663310)) : base(AOwner, Dummy, CreateNewMarker) 
		{
		}
	}
}

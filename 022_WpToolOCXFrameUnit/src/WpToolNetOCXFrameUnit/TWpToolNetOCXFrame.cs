/*
 * Embeds an ActiveX wrapper control in a VCL frame. CreateOCX builds the control, loads its saved
 * state from resources, places it on a Windows Forms form and hands it to a TDgdWinFormContainer
 * aligned to fill the frame. Resize keeps that container matching the frame's client area. WndProc
 * forwards the messages that decide key handling to the control. OCX returns null until CreateOCX
 * has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;

using Borland.Vcl;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.DesignIntf;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Delphi.Consts;
using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Variants;
using Borland.Delphi.Units;
using Borland.Delphi.SysUtils;
using Borland.Vcl.Units;

namespace WpToolNetOCXFrameUnit
{
	[Borland.Delphi.TUnitName("WpToolNetOCXFrameUnit")]
	public partial class TWpToolNetOCXFrame : TFrame
	{
		static TWpToolNetOCXFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WpToolNetOCXFrameUnit.Units.WpToolNetOCXFrameUnit).TypeHandle);
		}

		public TWpToolNetOCXFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// For the three key-related messages, the control answers through DoPerformMsg, its result
		/// becomes the message result, and base handling is skipped. When no control exists yet,
		/// they fall through to default handling.
		/// </summary>
		protected internal override void WndProc(ref TMessage Message)
		{
			switch (Message.Msg)
			{
				case (int)Messages.WM_GETDLGCODE:
				case Controls.CM_DIALOGKEY:
				case Controls.CM_WANTSPECIALKEY:
					if (FOCX == null)
					{
						goto default;
					}
					Message.Result = (IntPtr)FOCX.DoPerformMsg(Message.Msg, (int)Message.WParam, (int)Message.LParam);
					break;
				default:
					base.WndProc(ref Message);
					break;
			}
		}

		protected internal override void Resize()
		{
			base.Resize();
			if (FContainer != null)
			{
				// Keeps the container matching the client area, and the container's own Resize
				// then stretches the hosted control.
				FContainer.BoundsRect = ClientRect;
			}
		}

		/// <summary>
		/// The container is freed and the helper form closed before the references are dropped and
		/// base teardown runs.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FContainer.Free();
				FOCX = null;
				if (FForm != null)
				{
					FForm.Close();
				}
				FForm = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// The control and the form are both given a size of 563x316, and the form's position
		/// (0,30) matches the offset passed to AddWinFormsControlAndParent.
		/// </summary>
		public void CreateOCX()
		{
			FForm = new System.Windows.Forms.Form();
			FOCX = new AxDocumentGeneratorOCX.AxWpToolFrameOCX();
			FOCX.Location = new System.Drawing.Point(12, 12);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager("DocumentGeneratorOCX", System.Reflection.Assembly.GetExecutingAssembly());
			FOCX.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axWpToolFrameOCX1.OcxState");
			FOCX.Size = new System.Drawing.Size(563, 316);
			FOCX.TabIndex = 0;
			FForm.Location = new System.Drawing.Point(0, 30);
			FForm.Size = new System.Drawing.Size(563, 316);
			FForm.Controls.Add(FOCX);

			FContainer = DgdWinFormContainer.Units.DgdWinFormContainer.AddWinFormsControlAndParent(this, FOCX, 0, 30);
			// alClient then overrides the container's size so that it fills the frame.
			FContainer.Align = TAlign.alClient;
			FContainer.Visible = true;
		}

		[System.ComponentModel.Browsable(false)]
		public AxDocumentGeneratorOCX.AxWpToolFrameOCX OCX
		{
			get
			{
				return FOCX;
			}
		}

		internal System.Windows.Forms.Form FForm;
		internal AxDocumentGeneratorOCX.AxWpToolFrameOCX FOCX;
		internal DgdWinFormContainer.TDgdWinFormContainer FContainer;
	}
}

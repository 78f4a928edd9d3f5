/*
 * Hosts a Windows Forms ActiveX table control inside a VCL frame. CreateOCX builds a hidden form
 * holding the control, restores its state from embedded resources, and reparents it into this
 * frame through a container. The message override hands keyboard-dialog messages to the control,
 * Resize keeps the container filling the frame, and Destroy tears down the container and form.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using Borland.Delphi.Units;
namespace XmlTableNetOCXFrameUnit
{
	[TUnitName("XmlTableNetOCXFrameUnit")]
	public partial class TXmlTableNetOCXFrame : TFrame
	{

		internal System.Windows.Forms.Form FForm;
		internal AxDocumentGeneratorOCX.AxXMLTableFrameOCX FOCX;
		internal DgdWinFormContainer.TDgdWinFormContainer FContainer;
		protected internal override void WndProc(ref Borland.Vcl.TMessage Message)
		{
			int MessageId;
			MessageId = (int)Message.Msg;
			// Keyboard-dialog messages are answered by the control itself so it can claim keys the
			// VCL would otherwise handle; all other messages take the normal path.
			if((FOCX != null) && (((MessageId == 135/*WM_GETDLGCODE*/) || (MessageId == 45061/*CM_DIALOGKEY*/)) || (MessageId == 45086/*CM_WANTSPECIALKEY*/)))
			{
				Message.Result = THandleHelper.op_Implicit(FOCX.DoPerformMsg(Message.Msg, (int)THandleHelper.op_Implicit(Message.WParam), (int)THandleHelper.op_Implicit(Message.LParam)));
			}
			else
			{
				base.WndProc(ref Message);
			}

		}

		protected internal override void Resize()
		{
			base.Resize();
			// Resize can arrive before CreateOCX has created the container, hence the null check.
			if(FContainer != null)
			{
				FContainer.BoundsRect = ClientRect;
			}
		}

		public override void Destroy()
		{
			if(!Disposed_)
			{
				FContainer.Free();
				FOCX = null;
				if(FForm != null)
				{
					FForm.Close();
				}

				FForm = null;
				base.Destroy();
				Disposed_ = true;
			}

		}

		public void CreateOCX()
		{
			FForm = new System.Windows.Forms.Form();
			FOCX = new AxDocumentGeneratorOCX.AxXMLTableFrameOCX();
			FOCX.Location = new System.Drawing.Point(12, 12);
			System.Resources.ResourceManager Res;
			Res = new System.Resources.ResourceManager("DocumentGeneratorOCX", System.Reflection.Assembly.GetExecutingAssembly());
			// The control's initial state is loaded from the embedded resource set instead of
			// being built in code.
			FOCX.OcxState = (System.Windows.Forms.AxHost.State)Res.GetObject("axXMLTableFrameOCX1.OcxState");
			FOCX.Size = new System.Drawing.Size(563, 316);
			FOCX.TabIndex = 0;
			FForm.Location = new System.Drawing.Point(0, 30);
			FForm.Size = new System.Drawing.Size(563, 316);
			FForm.Controls.Add(FOCX);
			// The control is moved from the hidden form into a VCL container parented to this
			// frame, which is then aligned to fill the client area.
			FContainer = DgdWinFormContainer.Units.DgdWinFormContainer.AddWinFormsControlAndParent(this, FOCX, 0, 30);
			FContainer.Align = TAlign.alClient;
			FContainer.Visible = true;
		}

		[Browsable(false)]
		public AxDocumentGeneratorOCX.AxXMLTableFrameOCX OCX { get { return FOCX; } }

		static TXmlTableNetOCXFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlTableNetOCXFrameUnit.Units.XmlTableNetOCXFrameUnit).TypeHandle);
		}
		public TXmlTableNetOCXFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{

		}



	}
}

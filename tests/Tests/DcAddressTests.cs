using AddressFrameInterfaceUnit;
using DcCyveviaAddressFrameUnit;
using DcNorteRen;
using NorvaTor;
using Xunit;

// 007's Dc units: a DC-engine address edited in its frame, saved as XML and resolved through the registered factory.
public class DcAddressTests
{
	[Fact]
	public void AddressEditedInItsFrameIsResolvedByTheAddressManager()
	{
		AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
		var Frame = new TDcCyveviaAddressFrame(null);
		((IAddressFrame)Frame).Init(null, false);
		Frame.FormEdit.Text = " INK2 "; Frame.PageEdit.Text = "2"; Frame.FieldEdit.Text = "7011"; Frame.RowEdit.Text = "x"; Frame.FieldAttributeEdit.Text = "value";
		Frame.InstanceRadioGroup.ItemIndex = 1; Frame.InstanceEdit.Text = "3";
		var A = (TDcCyveviaAddress)((IAddressFrame)Frame).Address.GetAsObject();
		Assert.Equal("INK2", A.Form);
		Assert.Equal(7011, A.Field);
		Assert.Equal(-1, A.Row); // not a number
		Assert.Equal(TDcValueStatus.dcvsField, A.ValueStatus);
		var R = TCyveviaAddressManager.GetInstance().GetAddress(A.GetAsXml());
		Assert.IsType<TDcCyveviaAddress>(R.GetAsObject());
		Assert.Equal(0, R.Compare(A));
	}
}

/*
 * Defines a string-typed format field. Both constructors give the base the atString address type,
 * and the marker constructor supplies an empty Id. XML load, XML save and Assign defer entirely to
 * the base class.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace FormatListUnit.Units
{
	[TUnitName("FormatListUnit")]
	public partial class FormatListUnit
	{
	}
}
namespace FormatListUnit
{
	using Units;
	
	[TUnitName("FormatListUnit")]
	public partial class TFormatString : TFormatFieldData
	{
		public enum TNoIdMarker : byte
		{
			NoId = 0
		}
		
		#region Methods
		
		public TFormatString([In] System.String Id)
		:
			base(Id, IxreVo.TAddressType.atString)
		{
		}
		[TIdentifier("CreateNoId")]
		public TFormatString([In] TFormatString.TNoIdMarker Marker = TFormatString.TNoIdMarker.NoId):
			base("", IxreVo.TAddressType.atString)
		{
		}

		public override void LoadFromXml(IXMLNode FormatNode)
		{
			base.LoadFromXml(FormatNode);
		}

		public override void SaveToXml(IXMLNode FormatNode)
		{
			base.SaveToXml(FormatNode);
		}

		/// <summary>
		/// Equality depends only on the other object's type: any TFormatString matches, whatever
		/// its Id or base state.
		/// </summary>
		public override System.Boolean Equal(TFormatFieldData FormatFieldData)
		{
			bool Result;
			Result = (FormatFieldData as TFormatString != null);
			return Result;
		}
		
		public System.String ToString(System.String S)
		{
			return S;
		}
		
		/// <summary>
		/// Copies by constructing with the same Id, then calling Assign so base-class state is
		/// carried over.
		/// </summary>
		public override TFormatFieldData Duplicate()
		{
			TFormatFieldData Result;
			Result = new TFormatString(Id);
			Result.Assign(this);
			return Result;
		}
		
		public override void Assign(TFormatFieldData FormatData)
		{
			base.Assign(FormatData);
		}
		#endregion
	}
}

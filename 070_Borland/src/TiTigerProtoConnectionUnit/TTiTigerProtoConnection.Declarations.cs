namespace TiTigerProtoConnectionUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Microsoft.CSharp;
	using System;
	
	
	[
		TUnitName("TiTigerProtoConnectionUnit")
	]
	public abstract partial class TTiTigerProtoConnection
		: IDisposable
	{
	}
}

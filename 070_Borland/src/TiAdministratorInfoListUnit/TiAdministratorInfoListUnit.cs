/*
 * Declares an administrator info item and its list, each with an empty body on its own base type.
 */
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Contnrs;
namespace TiAdministratorInfoListUnit
{
	public class TTiAdministratorInfo : TtiAdministratorInfoBase
	{
	}
	
	public class TTiAdministratorInfoList : TtiAdministratorInfoListBase
	{
	}
}

/*
 * Holds the debug states of file sharing, simple check-out and transaction analysis. The
 * constructor reads them once, and read-only properties expose them. GetState always yields
 * dmsNormal whatever node name it is given, so every module stays in its normal state and callers
 * fall back to their own defaults.
 */
namespace DebugModuleActivationUnit
{
using Borland.Delphi;
using Borland.Delphi.System;
using CyveviaSystemUtils;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit;
using System;


[TUnitName("DebugModuleActivationUnit")]
public class TDebugModules
{
	internal TDebugModuleState FFileSharing;
	internal TDebugModuleState FSimpleCheckOut;
	internal TDebugModuleState FTransactionAnalysis;
	
	//------------------------------------------
	// Property {
	
	internal TDebugModuleState GetFileSharing()
	{
			
		return FFileSharing;
	}


	internal TDebugModuleState GetSimpleCheckOut()
	{
		return FSimpleCheckOut;
	}


	internal TDebugModuleState GetTransactionAnalysis()
	{
		return FTransactionAnalysis;
	}
	// };

	// Reads a state value
	internal TDebugModuleState GetState(IXMLNode ParentNode, String NodeName)
	{
          return TDebugModuleState.dmsNormal;
	}

	public TDebugModules() : base()
	{
		// The node stays null; GetState ignores both arguments, so no XML is read here.
		IXMLNode aNode = null;
		FFileSharing = GetState(aNode, "FileSharing");
		FSimpleCheckOut = GetState(aNode, "SimpleCheckOut");
		FTransactionAnalysis = GetState(aNode, "TransactionAnalysis");
	}
	// Property {
	[System.ComponentModel.Browsable(false)]
	public TDebugModuleState FileSharing
	{
		get{
         return GetFileSharing();
		}
	}


	[System.ComponentModel.Browsable(false)]
	public TDebugModuleState TransactionAnalysis
	{
		get{
         return GetTransactionAnalysis();
		}
	}


	[System.ComponentModel.Browsable(false)]
	public TDebugModuleState SimpleCheckOut
	{
		get{
         return GetSimpleCheckOut();
		}
	}

  // };

	public void Free()
	{
		// Owners such as TReCustomerInfo.Destroy call this to release the instance.
		TObjectHelper.Free(this);
	}
  
}

} //End of namespace DebugModuleActivationUnit

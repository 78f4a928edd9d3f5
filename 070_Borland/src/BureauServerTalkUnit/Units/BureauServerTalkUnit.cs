/*
 * Releases three shared facade singletons at shutdown. Finalization copies each static instance
 * into a local object variable, because FreeAndNil takes its argument by reference as object, then
 * writes the nulled local back so each field ends up null. Initialize sets the handler and basic
 * talk fields to null.
 */
using Borland.Vcl;

namespace BureauServerTalkUnit.Units
{
public static class BureauServerTalkUnit
{

public static void Finalization()
{
		object BasicFacadeTalk = TBureauBasicFacadeTalk.FFacadeTalk;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref BasicFacadeTalk);
		TBureauBasicFacadeTalk.FFacadeTalk = BasicFacadeTalk as TBureauBasicFacadeTalk;
		object FacadeHandler = TBureauFacadeHandler.FInstance;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref FacadeHandler);
		TBureauFacadeHandler.FInstance = FacadeHandler as TBureauFacadeHandler;
		object OperationFacadeTalk = TBureauOperationFacadeTalk.FFacadeTalk;
		Borland.Vcl.Units.SysUtils.FreeAndNil(ref OperationFacadeTalk);
		TBureauOperationFacadeTalk.FFacadeTalk = OperationFacadeTalk as TBureauOperationFacadeTalk;
}

public static void Initialize()
{
	TBureauFacadeHandler.FInstance = null;
	TBureauBasicFacadeTalk.FFacadeTalk = null;
}
} /* class BureauServerTalkUnit */
} /* Namespace */

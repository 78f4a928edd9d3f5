// DelfExternalFunctionUnit.TDelfExternalFunctionManager.DispatchFunction: runs the registered host function that
// a rules callback names (element 0 of the message) on the message's parameters; the function writes its result
// back into the same message. An unknown name, or NoDispatch, answers nothing.
using DelfTypesUnit;

namespace DelfExternalFunctionUnit
{
  public partial class TDelfExternalFunctionManager
  {
    public void DispatchFunction(TBinMsgArgObj BinMsgArgObj, bool NetDirect)
    {
      var P = new TDelfExternalParamAndResult(BinMsgArgObj);
      int I = FNoDispatch ? -1 : Find(P.Name);
      if (I == -1) P.ResultAsNothing();
      else GetItems(I).DispatchFunction(P);
    }
  }
}

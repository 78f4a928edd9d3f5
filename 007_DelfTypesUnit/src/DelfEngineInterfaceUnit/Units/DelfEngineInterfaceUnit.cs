/*
 * Declares the operations a Delf engine offers, as one interface nested in a sealed holder class.
 * Most members return a string and take either nothing or a single string such as a form, instance
 * or attribute list, so inputs and results travel as text. Debug, DbgPrint and Implementation
 * return nothing. An implementing class must supply every member.
 */
using Borland.Delphi.Units;
using DelfTypesUnit.Units;

namespace DelfEngineInterfaceUnit.Units
{
	/// <summary>
	/// Основной интерфейс для обработки Delf
	/// </summary>
	public sealed class DelfEngineInterfaceUnit
	{
        #region Nested type: IDelfEngineInterface

        public interface IDelfEngineInterface
        {
            string Start();
            string GetData();
            string CreateForm(string bFormList);
            string CreateRoot();
            string DeleteForm(string bFormNoList);
            string DeleteRoot();
            string EndlessAdd(string bEndlessList);
            string EndlessClrList(string bEndlessList);
            string EndlessDelete(string bEndlessList);
            string EndlessInsert(string bEndlessList);
            string GetDefault(string bInstanceList);
            string GetMetaData(string tBindataList);
            /// <summary>
            /// An implementing class gets GetType(string) as an overload beside object.GetType(),
            /// which takes no arguments, so calls without an argument still reach the object
            /// method.
            /// </summary>
            string GetType(string bInstanceList);
            string IsLocked(string bInstanceList);
            string ReadData();
            string Reset();
            string SendMessage();
            string SetData();
            string SetDefault(string bInstanceList);
            /// <summary>
            /// Member names are matched exactly, so an implementation must keep the lower-case
            /// start of treeTraverser, getXField and setXField.
            /// </summary>
            string treeTraverser();
            string Undo();
            string WriteData();
            string SetLock(string bFormList);
            string StartEvaluation();
            string StopEvaluation();
            string ReEvaluate();
            string GetUndoTime(string bFormList);
            string CutUndo(string bFormList);

             // Methods used by DP, Journal, BP etc.

             string CreateQuery();

             string FindTableInstance();


             string Get(string command_fn);

             string Set(string command_fn);

             // Used for debugging to channel debug messages to
             // desired log frameworks
             void Debug(string msg);

             string GetAttr(string fAttrList);

            string SetAttr();
            string EvalXml();
            void DbgPrint(string text);
            string ReadOneField();
            string ReadBFormList();
            string ReadEFormList();
            string EvalAndGetField();
            string IsJava();
            string ReadFileHeader();
            string ForceUpdate();
            string ReadMetaData();
            string getXField();
            string setXField();

            string Renumberinstance();
            string GetVersion();

            string BunchOfAgain();
            void Implementation(string text);

            string GetTranscoderAttr();

            string DumpPackage();
        }
        #endregion
	}
}

/*
 * Reports whether the application runs from the IDE; it always answers false.
 */
namespace AuditBasicUnit
{
using Borland.Delphi;



[TUnitName("AuditBasicUnit")]
public partial class TIdeQuestions
{
	public static bool AppIsExecutedFromIde(MetaTIdeQuestions Self)
	{
            return false;
          }

}

}

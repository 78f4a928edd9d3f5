// The transaction-analysis program's names: its client-side key under the client register's HKLM key
// (Software\Renbenor Juridik\Klientregister\<name>, where TRunTA.GetTAPath reads ExecPath/StartPath).
namespace Transaktionsanalysdokument
{
    public static class TAAbbreviations
    {
        public const string TAClientAbbreviation = "Transaktionsanalys";
    }
}

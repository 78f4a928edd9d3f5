// Product class of CYVEVIADateUnit that the first commit uses and does not declare: a date held as a
// Delphi day number (days since 1899-12-30), 0 meaning no date.
namespace CYVEVIADateUnit
{
    public class TCyveviaDate
    {
        public double DelphiDateFactor;
        public bool IsValidDate() { return DelphiDateFactor >= 1; }
        public void Assign(TCyveviaDate Source) { DelphiDateFactor = Source.DelphiDateFactor; }
        public void Free() { }
    }
}

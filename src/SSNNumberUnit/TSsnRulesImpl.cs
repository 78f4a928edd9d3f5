// Product code of the SSN rule units that the first commit declares as empty shells (TSsnRulesSVEImpl,
// NORImpl, DANImpl, NLDImpl, ENUImpl): each country's number formats ("rules", 1-based, given as patterns
// whose letters stand for digits) and their checks; TSsnRulesImpl holds what the countries share.
using System;
using System.Linq;
using Borland.Delphi;
using CYVEVIADateUnit;

namespace SSNNumberUnit
{
    public partial class TSsnNumber
    {
        public class l : __na21253d601aa31a4612b438b { public l() { FInstanceTypeHandle = typeof(TSsnNumber).TypeHandle; } }
    }

    public partial class TSsnRules
    {
        /// <summary>The unit's initialisation (the wanted locale) runs before the rules are first used.</summary>
        static TSsnRules() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.SSNNumberUnit).TypeHandle); }
    }

    public abstract class TSsnRulesImpl
    {
        protected abstract string[] Rules { get; }
        protected abstract uint Locale { get; }
        protected abstract string Lang { get; }
        /// <summary>Numbers of two rules convert into each other when their kinds match (person / company).</summary>
        protected virtual int Kind(int Rule) { return 0; }
        /// <summary>The checked number in the country's canonical digits, or null when it is not valid.</summary>
        protected virtual string Canon(string s, int Rule) { string d = Digits(s); return Valid(d, Rule) ? d : null; }
        protected virtual bool Valid(string d, int Rule) { return true; }
        protected virtual string Format(string canon, int Rule)
        {
            char[] p = Rules[Rule - 1].ToCharArray(); int k = 0;
            for (int i = 0; i < p.Length; i++) if (char.IsLetter(p[i])) p[i] = canon[k++];
            return new string(p);
        }
        protected virtual bool SepOk(char p, char c) { return p == c; }
        protected virtual bool Company(string canon, int Rule) { return Kind(Rule) == 1; }
        protected virtual bool Male(string canon) { return false; }
        protected virtual DateTime? Birth(string canon) { return null; }
        protected virtual int CompanyType(string canon, int Rule) { return (int)(Company(canon, Rule) ? TCompanyType.ctUndetermined : TCompanyType.ctPerson); }

        protected static string Digits(string s) { return new string(s.Where(char.IsDigit).ToArray()); }
        protected static int N(string d, int i, int n) { return int.Parse(d.Substring(i, n)); }
        protected static DateTime? Date(int y, int m, int d)
        {
            return y >= 1800 && m >= 1 && m <= 12 && d >= 1 && d <= DateTime.DaysInMonth(y, m) ? new DateTime(y, m, d) : null;
        }
        /// <summary>Weighted digit sum modulo 11.</summary>
        protected static int Mod11(string d, params int[] w) { int s = 0; for (int i = 0; i < w.Length; i++) s += (d[i] - '0') * w[i]; return s % 11; }

        /// <summary>Callers pass the text zero-terminated or length-prefixed (byte 0 the length); both are read.</summary>
        static bool Prefixed(ShortString s) { return s.Data != null && s.Data.Length > 0 && s.Data[0] < 32 && s.Data[0] <= s.Data.Length - 1; }
        static string Get(ShortString s) { return (Prefixed(s) ? Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(s.Data.Skip(1).Take(s.Data[0]).ToArray()) : (string)s).Trim(); }
        static void Put(ref ShortString s, string v)
        {
            byte[] b = Borland.Delphi.Units.System.__nb13b4484d67b9c3774c37499(v), d = new byte[256];
            if (Prefixed(s)) { d[0] = (byte)b.Length; b.CopyTo(d, 1); } else b.CopyTo(d, 0);
            s.Data = d;
        }
        string Match(string s, int Rule)
        {
            if (Rule < 1 || Rule > Rules.Length) return null;
            string p = Rules[Rule - 1];
            if (s.Length != p.Length) return null;
            for (int i = 0; i < p.Length; i++)
                if (char.IsLetter(p[i]) ? !char.IsDigit(s[i]) : !SepOk(p[i], s[i])) return null;
            return Canon(s, Rule);
        }

        public ushort Version() { return 1; }
        public ShortString Language() { return Lang; }
        public uint GetLocale() { return Locale; }
        public int NoOfSsnRules() { return Rules.Length; }
        public ShortString SsnShowRules(int Rule) { return Rule >= 1 && Rule <= Rules.Length ? Rules[Rule - 1] : ""; }
        public int NoOfCharsInRule(int Rule) { return Rule >= 1 && Rule <= Rules.Length ? Rules[Rule - 1].Length : 0; }
        public ShortString GetAllowedInputChars() { return "0123456789" + new string(string.Concat(Rules).Where(c => !char.IsLetter(c)).Distinct().ToArray()) + (SepOk('-', '+') ? "+" : ""); }
        public bool OkToConvertSsnToRule(int FromRule, int ToRule) { return FromRule >= 1 && ToRule >= 1 && FromRule <= Rules.Length && ToRule <= Rules.Length && Kind(FromRule) == Kind(ToRule); }
        public bool IsSsnOk(ref ShortString SsnStr, int Rule)
        {
            string s = Get(SsnStr);
            if (Match(s, Rule) == null) return false;
            Put(ref SsnStr, s);
            return true;
        }
        public bool IsItAnySsn(ref ShortString SsnStr, ref int Rule)
        {
            for (int r = 1; r <= Rules.Length; r++)
                if (IsSsnOk(ref SsnStr, r)) { Rule = r; return true; }
            return false;
        }
        public bool IsSsnCompany(ShortString SsnStr, int Rule) { string c = Match(Get(SsnStr), Rule); return c != null && Company(c, Rule); }
        public bool IsSsnGenderMale(ShortString SsnStr, int Rule) { string c = Match(Get(SsnStr), Rule); return c != null && !Company(c, Rule) && Male(c); }
        public bool GetBirthday(ShortString SsnStr, int Rule, ref TCyveviaDate BirthDay)
        {
            string c = Match(Get(SsnStr), Rule);
            DateTime? d = c == null || Company(c, Rule) ? null : Birth(c);
            if (d == null) return false;
            if (BirthDay == null) BirthDay = new TCyveviaDate();
            BirthDay.DelphiDateFactor = (d.Value - new DateTime(1899, 12, 30)).TotalDays;
            return true;
        }
        public ShortString ConvertSsnToRule(int FromRule, ShortString SsnStr, int ToRule)
        {
            string c = Match(Get(SsnStr), FromRule);
            return c != null && OkToConvertSsnToRule(FromRule, ToRule) ? Format(c, ToRule) : "";
        }
        public bool GetCompanyType(ShortString SsnStr, int Rule, out int CompanyTypeInt)
        {
            string c = Match(Get(SsnStr), Rule);
            CompanyTypeInt = c == null ? (int)TCompanyType.ctError : CompanyType(c, Rule);
            return c != null;
        }
        public virtual void Dispose() { }
    }
}

namespace SSNRulesSVEImplUnit
{
    using SSNNumberUnit;

    /// <summary>Swedish personnummer and organisationsnummer: YYMMDD-NNNC (or with the century), C the
    /// Luhn check digit over the last ten digits; a month of 20 or more marks an organisation, a day of
    /// 61-91 a samordningsnummer, '+' a person of a hundred years or more. Canonical form: 12 digits.</summary>
    public partial class TSsnRulesSVEImpl : TSsnRulesImpl
    {
        static readonly string[] FRules = { "ÅÅMMDD-NNNN", "ÅÅMMDDNNNN", "ÅÅÅÅMMDD-NNNN", "ÅÅÅÅMMDDNNNN" };
        protected override string[] Rules { get { return FRules; } }
        protected override uint Locale { get { return 1053; } }
        protected override string Lang { get { return "SVE"; } }
        protected override bool SepOk(char p, char c) { return p == c || p == '-' && c == '+'; }
        protected override bool Company(string canon, int Rule) { return canon[4] >= '2'; }
        protected override bool Male(string canon) { return (canon[10] - '0') % 2 == 1; }
        protected override DateTime? Birth(string canon) { int d = N(canon, 6, 2); return Date(N(canon, 0, 4), N(canon, 4, 2), d > 60 ? d - 60 : d); }
        static bool Luhn(string ten)
        {
            int s = 0;
            for (int i = 0; i < 10; i++) { int v = (ten[i] - '0') * (i % 2 == 0 ? 2 : 1); s += v > 9 ? v - 9 : v; }
            return s % 10 == 0;
        }
        protected override string Canon(string s, int Rule)
        {
            string d = Digits(s), ten = d.Substring(d.Length - 10);
            if (!Luhn(ten)) return null;
            if (ten[2] >= '2') return d.Length == 12 ? (d.StartsWith("16") ? d : null) : "16" + ten;
            int year = DateTime.Today.Year;
            if (d.Length == 12) year = N(d, 0, 4);
            else { year = year / 100 * 100 + N(ten, 0, 2); if (year > DateTime.Today.Year) year -= 100; if (s.Contains("+")) year -= 100; }
            string c = (year / 100).ToString("00") + ten;
            return Birth(c) != null ? c : null;
        }
        protected override string Format(string canon, int Rule)
        {
            string ten = canon.Substring(2);
            if (Rule > 2) return base.Format(canon, Rule);
            if (Rule == 2) return ten;
            bool old = !Company(canon, Rule) && N(canon, 0, 4) <= DateTime.Today.Year - 100;
            return ten.Substring(0, 6) + (old ? "+" : "-") + ten.Substring(6);
        }
        protected override int CompanyType(string canon, int Rule)
        {
            if (!Company(canon, Rule)) return (int)TCompanyType.ctPerson;
            switch (canon[2])
            {
                case '5': return (int)TCompanyType.ctAktiebolag;
                case '9': return (int)TCompanyType.ctHandelsBolag;
                case '7': return (int)TCompanyType.ctEkonomiskForening;
                case '8': return (int)TCompanyType.ctStiftelse;
                default: return (int)TCompanyType.ctUndetermined;
            }
        }
    }
}

namespace SSNRulesNORImplUnit
{
    using SSNNumberUnit;

    /// <summary>Norwegian fødselsnummer DDMMYYIIIKK (two mod-11 check digits; day+40 for a D-number;
    /// the century follows the individual number) and organisasjonsnummer (nine digits, mod 11).</summary>
    public partial class TSsnRulesNORImpl : TSsnRulesImpl
    {
        static readonly string[] FRules = { "DDMMÅÅNNNNN", "NNNNNNNNN" };
        protected override string[] Rules { get { return FRules; } }
        protected override uint Locale { get { return 1044; } }
        protected override string Lang { get { return "NOR"; } }
        protected override int Kind(int Rule) { return Rule == 2 ? 1 : 0; }
        static bool Check(string d, int at, params int[] w) { int r = Mod11(d, w), k = r == 0 ? 0 : 11 - r; return k != 10 && k == d[at] - '0'; }
        protected override bool Valid(string d, int Rule)
        {
            if (Rule == 2) return Check(d, 8, 3, 2, 7, 6, 5, 4, 3, 2);
            return Check(d, 9, 3, 7, 6, 1, 8, 9, 4, 5, 2) && Check(d, 10, 5, 4, 3, 2, 7, 6, 5, 4, 3, 2) && Birth(d) != null;
        }
        protected override bool Male(string canon) { return (canon[8] - '0') % 2 == 1; }
        protected override DateTime? Birth(string d)
        {
            int day = N(d, 0, 2), yy = N(d, 4, 2), ind = N(d, 6, 3);
            int c = ind < 500 ? 1900 : ind < 750 && yy >= 54 ? 1800 : yy < 40 ? 2000 : ind >= 900 ? 1900 : -1;
            return c < 0 ? null : Date(c + yy, N(d, 2, 2), day > 40 ? day - 40 : day);
        }
    }
}

namespace SSNRulesDANImplUnit
{
    using SSNNumberUnit;

    /// <summary>Danish CPR number DDMMYY-SSSS (a valid date; the seventh digit gives the century; an odd
    /// last digit a man) and CVR number (eight digits, weights 2 7 6 5 4 3 2 1, mod 11).</summary>
    public partial class TSsnRulesDANImpl : TSsnRulesImpl
    {
        static readonly string[] FRules = { "DDMMÅÅ-NNNN", "DDMMÅÅNNNN", "NNNNNNNN" };
        protected override string[] Rules { get { return FRules; } }
        protected override uint Locale { get { return 1030; } }
        protected override string Lang { get { return "DAN"; } }
        protected override int Kind(int Rule) { return Rule == 3 ? 1 : 0; }
        protected override bool Valid(string d, int Rule) { return Rule == 3 ? d[0] != '0' && Mod11(d, 2, 7, 6, 5, 4, 3, 2, 1) == 0 : Birth(d) != null; }
        protected override bool Male(string canon) { return (canon[9] - '0') % 2 == 1; }
        protected override DateTime? Birth(string d)
        {
            int yy = N(d, 4, 2), s = d[6] - '0';
            int c = s <= 3 ? 1900 : s == 4 || s == 9 ? (yy <= 36 ? 2000 : 1900) : (yy <= 57 ? 2000 : 1800);
            return Date(c + yy, N(d, 2, 2), N(d, 0, 2));
        }
    }
}

namespace SSNRulesNLDImplUnit
{
    using SSNNumberUnit;

    /// <summary>Dutch burgerservicenummer (nine digits, the "elfproef": weights 9..2 and -1, sum divisible
    /// by 11) and KvK number (eight digits).</summary>
    public partial class TSsnRulesNLDImpl : TSsnRulesImpl
    {
        static readonly string[] FRules = { "NNNNNNNNN", "NNNNNNNN" };
        protected override string[] Rules { get { return FRules; } }
        protected override uint Locale { get { return 1043; } }
        protected override string Lang { get { return "NLD"; } }
        protected override int Kind(int Rule) { return Rule == 2 ? 1 : 0; }
        protected override bool Valid(string d, int Rule) { return Rule == 2 || d.Trim('0').Length > 0 && (Mod11(d, 9, 8, 7, 6, 5, 4, 3, 2) - (d[8] - '0') + 11) % 11 == 0; }
    }
}

namespace SSNRulesENUImplUnit
{
    using SSNNumberUnit;

    /// <summary>US social security number AAA-GG-SSSS (area not 000, 666 or 900-999; group not 00; serial
    /// not 0000) and employer identification number NN-NNNNNNN.</summary>
    public partial class TSsnRulesENUImpl : TSsnRulesImpl
    {
        static readonly string[] FRules = { "NNN-NN-NNNN", "NNNNNNNNN", "NN-NNNNNNN" };
        protected override string[] Rules { get { return FRules; } }
        protected override uint Locale { get { return 1033; } }
        protected override string Lang { get { return "ENU"; } }
        protected override int Kind(int Rule) { return Rule == 3 ? 1 : 0; }
        protected override bool Valid(string d, int Rule)
        {
            if (Rule == 3) return !d.StartsWith("00");
            int a = N(d, 0, 3);
            return a != 0 && a != 666 && a < 900 && N(d, 3, 2) != 0 && N(d, 5, 4) != 0;
        }
    }
}

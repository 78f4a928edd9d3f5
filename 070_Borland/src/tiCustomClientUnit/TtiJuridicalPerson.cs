/*
 * Extends TtiCustomClient with the data of a legal entity: name, headquarters, staff counts for
 * this year and the previous one, registration date, SNI name and turnover. IsEqual and Assign
 * each let the base class handle its part first and then compare or copy these fields. The name
 * methods map the client's full name onto JuridicalName.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;

namespace tiCustomClientUnit
{
    using TObject = Borland.Delphi.TObject;

    // Объект хранения информации о юридическом лице с методом копирования
	[TUnitNameAttribute("tiCustomClientUnit")]
	public class TtiJuridicalPerson : TtiCustomClient
	{
        // внутренние поля класса
        internal string fjuridical_name;
        internal string fheadquarters;
        internal int fnumber_of_men;
        internal int fnumber_of_men_prev_year;
        internal int fnumber_of_women;
        internal int fnumber_of_women_prev_year;
        internal Borland.Delphi.TDateTime fregistration_date;
        internal string fsni_name;
        internal double fturnover;
        
        /// <summary>
        /// The Disposed_ guard keeps base.Dispose from running twice.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();

                Disposed_ = true;
            }
        }


        // сравнение клиентов
        public override bool IsEqual(TtiCustomClient AClient)
        {
            // The own fields are compared only when base.IsEqual returns true. At that point
            // AClient is hard-cast to TtiJuridicalPerson, so a client of another type that passes
            // the base check throws InvalidCastException. Strings count as equal when the helper
            // returns 0. The date and the double turnover use exact ==, so 1000.0 and 1000.0000001
            // are unequal.
            bool Result;
            Result = base.IsEqual(AClient);
            if (Result)
                // После сравнения предка - сравнение потомка
                Result = Result && ((((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.fjuridical_name, ((TtiJuridicalPerson)AClient).fjuridical_name) == 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.fheadquarters, ((TtiJuridicalPerson)AClient).fheadquarters) == 0) && this.fnumber_of_men == ((TtiJuridicalPerson)AClient).fnumber_of_men) && this.fnumber_of_men_prev_year == ((TtiJuridicalPerson)AClient).fnumber_of_men_prev_year) && this.fnumber_of_women == ((TtiJuridicalPerson)AClient).fnumber_of_women && this.fnumber_of_women_prev_year == ((TtiJuridicalPerson)AClient).fnumber_of_women_prev_year && this.fregistration_date == ((TtiJuridicalPerson)AClient).fregistration_date && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.fsni_name, ((TtiJuridicalPerson)AClient).fsni_name) == 0 && this.fturnover == ((TtiJuridicalPerson)AClient).fturnover);
            return Result;
        }

        
        // Присваивание клиентов
        public override void Assign(TtiCustomClient Client)
        {
            // The base fields are always copied. The fields below are copied only when Client is a
            // TtiJuridicalPerson, so assigning another client type leaves them as they were.
            base.Assign(Client);
            if (Client is TtiJuridicalPerson) {
                fjuridical_name = ((TtiJuridicalPerson)Client).fjuridical_name;
                fheadquarters = ((TtiJuridicalPerson)Client).fheadquarters;
                fnumber_of_men = ((TtiJuridicalPerson)Client).fnumber_of_men;
                fnumber_of_men_prev_year = ((TtiJuridicalPerson)Client).fnumber_of_men_prev_year;
                fnumber_of_women = ((TtiJuridicalPerson)Client).fnumber_of_women;
                fnumber_of_women_prev_year = ((TtiJuridicalPerson)Client).fnumber_of_women_prev_year;
                fregistration_date = ((TtiJuridicalPerson)Client).fregistration_date;
                fsni_name = ((TtiJuridicalPerson)Client).fsni_name;
                fturnover = ((TtiJuridicalPerson)Client).fturnover;
            }
        }
        
        // получить полное имя
        public override string GetFullName()
        {
            // The full name of this client type is simply JuridicalName.
            return JuridicalName;
        }

        // Установить Полное имя
        public override void SetName(string Name)
        {
            // Leading and trailing blanks are removed before the name is stored, so "  abc  " is
            // saved as "abc".
            JuridicalName = Borland.Vcl.Units.SysUtils.Trim(Name
            );
        }

        // Проверить полное имя
        public override bool IsEqualName(string Name)
        {
            // AnsiCompareText ignores case, so "ABC" matches a stored "abc". The argument is not
            // trimmed, so "abc " does not match.
            return Borland.Vcl.Units.SysUtils.AnsiCompareText(Name, JuridicalName) == 0;
        }
        
        [BrowsableAttribute(false)]
        public string JuridicalName
            { get { return fjuridical_name; } set { fjuridical_name = value; } }

        [BrowsableAttribute(false)]
        public string HeadQuarter
            { get { return fheadquarters; } set { fheadquarters = value; } }

        [BrowsableAttribute(false)]
        public int NoOfMen
            { get { return fnumber_of_men; } set { fnumber_of_men = value; } }

        [BrowsableAttribute(false)]
        public int NoOfMenPrevYear
            { get { return fnumber_of_men_prev_year; } set { fnumber_of_men_prev_year = value; } }

        [BrowsableAttribute(false)]
        public int NoOfWomen
            { get { return fnumber_of_women; } set { fnumber_of_women = value; } }

        [BrowsableAttribute(false)]
        public int NoOfWomenPrevYear
            { get { return fnumber_of_women_prev_year; } set { fnumber_of_women_prev_year = value; } }

        [BrowsableAttribute(false)]
        [TDateAttribute]
        public Borland.Delphi.TDateTime RegistrationDate
            { [return: TDateAttribute]get { return fregistration_date; } [param: TDateAttribute]set { fregistration_date = value; } }

        [BrowsableAttribute(false)]
        public string SNIName
            { get { return fsni_name; } set { fsni_name = value; } }

        [BrowsableAttribute(false)]
        public double theTurnover
            { get { return fturnover; } set { fturnover = value; } }
        /// <summary>
        /// Runs the tiCustomClientUnit unit class constructor before this type is first used.
        /// </summary>
        static TtiJuridicalPerson()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiCustomClientUnit.Units.tiCustomClientUnit).TypeHandle);
        }
	}
}

/*
 * Models a client who is a natural person, keeping a surname, title and home site beside the
 * inherited name, and marks each new instance as ptNatural. SetName splits one free-text string
 * into given name and surname. GetFullName joins them back as "Surname, Name", and IsEqualName
 * accepts either order without regard to case. Copy is a 1-based substring helper that the
 * splitting relies on. Assign and IsEqual extend the base versions with Surename and Title.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace tiCustomClientUnit {
    [TUnitName("tiCustomClientUnit")]
    public class TtiNaturalPerson : TtiCustomClient {
        public string Surename;
        public string Title;
        public string HomeSite;
        public TtiNaturalPerson() {
            this.PersonType = TPersonType.ptNatural;
        }
        /// <summary>
        /// Casts AClient to TtiNaturalPerson once the base compare succeeds, so the base check has
        /// to reject clients of another kind first. The surname may be null; the title must be
        /// non-null on this instance.
        /// </summary>
        public override bool IsEqual(TtiCustomClient AClient) {
            bool result = base.IsEqual(AClient);
            if (result) {
                result = ((string.Compare(this.Surename, ((TtiNaturalPerson)AClient).Surename) == 0) && (this.Title.CompareTo(((TtiNaturalPerson)AClient).Title) == 0));
            }
            return result;
        }

        public override void Assign( TtiCustomClient Client) {
            base.Assign(Client);
            if (Client is TtiNaturalPerson) {
                this.Surename = ((TtiNaturalPerson)Client).Surename;
                this.Title = ((TtiNaturalPerson)Client).Title;
            }
        }

        public override string GetFullName() {
            string result;
            if (!string.IsNullOrEmpty(this.Surename)) {
                result = this.Surename;
                if (this.Name.CompareTo(SysUtils.EmptyStr) != 0) {
                    result = result + ", " + this.Name;
                }
            } else {
                result = this.Name;
            }
            return result;
        }

        public override void SetName(string Name) {
            // With a comma, "Smith, John" has Pos 6, so Name becomes "John" (from position 7) and
            // Surename becomes "Smith". With no comma, the loop scans back to the last space:
            // "John Smith" stops at Pos 5 and gives "John" and "Smith". A text with no space ends
            // the loop at Pos 0, so Name is empty and the whole text becomes the surname.
            int Pos = Borland.Delphi.Units.System.Pos(",", Name);
            if (Pos > 0) {
                this.Name = SysUtils.Trim(Copy(Name, Pos + 1, ((Name != null ? Name.Length : 0) - Pos)));
                this.Surename = SysUtils.Trim(Copy(Name, 1, Pos - 1));
            } else {
                Pos = (Name != null ? Name.Length : 0);
                while (Pos >= 1) {
                    if (Name[Pos - 1] == ' ') {
                        break;
                    }
                    Pos--;
                }
                this.Name = SysUtils.Trim(Copy(Name, 1, Pos - 1));
                this.Surename = SysUtils.Trim(Copy(Name, Pos + 1, ((Name != null ? Name.Length : 0) - Pos)));
            }

        }

        private static string Copy(string S, int Index, int Count) {
            // Clamps Index to at least 1 and Count to what is left of S, and returns empty when
            // nothing is left. Because of this, Pos 0 or a Count past the end in SetName cannot
            // throw.
            int Len = (S != null ? S.Length : 0);
            if (Index < 1) {
                Index = 1;
            }
            if (Count > Len - Index + 1) {
                Count = Len - Index + 1;
            }
            if (Count <= 0) {
                return SysUtils.EmptyStr;
            }
            return S.Substring(Index - 1, Count);
        }

        public override bool IsEqualName(string Name) {
            // Case-insensitive, so "john smith" and "SMITH, JOHN" both match Name "John" with
            // Surename "Smith".
            bool result = SysUtils.AnsiCompareText(Name, this.Name + " " + this.Surename) == 0;
            if (!result) {
                result = SysUtils.AnsiCompareText(Name, this.Surename + ", " + this.Name) == 0;
            }
            return result;
        }
    }
}

/*
 * Holds one person's record: identity, sign, employment details, tariff, password and the row
 * where the person was found. Clear resets every field.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using EditSignFormUnit.Units;
using SignatureFrameUnit.Units;
using SignatureFrameUnit;

namespace SignatureFrameUnit
{
	[TUnitName("SignatureFrameUnit")]
	public struct TAssignmentPerson
	{
		public string Guid;
		public string FirstName;
		public string Surname;
		public string Perscode;
		public string Sign;
		public string Employeeno;
		public string Position;
		public double Tariff;
		public string Password;
		public int FoundInRow;
		/// <summary>
		/// Clear sets the strings to "" rather than null, unlike a default TAssignmentPerson value
		/// whose strings are null, and sets Tariff and FoundInRow to zero.
		/// </summary>
		public void Clear()
		{
			Guid = "";
			FirstName = "";
			Surname = "";
			Perscode = "";
			Sign = "";
			Employeeno = "";
			Position = "";
			Tariff = 0.0;
			Password = "";
			FoundInRow = 0;
		}
		/// <summary>
		/// Runs the unit class's static constructor before this struct is first used.
		/// </summary>
		static TAssignmentPerson()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
		}
	}
}

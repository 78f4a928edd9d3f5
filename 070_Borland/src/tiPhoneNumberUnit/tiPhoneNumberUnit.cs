/*
 * Models phone numbers and a list that owns them. TTiPhonenumbers merges an incoming number on
 * GUID, then on content, or on type id. Whenever the incoming object is merged into an existing
 * element or matched by one, it is freed; otherwise it is appended. TtiPhonenumber holds the parts
 * of one number, compares and copies them field by field, and builds a display string whose shape
 * depends on settings read from Tiger. TTiPhonenumberType pairs an integer id with text.
 */
namespace tiPhoneNumberUnit {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

/// <summary>
/// List of TtiPhonenumber objects that it owns; a caller who passes a number to AddValidate or
/// AddValidateOnType gives up ownership of it.
/// </summary>
[TUnitNameAttribute("tiPhoneNumberUnit")]
public class TTiPhonenumbers : TList
{
    public override void Clear()
    {
        int tv2;

        // Frees the elements from the last one down to the first and then empties the list; with
        // zero elements the loop is skipped.
        tv2 = Count - 1;
        while (tv2 >= 0)
        {
            (get_Items(tv2) as TtiPhonenumber).Free();
            tv2--;
        }
        base.Clear();
    }

    public void /* Procedure */ Assign(TTiPhonenumbers Phonenumbers)
    {
        int tvi;
        TtiPhonenumber LtiPhonenumber;

        // Clearing first frees the current elements. Each source element is then copied into a new
        // TtiPhonenumber, so the two lists share no objects.
        Clear();
        int tv4;
        int tv5;
        tv4 = 0;
        tv5 = Phonenumbers.Count - 1;
        while (tv5 >= tv4)
        {
            tvi = tv4;
            LtiPhonenumber = new TtiPhonenumber();
            LtiPhonenumber.Assign(Phonenumbers.get_Items(tvi) as TtiPhonenumber);
            Add(LtiPhonenumber);
            tv4++;
        }
    }

    public int /* Integer */ AddValidate(TtiPhonenumber Phonenumber)
    {
        int tvResult;
        int tvi;

        // Example: a number whose Guid matches element 1 overwrites element 1, is freed and
        // returns 1. One with an empty Guid and the same content as element 0 is freed and returns
        // 0. Anything else is appended and its new index returned.
        if (!string.IsNullOrEmpty(Phonenumber.Guid))
        {
            tvi = GetPhonenumberIndex(Phonenumber.Guid);
        }
        else
        {
            tvi = -1;
        }
        if (tvi >= 0)
        {
            (get_Items(tvi) as TtiPhonenumber).Assign(Phonenumber);
            tvResult = tvi;
            Phonenumber.Free();
        }
        else
        {
            if (PhonenumberExists(Phonenumber, ref tvi))
            {
                tvResult = tvi;
                Phonenumber.Free();
            }
            else
            {
                tvResult = Add(Phonenumber);
            }
        }
        return tvResult;
    }

    public int /* Integer */ AddValidateOnType(TtiPhonenumber Phonenumber)
    {
        int tvResult;
        int tvi;

        // Matches on type id only, so the first element of that type receives the new values.
        tvi = GetPhonenumberIndex(Phonenumber.fType_id);
        if (tvi != -1)
        {
            tvResult = tvi;
            // The stored Guid is copied into the incoming number before Assign, so the existing
            // element keeps its id while its other fields are replaced.
            Phonenumber.Guid = (get_Items(tvi) as TtiPhonenumber).Guid;
            (get_Items(tvi) as TtiPhonenumber).Assign(Phonenumber);
            Phonenumber.Free();
        }
        else
        {
            tvResult = Add(Phonenumber);
        }
        return tvResult;
    }

    public bool /* Boolean */ AddPhoneNumber([In] string PhoneNumberType, [In] string Country, [In] string Area, [In] string Number, [In] string Extension, [In] string Description)
    {
        TtiPhonenumber LtiPhonenumber;
        bool Result = false;
        LtiPhonenumber = new TtiPhonenumber();
        LtiPhonenumber.Country = Country;
        LtiPhonenumber.Area = Area;
        LtiPhonenumber.Number = Number;
        LtiPhonenumber.Extension = Extension;
        LtiPhonenumber.Description = Description;
        // Tiger.PhoneTextToPhoneId turns the type text into an id; a result of 0 adds nothing to
        // the list and returns false.
        LtiPhonenumber.fType_id = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.PhoneTextToPhoneId(PhoneNumberType);
        if (LtiPhonenumber.fType_id != 0)
        {
            Add(LtiPhonenumber);
            Result = true;
        }
        return Result;
    }

    public bool /* Boolean */ IsEqual(TTiPhonenumbers AtiPhonenumbers)
    {
        int tv2;
        // Requires the same length and equality in pairs by position with ids compared, so order
        // matters.
        bool Result = AtiPhonenumbers.Count == Count;
        if (Result)
        {
            int tv5;
            int tv6;
            tv5 = 0;
            tv6 = Count - 1;
            tv2 = tv5;
            while (tv6 >= tv2)
            {
                if (!((get_Items(tv2) as TtiPhonenumber).IsEqual((AtiPhonenumbers.get_Items(tv2) as TtiPhonenumber), false)))
                {
                    Result = false;
                    break;
                }
                tv2++;
            }
        }
        return Result;
    }

    public int /* Integer */ GetPhonenumberIndex([In] string aPhoneId)
    {
        int tviResult, tvi;
        tviResult = -1;
        int tvb;
        int tvc;
        tvb = 0;
        tvc = Count - 1;
        tvi = tvb;
        while (tvc >= tvi)
        {
            // Ordinal, case-sensitive match on the stored GUID string; the first hit wins, and -1
            // means none.
            if ((get_Items(tvi) as TtiPhonenumber).Guid == aPhoneId)
            {
                tviResult = tvi;
                break;
            }
            tvi++;
        }
        return tviResult;
    }

    public int /* Integer */ GetPhonenumberIndex([In] int aPhoneType)
    {
        int tviResult, tvi;
        tviResult = -1;
        int tvc;
        int tvd;
        tvc = 0;
        tvd = Count - 1;
        tvi = tvc;
        while (tvd >= tvi)
        {
            if ((get_Items(tvi) as TtiPhonenumber).Type_id == aPhoneType)
            {
                tviResult = tvi;
                break;
            }
            tvi++;
        }
        return tviResult;
    }

    public int /* Integer */ GetWorkPhonenumberIndex()
    {
        // Each of these three wrappers looks up one fixed negative type id and, like
        // GetPhonenumberIndex, returns -1 when no element has it.
        return GetPhonenumberIndex(-1);
    }

    public int /* Integer */ GetMobilePhonenumberIndex()
    {
        return GetPhonenumberIndex(-5);
    }

    public int /* Integer */ GetWorkFaxPhonenumberIndex()
    {
        return GetPhonenumberIndex(-3);
    }

    public bool /* Boolean */ PhonenumberExists(TtiPhonenumber aPhonenumberWithoutId, ref int aIndex)
    {
        int tvi;
        bool Result = false;
        // A miss leaves aIndex at 0, so only the returned bool tells whether a match was found.
        aIndex = 0;
        int tv5;
        int tv6;
        tv5 = 0;
        tv6 = Count - 1;
        tvi = tv5;
        while (tv6 >= tvi)
        {
            if ((get_Items(tvi) as TtiPhonenumber).IsEqual(aPhonenumberWithoutId, true))
            {
                Result = true;
                aIndex = tvi;
                break;
            }
            tvi++;
        }
        return Result;
    }

    public TtiPhonenumber /* TtiPhonenumber */ GetPhonenumber([In] Guid PhoneId)
    {
        // "B" formatting gives the lowercase form in braces, which must equal the stored Guid
        // string exactly.
        int tvi = GetPhonenumberIndex(PhoneId.ToString("B"));
        if (tvi >= 0)
        {
            return get_Items(tvi) as TtiPhonenumber;
        }
        else
        {
            return null;
        }
    }

    public TtiPhonenumber /* TtiPhonenumber */ GetPhonenumber([In] int PhoneType)
    {
        int tvi = GetPhonenumberIndex(PhoneType);
        if (tvi >= 0)
        {
            return get_Items(tvi) as TtiPhonenumber;
        }
        else
        {
            return null;
        }
    }

}


/// <summary>
/// Holds one phone number as separate string parts, plus an integer type id and an optional GUID
/// string; TTiPhonenumbers reads fType_id directly.
/// </summary>
[TUnitNameAttribute("tiPhoneNumberUnit")]
public class TtiPhonenumber
{
    internal string fPhonenumber_StrGuid;
    internal string fCountry;
    internal string fArea;
    internal string fNumber;
    internal string fExtension;
    internal string fDescription;
    internal int fType_id;

    internal string /* String */ GetCalculatedNumber()
    {
        string tvResult;
        string CalcArea;
        // With the country option on, a leading "0" is dropped from the area. Example: country
        // "31", area "020", number "1234567", extension "12" with both options on gives
        // "+31-20-1234567.12"; with both options off it gives "020-1234567".
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.UseCountryInPhoneNumber && (Borland.Delphi.Units.System.Copy(fArea,  1,  1) == "0"))
        {
            // Copy is 1-based, so starting at 2 and taking Length-1 characters returns everything
            // after the first character.
            CalcArea = Borland.Delphi.Units.System.Copy(fArea,  2,  fArea.Length - 1);
        }
        else
        {
            CalcArea = fArea;
        }
        tvResult = fNumber;
        // An empty area adds no separator, so the result starts with the number itself.
        if (!string.IsNullOrEmpty(CalcArea))
        {
            tvResult = CalcArea + "-" + tvResult;
        }
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.UseCountryInPhoneNumber)
        {
            tvResult = "+" + fCountry + "-" + tvResult;
        }
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.UsePhoneExtension)
        {
            // The extension is appended whenever the option is on, even when it is empty.
            tvResult = tvResult + "." + fExtension;
        }
        return tvResult;
    }

    public bool /* Boolean */ HasPhonenumber_StrGuid()
    {
        return !string.IsNullOrEmpty(fPhonenumber_StrGuid);
    }

    public bool /* Boolean */ IsEqual(TtiPhonenumber AtiPhonenumber, [DefaultParameterValue(false)] bool ExcludeId)
    {
        bool Result;
        // Both branches use ordinal, case-sensitive string equality. ExcludeId true leaves out
        // only the GUID, so a number without an id can match a stored one by content.
        if (!ExcludeId)
        {
            if ((fPhonenumber_StrGuid != AtiPhonenumber.fPhonenumber_StrGuid) || (fCountry != AtiPhonenumber.fCountry) || (fArea != AtiPhonenumber.fArea) || (fNumber != AtiPhonenumber.fNumber) || (fExtension != AtiPhonenumber.fExtension) || (fDescription != AtiPhonenumber.fDescription) || (fType_id != AtiPhonenumber.fType_id))
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
        }
        else
        {
            if ((fCountry != AtiPhonenumber.fCountry) || (fArea != AtiPhonenumber.fArea) || (fNumber != AtiPhonenumber.fNumber) || (fExtension != AtiPhonenumber.fExtension) || (fDescription != AtiPhonenumber.fDescription) || (fType_id != AtiPhonenumber.fType_id))
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
        }
        return Result;
    }

    public bool /* Boolean */ IsEmpty()
    {
        // The GUID and type id are ignored; parts made only of whitespace still count as empty
        // because the joined string is trimmed.
        return SysUtils.Trim(Country + Area + Number + Extension + Description) == "";
    }

    public void /* Procedure */ Assign(TtiPhonenumber Phonenumber)
    {
        // Copies every field, including the GUID; strings are immutable, so the two objects stay
        // independent.
        fPhonenumber_StrGuid = Phonenumber.fPhonenumber_StrGuid;
        fCountry = Phonenumber.fCountry;
        fArea = Phonenumber.fArea;
        fNumber = Phonenumber.fNumber;
        fExtension = Phonenumber.fExtension;
        fDescription = Phonenumber.fDescription;
        fType_id = Phonenumber.fType_id;
    }

    public TtiPhonenumber /* TtiPhonenumber */ CreateCopy()
    {
        // A new instance filled by Assign; the caller owns it.
        TtiPhonenumber Result = new TtiPhonenumber();
        Result.Assign(this);
        return Result;
    }

    /// <summary>
    /// Browsable(false) keeps this and the following properties out of design-time property grids;
    /// Guid reads and writes fPhonenumber_StrGuid.
    /// </summary>
    [Browsable(false)]
    public string /* String */ Guid /* read  write */
    {
        get
        {
            return fPhonenumber_StrGuid;
        }
        set
        {
            fPhonenumber_StrGuid = value;
        }
    }

    /// <summary>
    /// Rebuilt from the current fields and Tiger settings on every read; there is no setter.
    /// </summary>
    [Browsable(false)]
    public string /* String */ CalculatedNumber /* read   */
    {
        get
        {
            return GetCalculatedNumber();
        }
    }
    [Browsable(false)]
    public string /* String */ Country /* read  write */
    {
        get
        {
            return fCountry;
        }
        set
        {
            fCountry = value;
        }
    }

    [Browsable(false)]
    public string /* String */ Area /* read  write */
    {
        get
        {
            return fArea;
        }
        set
        {
            fArea = value;
        }
    }

    [Browsable(false)]
    public string /* String */ Number /* read  write */
    {
        get
        {
            return fNumber;
        }
        set
        {
            fNumber = value;
        }
    }

    [Browsable(false)]
    public string /* String */ Extension /* read  write */
    {
        get
        {
            return fExtension;
        }
        set
        {
            fExtension = value;
        }
    }

    [Browsable(false)]
    public string /* String */ Description /* read  write */
    {
        get
        {
            return fDescription;
        }
        set
        {
            fDescription = value;
        }
    }

    [Browsable(false)]
    public int /* Integer */ Type_id /* read  write */
    {
        get
        {
            return fType_id;
        }
        set
        {
            fType_id = value;
        }
    }

    /// <summary>
    /// Releases the object through TObjectHelper.Free; the list calls this on numbers it clears or
    /// discards.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }

}


/// <summary>
/// A plain pair of an integer id and its text.
/// </summary>
[TUnitNameAttribute("tiPhoneNumberUnit")]
public class TTiPhonenumberType
{
    public int id;
    public string text;

    public void Free()
    {
        TObjectHelper.Free(this);
    }

}

}

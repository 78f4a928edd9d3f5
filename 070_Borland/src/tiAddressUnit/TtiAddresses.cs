/*
 * Holds TtiAddress objects that it owns and merges incoming addresses into them without
 * duplicates. AddValidate first matches by GUID string, then by content without the id, and
 * appends only when neither matches. AddValidateOnType matches by address type instead and keeps
 * the stored GUID. In both, an incoming address that is merged or found is freed, so the caller
 * hands it over and must not use it afterwards. Assign makes new copies of another list, and
 * IsEqual compares two lists position by position.
 */
namespace tiAddressUnit {

using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

[TUnitNameAttribute("tiAddressUnit")]
public class TtiAddresses : TList
{
    public override void Clear()
    {
        int tv2;
        int tv3;
        tv2 = 0;
        tv3 = Count - 1;
        while (tv3 >= tv2)
        {
            (get_Items(tv2) as TtiAddress).Free();
            tv2++;
        }
        base.Clear();
    }

    public void /* Procedure */ Assign(TtiAddresses Addresses)
    {
        int tvi;
        TtiAddress LtiAddress;
        Clear();
        int tv4;
        int tv5;
        tv4 = 0;
        tv5 = Addresses.Count - 1;
        while (tv5 >= tv4)
        {
            tvi = tv4;
            // The runtime type of the source element is checked before the copy is created, so
            // authority addresses stay TtiAuthorityAddress objects instead of becoming plain
            // TtiAddress.
            if (Addresses.get_Items(tvi) is TtiAuthorityAddress)
            {
                LtiAddress = new TtiAuthorityAddress();
            }
            else
            {
                LtiAddress = new TtiAddress();
            }
            LtiAddress.Assign(Addresses.get_Items(tvi) as TtiAddress);
            Add(LtiAddress);
            tv4++;
        }
    }

    public int /* Integer */ AddValidate(TtiAddress address)
    {
        int tvResult;
        int Trie;
        // A null or empty GUID skips the id lookup, so a new address goes straight to the content
        // comparison.
        if (!string.IsNullOrEmpty(address.Address_StrGuid))
        {
            Trie = GetAddressIndex(address.Address_StrGuid);
        }
        else
        {
            Trie = -1;
        }
        // Example: if element 2 has the same GUID, element 2 takes the incoming values, the
        // incoming object is freed and 2 is returned.
        if (Trie >= 0)
        {
            (get_Items(Trie) as TtiAddress).Assign(address);
            tvResult = Trie;
            address.Free();
        }
        else
        {
            if (AddressExists(address, ref Trie))
            {
                tvResult = Trie;
                address.Free();
            }
            else
            {
                // When nothing matches, the incoming object itself is stored, so the list now owns
                // it, and the return value is its new index.
                tvResult = Add(address);
            }
        }
        return tvResult;
    }

    public int /* Integer */ AddValidateOnType(TtiAddress address)
    {
        int tvResult;
        int Trie = GetAddressIndex(address.AddressType_id);
        if (Trie != -1)
        {
            tvResult = Trie;
            // The found element's GUID is copied into the incoming address first, so the Assign
            // below replaces every other field but leaves the stored GUID unchanged.
            address.Address_StrGuid = (get_Items(Trie) as TtiAddress).Address_StrGuid;
            (get_Items(Trie) as TtiAddress).Assign(address);
            address.Free();
        }
        else
        {
            tvResult = Add(address);
        }
        return tvResult;
    }

    public bool /* Boolean */ AddAddress(int /* Integer */ AddressType_Id, [In] string AddressLine0, [In] string AddressLine1, [In] string PostCode, [In] string Location, [In] string Country)
    {
        TtiAddress LtiAddress;
        bool Result = false;
        LtiAddress = new TtiAddress();
        LtiAddress.AddressLine0 = AddressLine0;
        LtiAddress.AddressLine1 = AddressLine1;
        LtiAddress.PostCode = PostCode;
        LtiAddress.Location = Location;
        LtiAddress.Country = Country;
        LtiAddress.AddressType_id = AddressType_Id;
        // A type id of 0 is rejected: the new address is freed and false is returned, so this
        // method only adds addresses with a non-zero type.
        if (LtiAddress.AddressType_id != 0)
        {
            Add(LtiAddress);
            Result = true;
        }
        else
        {
            LtiAddress.Free();
        }
        return Result;
    }

    public bool /* Boolean */ IsEqual(TtiAddresses AtiAddresses)
    {
        int tv2;
        // Lists of different lengths are unequal at once. Otherwise elements are compared in pairs
        // by position with ids included, so the same addresses in another order count as
        // different.
        bool Result = AtiAddresses.Count == Count;
        if (Result)
        {
            int tv5;
            int tv6;
            tv5 = 0;
            tv6 = Count - 1;
            tv2 = tv5;
            while (tv6 >= tv2)
            {
                if (!((get_Items(tv2) as TtiAddress).IsEqual((AtiAddresses.get_Items(tv2) as TtiAddress), false)))
                {
                    Result = false;
                    break;
                }
                tv2++;
            }
        }
        return Result;
    }

    public int /* Integer */ GetAddressIndex([In] string aAddressId)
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
            // This is an ordinal, case-sensitive comparison; the first element with that GUID
            // string wins, and -1 means none has it.
            if ((get_Items(tvi) as TtiAddress).Address_StrGuid == aAddressId)
            {
                tviResult = tvi;
                break;
            }
            tvi++;
        }
        return tviResult;
    }

    public int /* Integer */ GetAddressIndex([In] int aAddressTypeId)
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
            if ((get_Items(tvi) as TtiAddress).AddressType_id == aAddressTypeId)
            {
                tviResult = tvi;
                break;
            }
            tvi++;
        }
        return tviResult;
    }

    public bool /* Boolean */ AddressExists(TtiAddress anAddressWithoutId, ref int aAddressIdx)
    {
        int tvi;
        bool Result = false;
        // On a miss the index stays 0, not -1, so callers must rely on the returned bool rather
        // than the index.
        aAddressIdx = 0;
        int tv5;
        int tv6;
        tv5 = 0;
        tv6 = Count - 1;
        tvi = tv5;
        while (tv6 >= tvi)
        {
            // IsEqual with true compares content without the id, so an address that has no GUID
            // can be recognised as already present.
            if ((get_Items(tvi) as TtiAddress).IsEqual(anAddressWithoutId, true))
            {
                Result = true;
                aAddressIdx = tvi;
                break;
            }
            tvi++;
        }
        return Result;
    }

    public TtiAddress /* TtiAddress */ GetAddress([DefaultParameterValue(-1)] int aAddressType_id)
    {
        TtiAddress LtiAddress;
        int tvi;
        LtiAddress = null;
        int tv5;
        int tv6;
        tv5 = 0;
        tv6 = Count - 1;
        tvi = tv5;
        while (tv6 >= tvi)
        {
            // Returns the first address of that type, or null when no element has it.
            if ((get_Items(tvi) as TtiAddress).AddressType_id == aAddressType_id)
            {
                LtiAddress = get_Items(tvi) as TtiAddress;
                break;
            }
            tvi++;
        }
        return LtiAddress;
    }

    public TtiAddress /* TtiAddress */ GetAddress([In] Guid AddressId)
    {
        // The Guid is formatted with "B" (lowercase, in braces) to match the stored string form.
        int tvi = GetAddressIndex(AddressId.ToString("B"));
        if (tvi >= 0)
        {
            return get_Items(tvi) as TtiAddress;
        }
        else
        {
            return null;
        }
    }

}

}

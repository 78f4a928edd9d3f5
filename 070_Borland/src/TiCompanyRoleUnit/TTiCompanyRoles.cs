/*
 * Keeps a list of TTiCompanyRole objects that it owns. Clear frees each element before emptying
 * the list, and Assign rebuilds the list from new copies of another list's roles. The two lookups
 * each return the first role that matches a person, one by GUID and one by full name.
 */
namespace TiCompanyRoleUnit {

using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

[TUnitNameAttribute("TiCompanyRoleUnit")]
public class TTiCompanyRoles : TList
{
    public override void Clear()
    {
        int tv2;
        int tv3;
        tv2 = 0;
        tv3 = Count - 1;
        while (tv3 >= tv2)
        {
            // Each element is freed here, so references to these roles held elsewhere must not be
            // used after Clear.
            TObjectHelper.Free(get_Items(tv2));
            tv2++;
        }
        base.Clear();
    }

    public void /* Procedure */ Assign(TTiCompanyRoles CompanyRoles)
    {
        int tvi;
        TTiCompanyRole LCompanyRole;

        Clear();
        int tv4;
        int tv5;
        tv4 = 0;
        tv5 = CompanyRoles.Count - 1;
        while (tv5 >= tv4)
        {
            tvi = tv4;
            LCompanyRole = new TTiCompanyRole();
            LCompanyRole.Assign(CompanyRoles.get_Items(tvi) as TTiCompanyRole);
            Add(LCompanyRole);
            tv4++;
        }
    }

    public TTiCompanyRole /* TTiCompanyRole */ GetCompanyRoleFromRolePerson(Guid RolePersonID)
    {
        int tvi;
        TTiCompanyRole Result = null;
        try
        {
            // The "B" format gives a lowercase GUID wrapped in braces, and == compares ordinally,
            // so stored ids must be in exactly that form to match.
            string LId = RolePersonID.ToString("B");
            int tvi3;
            int tvi4;
            tvi3 = 0;
            tvi4 = Count - 1;
            tvi = tvi3;
            while (tvi4 >= tvi)
            {
                if ((get_Items(tvi) as TTiCompanyRole).Role_person_id == LId)
                {
                    Result = get_Items(tvi) as TTiCompanyRole;
                    break;
                }
                tvi++;
            }
        } 
        catch (Exception)
        {
        }
        // Result is set only at a match, just before break, so any exception during the scan
        // returns null; an element that is not a TTiCompanyRole is one such case.
        return Result;
    }

    public TTiCompanyRole /* TTiCompanyRole */ GetCompanyRoleFromRolePerson(string RolePersonFullName)
    {
        int tvi;
        TTiCompanyRole Result;
        Result = null;
        int tv5;
        int tv6;
        tv5 = 0;
        tv6 = Count - 1;
        tvi = tv5;
        while (tv6 >= tvi)
        {
            // AnsiCompareText ignores case, so "ABC" matches a stored "abc"; the first match wins
            // and no match returns null.
            if (SysUtils.AnsiCompareText(RolePersonFullName, (get_Items(tvi) as TTiCompanyRole).Role_person_fullname) == 0)
            {
                Result = get_Items(tvi) as TTiCompanyRole;
                break;
            }
            tvi++;
        }
        return Result;
    }

}

}

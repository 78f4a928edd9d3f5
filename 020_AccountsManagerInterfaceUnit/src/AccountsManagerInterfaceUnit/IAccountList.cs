/*
 * Contract for a list of accounts reached by position through the indexer and Count, by unique id,
 * or by account id text.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AccountsManagerInterfaceUnit
{
    [Borland.Delphi.TUnitName("AccountsManagerInterfaceUnit")]
    [Guid("42A658BC-C68C-43D1-8A48-28803EA0E761")]
    public partial interface IAccountList
    {
        IAccount GetAccountByUniqueId(int AUniqueId);
        IAccount GetAccountById([In] string AAccountId);
        /// <summary>
        /// AIndex is a position in the list; use GetAccountByUniqueId to find an account by its
        /// unique id.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Account")]
        [System.ComponentModel.Browsable(false)]
        IAccount this[int AIndex] { get; }
        [System.ComponentModel.Browsable(false)]
        int Count { get; }
    }
}

/*
 * Represents a chart of accounts by its id and its list of account intervals, which is created
 * with this object as owner and freed on Dispose. Read and Write move the id and intervals to and
 * from XML, and attribute calls are passed on to the interval list. Adding or removing an interval
 * goes through the owning template data row's row manager, keyed by this chart's Id.
 */
namespace ChartOfAccountsUnit
{
   [Borland.Delphi.TUnitName("ChartOfAccountsUnit")]
   public class TChartOfAccount : System.IDisposable
   {
      /// <summary>
      /// AddInterval and RemoveInterval cast this to TemplateAccountRows.TTemplateDataRow to reach
      /// its row manager.
      /// </summary>
      internal CustomDataRows.TCustomDataRow FOwner;
      internal string FId;
      internal AccountRowIntervalUnit.TRowAccountIntervalList FAccountIntervals;
      protected internal bool Disposed_;

      internal void Read(AccountRowManagerXml.IXMLCOAType XMLCOA)
      {
         FId = XMLCOA.Name;
         FAccountIntervals.Read(XMLCOA.AccountIntervals);
      } /* Read() */

      internal void Write(AccountRowManagerXml.IXMLCOAType XMLCOA, [System.Runtime.InteropServices.In()] AccountRowManagerTypes.TDataRowManagerStates State)
      {
         XMLCOA.Name = FId;
         FAccountIntervals.Write(XMLCOA.AccountIntervals, State);
      } /* Write() */

      /// <summary>
      /// The interval list is created with this chart as its owner.
      /// </summary>
      public TChartOfAccount(string aId)
      {
         FId = aId;
         FAccountIntervals = new AccountRowIntervalUnit.TRowAccountIntervalList(this, null);
      }

      /// <summary>
      /// Frees the interval list once; later calls do nothing.
      /// </summary>
      public virtual void Dispose()
      {
         if (!Disposed_)
         {
            FAccountIntervals.Free();
            Disposed_ = true;
         }
      }

      /// <summary>
      /// The change is made by the owner's row manager, not on FAccountIntervals directly. If the
      /// owner is not a TTemplateDataRow, the as-cast yields null and the call throws
      /// NullReferenceException.
      /// </summary>
      public void AddInterval([System.Runtime.InteropServices.In()] AccountIntervalUnit.TCustomIntervalInfo aInterval)
      {
         (FOwner as TemplateAccountRows.TTemplateDataRow).RowManager.AddInterval(Id, aInterval);
      }

      /// <summary>
      /// Same path and same owner requirement as AddInterval.
      /// </summary>
      public void RemoveInterval([System.Runtime.InteropServices.In()] AccountIntervalUnit.TCustomIntervalInfo aInterval)
      {
         (FOwner as TemplateAccountRows.TTemplateDataRow).RowManager.RemoveInterval(Id, aInterval);
      }

      public void AddRowAttribute(RowAttributeUnit.IRowAttribute aRowAttribute)
      {
         FAccountIntervals.AddRowAttribute(aRowAttribute);
      }

      public void DeleteRowAttribute(string aRowAttributeId)
      {
         FAccountIntervals.DeleteRowAttribute(aRowAttributeId);
      }

      public bool ValidateRowAttribute([System.Runtime.InteropServices.In()] RowAttributeUnit.IRowAttribute aRowAttribute, [System.Runtime.InteropServices.In()] RowAttributeUnit.TRowAttributeOptions Options)
      {
         return FAccountIntervals.ValidateRowAttribute(aRowAttribute, Options);
      } /* ValidateRowAttribute() */

      public bool IterateAttributes([System.Runtime.InteropServices.In()] string aId, [System.Runtime.InteropServices.In()] RowAttributeUnit.TIterateAttributeCallback Proc, [System.Runtime.InteropServices.In()] object Data)
      {
         return FAccountIntervals.IterateAttributes(aId, Proc, Data);
      } /* IterateAttributes() */

      /// <summary>
      /// Frees through TObjectHelper rather than calling Dispose here.
      /// </summary>
      public void Free()
      {
         Borland.Delphi.TObjectHelper.Free(this);
      }

      public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
      {
         return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message)
      {
         Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }
      [System.ComponentModel.Browsable(false)]
      public CustomDataRows.TCustomDataRow Owner
      {
         get
         {
            return FOwner;
         }
      }
      [System.ComponentModel.Browsable(false)]
      public string Id
      {
         get
         {
            return FId;
         }
         set
         {
            FId = value;
         }
      }
      [System.ComponentModel.Browsable(false)]
      public AccountRowIntervalUnit.TRowAccountIntervalList AccountIntervals
      {
         get
         {
            return FAccountIntervals;
         }
         set
         {
            FAccountIntervals = value;
         }
      }
   }

} /* ChartOfAccountsUnit */

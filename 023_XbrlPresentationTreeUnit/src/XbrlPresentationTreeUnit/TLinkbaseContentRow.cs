/*
 * Builds the presentation tree under one linkbase row from the arcs of a linkbase content,
 * accepting arcs in any order. Each arc's from and to locators are resolved to schema elements.
 * The parent row is looked up first in the tree already built, then inside parked subtrees whose
 * own parent has not appeared yet. The child is either taken from the parked rows or created, as a
 * nested TLinkbaseContentRow when the arc has a target role link and as a TPresentationRow
 * otherwise. A parent that cannot be found is created with order 0 and parked in
 * FChildWithNoParentList, and AddLostChilds later attaches whatever is still parked directly under
 * this row.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;
using XbrlPackageTypes;
using XbrlElementUnit;
using XbrlUtilsUnit;
using XbrlLabelUnit;
using XbrlReferenceUnit;
using XbrlArcUnit;
using XbrlLocatorUnit;
using XbrlLinkbaseContentUnit;
using RowUnit;

namespace XbrlPresentationTreeUnit
{
   [TUnitName("XbrlPresentationTreeUnit")]
   public class TLinkbaseContentRow : TPresentationBaseRow
   {
      /// <summary>
      /// Set by the constructor; Load needs it to resolve every locator.
      /// </summary>
      internal IXbrlSchema FSchema;
      internal IXbrlRoleType FRoleType;
      /// <summary>
      /// Created with false, so removing entries or freeing the list leaves the rows alive, since
      /// they end up as children of other rows.
      /// </summary>
      internal TObjectList FChildWithNoParentList;
      internal void AddLostChild(TPresentationBaseRow Row)
      {
         if (FChildWithNoParentList == null)
         {
            FChildWithNoParentList = new TObjectList(false);
         }
         FChildWithNoParentList.Add(Row);
      }
      /// <summary>
      /// Checks only the parked roots, matching on Element, and removes the first match from the
      /// list because the caller is about to attach it to a parent.
      /// </summary>
      internal TPresentationRow FindLostChild([In] TXbrlElement aElement)
      {
         int i;
         TPresentationBaseRow BaseRow;
         int Stop;

         TPresentationRow Result = null;
         if (FChildWithNoParentList != null)
         {
            Stop = FChildWithNoParentList.Count - 1;
            i = 0;
            if (Stop >= i)
            {
               Stop++;
               do
               {
                  BaseRow = (TPresentationBaseRow)FChildWithNoParentList[i];
                  if (BaseRow is TPresentationRow && object.Equals(((BaseRow) as TPresentationRow).Element, aElement))
                  {
                     Result = (TPresentationRow)BaseRow;
                     FChildWithNoParentList.Delete(i);
                     break;
                  }
                  i++;
               } while (i != Stop);
            }
         }
         return Result;
      }
      /// <summary>
      /// Returns the first non-null FindElementRow(aElement, true) result over the parked rows and
      /// leaves the list unchanged, since the found row stays inside its parked root.
      /// </summary>
      internal TPresentationRow FindLostParent([In] TXbrlElement aElement)
      {
         int i;
         int Stop;

         TPresentationRow Result = null;
         if (FChildWithNoParentList != null)
         {
            Stop = FChildWithNoParentList.Count - 1;
            i = 0;
            if (Stop >= i)
            {
               Stop++;
               do
               {
                  TPresentationBaseRow BaseRow = (TPresentationBaseRow)FChildWithNoParentList[i];
                  Result = BaseRow.FindElementRow(aElement, true);
                  if (Result != null)
                  {
                     break;
                  }
                  i++;
               } while (i != Stop);
            }
         }
         return Result;
      }
      internal void Load(TXbrlLinkbaseContent LinkbaseContent)
      {
         this.FRoleType = LinkbaseContent.RoleType;
         if (this.FRoleType != null)
         {
            // The caption comes from the role type definition, with a fixed text when it is
            // missing or empty.
            this.FCaption = this.FRoleType.GetDefinition();
         }
         if (System.String.IsNullOrEmpty(this.FCaption))
         {
            this.FCaption = "No linkbase name";
         }
         int i = 0;
         int Stop = LinkbaseContent.Arcs.Count - 1;
         if (Stop >= i)
         {
            Stop++;
            do
            {
               TXbrlArc Arc = LinkbaseContent.Arcs[i];
               // Both ends must be locators; any other arc throws and ends Load, keeping the rows
               // built so far.
               if (Arc.FromLink is TXbrlLocator && Arc.ToLink is TXbrlLocator)
               {
                  TXbrlLocator FromLocator = (TXbrlLocator)Arc.FromLink;
                  TXbrlElement FromElement = (TXbrlElement)this.FSchema.FindElement(FromLocator.FullPath, FromLocator.Id).GetInstance();
                  TXbrlLocator ToLocator = (TXbrlLocator)Arc.ToLink;
                  TXbrlElement ToElement = (TXbrlElement)this.FSchema.FindElement(ToLocator.FullPath, ToLocator.Id).GetInstance();
                  // Example with arc B→C, then A→B: the first arc creates C, creates B with order
                  // 0, and parks B; the second finds B parked, unparks it under a new parked A,
                  // and AddLostChilds later attaches A here.
                  TPresentationRow Row = this.FindElementRow(FromElement, false);
                  if (Row == null)
                  {
                     Row = FindLostParent(FromElement);
                  }
                  TPresentationBaseRow ChildRow = FindLostChild(ToElement);
                  if (ChildRow != null)
                  {
                     // A parked row was created with order 0, so its real order is taken from the
                     // arc now.
                     ChildRow.FArcToParent = Arc;
                     ChildRow.FOrder = Arc.Order;
                     if (Row == null)
                     {
                        Row = new TPresentationRow(RowManager, FSchema, FromElement, 0.0, FromLocator.FullPath);
                        Row.AddChild(ChildRow);
                        AddLostChild(Row);
                     }
                     else
                     {
                        Row.AddChild(ChildRow);
                     }
                  }
                  else
                  {
                     if (Arc.TargetRoleLink != null)
                     {
                        // The nested linkbase row is loaded recursively from the target role
                        // link's content and uses the arc's order.
                        ChildRow = new TLinkbaseContentRow(RowManager, FSchema, Arc.Order);
                        ((TLinkbaseContentRow)ChildRow).Load((TXbrlLinkbaseContent)Arc.TargetRoleLink.GetInstance());
                     }
                     else
                     {
                        ChildRow = new TPresentationRow(RowManager, FSchema, ToElement, Arc.Order, ToLocator.FullPath);
                     }
                     // New rows already got Arc.Order in their constructor, so only the arc is
                     // recorded here.
                     ChildRow.FArcToParent = Arc;
                     if (Row == null)
                     {
                        Row = new TPresentationRow(RowManager, FSchema, FromElement, 0.0, FromLocator.FullPath);
                        Row.AddChild(ChildRow);
                        AddLostChild(Row);
                     }
                     else
                     {
                        Row.AddChild(ChildRow);
                     }
                  }
               }
               else
               {
                  throw new Exception("TLinkbaseRow.Load: Arcs dont contain locators");
               }
               i++;
            } while (i != Stop);
         }
      }
      /// <summary>
      /// Attaches each row still parked as a direct child of this row, then frees the non-owning
      /// list before the base step runs.
      /// </summary>
      protected internal override void AddLostChilds()
      {
         if (FChildWithNoParentList != null)
         {
            int i = 0;
            int Stop = FChildWithNoParentList.Count - 1;
            if (Stop >= i)
            {
               Stop++;
               do
               {
                  AddChild((TRow)FChildWithNoParentList[i]);
                  i++;
               } while (i != Stop);
            }
            // FreeAndNil takes an object by ref, so it goes through a local, and assigning that
            // null local back clears the field.
            object Obj = FChildWithNoParentList;
            SysUtils.FreeAndNil(ref Obj);
            FChildWithNoParentList = Obj as TObjectList;
         }
         base.AddLostChilds();
      }
      public override string GetInfo()
      {
         string Result;
         
         TStringList Info = new TStringList();
         // The info text is the schema's file name followed by the lines GetArcInfo adds, joined
         // through TStringList.Text.
         Info.Add("Schema: " + SysUtils.ExtractFileName(FSchema.GetFilename()));
         GetArcInfo(Info);
         Result = Info.Text;
         Info.Free();
         return Result;
      }
      public TLinkbaseContentRow(TRowManager aRowManager, [In] IXbrlSchema aSchema, double aOrder) : base(aRowManager)
      {
         FSchema = aSchema;
         FOrder = aOrder;
      }
      public override void Destroy()
      {
         if (!Disposed_)
         {
            // Frees only the list, not the parked rows in it, because the list does not own them.
            if (this.FChildWithNoParentList != null)
            {
               this.FChildWithNoParentList.Free();
            }
            base.Destroy();
            Disposed_ = true;
         }
      }
   }
}

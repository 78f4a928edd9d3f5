/*
 * Holds a tree of services, each with its stages and their statuses, and offers lookups by id and
 * by text at every level. TAdministrationAreas creates the service list in its constructor and
 * frees it once in Dispose. Its lookups pass straight to the list Find methods and return null on
 * a miss. TTigerServiceList owns its services: Clear frees each one.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace tiAdministrationAreasUnit
{
	[TUnitName("tiAdministrationAreasUnit")]
	public partial class TAdministrationAreas : IDisposable
	{
		public TTigerServiceList Services;
	    protected internal bool Disposed_;

		/// <summary>
		/// Calls the overridden Clear of TTigerServiceList, so the services are freed as well as
		/// removed.
		/// </summary>
		public void Clear()
		{
			Services.Clear();
		}

        public TTigerService ServiceById(int aId)
        {
            return Services.FindService(aId);
        }

        public TTigerService ServiceByText(String aText)
        {
            return Services.FindService(aText);
        }

        /// <summary>
        /// aService must not be null, since its Stages list is read directly. The same holds for
        /// the stage argument of the status lookups.
        /// </summary>
        public TTigerStage StageById(TTigerService aService, int aId)
        {
            return aService.Stages.FindStage(aId);
        }

        public TTigerStage StageByText(TTigerService aService, String aText)
        {
            return aService.Stages.FindStage(aText);
        }

        public TTigerStatus StatusById(TTigerStage aStage, int aId)
        {
            return aStage.Statuses.FindStatus(aId);
        }

        public TTigerStatus StatusByText(TTigerStage aStage, String aText)
        {
            return aStage.Statuses.FindStatus(aText);
        }

	    public TAdministrationAreas()
			:
			base()
		{
			Services = new TTigerServiceList();
		}

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Services.Free();
                Disposed_ = true;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public object FieldAddress([In] System.String AName)
        {
			return TObjectHelper.FieldAddress(this, AName); 
		}

        public void Dispatch(ref object Message)
        {
			TObjectHelper.Dispatch(this, ref Message); 
		}

        static TAdministrationAreas()
		{
			RuntimeHelpers.RunClassConstructor(typeof(tiAdministrationAreasUnit.Units.tiAdministrationAreasUnit).TypeHandle);
		}
	}
	
	[TUnitName("tiAdministrationAreasUnit")]
	public class TTigerServiceList : TList
	{
		/// <summary>
		/// Frees every service before base.Clear empties the slots, so the list must be the only
		/// owner of its items.
		/// </summary>
		public override void Clear()
		{
			int Cnt;
			
			for (Cnt = 0; Cnt <= Count - 1; Cnt++)
				(this[Cnt] as TTigerService).Free();
			
			base.Clear();
		}
	
		/// <summary>
		/// Equal only when the counts match and each pair at the same index is equal, so the same
		/// services in a different order compare unequal.
		/// </summary>
		public bool IsEqual(TTigerServiceList ServiceList)
		{
			int Cnt;
			bool Result = ServiceList.Count == Count;
			
			if (Result)
				for (Cnt = 0; Cnt <= Count - 1; Cnt++)
				{
					Result = (this[Cnt] as TTigerService).IsEqual((TTigerService)ServiceList[Cnt]);
					if (!Result)
						break;
				}
			
			return Result;
		}
	
		/// <summary>
		/// Clearing first frees the current services. Each source service is then deep-copied into
		/// a new object, so the two lists never share items.
		/// </summary>
		public void Assign(TTigerServiceList ServiceList)
		{
			int Cnt;
			TTigerService NewService;
			
			Clear();
			for (Cnt = 0; Cnt <= ServiceList.Count - 1; Cnt++)
			{
				NewService = new TTigerService();
				NewService.Assign((TTigerService)ServiceList[Cnt]);
				Add(NewService);
			}
		}
	
        /// <summary>
        /// Linear search that returns the first service with this id, or null.
        /// </summary>
        public TTigerService FindService(int ServiceID)
        {
			int i;
			TTigerService Result = null;
			
			for (i = 0; i <= Count - 1; i++)
				if ((this[i] as TTigerService).Id == ServiceID)
				{
					Result = this[i] as TTigerService;
					break;
				}
			
			return Result;
        }

        /// <summary>
        /// Needs an exact, case-sensitive text match, unlike the upper-cased comparisons used for
        /// phone and address types.
        /// </summary>
        public TTigerService FindService(String ServiceText)
        {
			int i;
			TTigerService Result = null;
			
			for (i = 0; i <= Count - 1; i++)
				if ((this[i] as TTigerService).Text == ServiceText)
				{
					Result = this[i] as TTigerService;
					break;
				}
			
			return Result;
        }

        static TTigerServiceList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(tiAdministrationAreasUnit.Units.tiAdministrationAreasUnit).TypeHandle);
		}
	}
}

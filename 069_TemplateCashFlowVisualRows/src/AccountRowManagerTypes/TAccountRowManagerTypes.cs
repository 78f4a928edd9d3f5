/*
 * Declares six empty classes for the AccountRowManagerTypes unit, two of them event observer lists
 * that derive from TEventObserver.
 */
using Borland.Delphi;

namespace AccountRowManagerTypes
{
    /// <summary>
    /// TUnitName ties each class below to the Delphi unit AccountRowManagerTypes.
    /// </summary>
    [TUnitName("AccountRowManagerTypes")]
	public class TARMValues
    {
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TBaseRowAccountInterval
    {
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TBaseRowAccountList
    {
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TBaseRowAccount
    {
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TValueChangedObserverList : EventObserverUnit.TEventObserver
	{
    }

    [TUnitName("AccountRowManagerTypes")]
    public class TChangedObserverList : EventObserverUnit.TEventObserver
	{
    }
}

/*
 * Registers the query guide manager component and its view component on one palette page, after
 * the static constructor has initialized the units that define both classes.
 */
using Borland.Delphi;
using Borland.Vcl;
using QueryGuideManagerComponentUnit.Units;
using QueryGuideManagerViewComponentUnit.Units;
namespace QueryGuideManagerRegisterComponents.Units
{
	/// <summary>
	/// QueryGuideManagerRegisterComponents
	/// </summary>
	
	public sealed class QueryGuideManagerRegisterComponents
    {
        /// <summary>
        /// Initializes the component and view component units so their static state is ready before
        /// Register reads ComponentClass and ManagerViewComponentClass; Register itself is not
        /// called from here.
        /// </summary>
        static QueryGuideManagerRegisterComponents()
        {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerComponentUnit.Units.QueryGuideManagerComponentUnit).TypeHandle);
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerViewComponentUnit.Units.QueryGuideManagerViewComponentUnit).TypeHandle);
            InitializeRegistration();
        }
        /// <summary>
        /// Adds the manager and view components to the "CYVEVIA" palette page; the array size must
        /// match the number of slots filled below.
        /// </summary>
        public static void Register()
        {
            string category = "CYVEVIA";
            var componentClasses = new ComponentDescriptor[2];
            // Slot 0 holds the class object of the manager component, slot 1 that of the view; an
            // unfilled slot would stay null.
            componentClasses[0] = QueryGuideManagerComponentUnit.TQueryGuideManagerComponent.ComponentClass.ClassObject;
            componentClasses[1] = QueryGuideManagerViewComponentUnit.TQueryGuideManagerViewComponent.ManagerViewComponentClass.ClassObject;
            // Both descriptors go to the palette page named by category in one call, in slot
            // order.
            Borland.Vcl.Units.Classes.RegisterComponents(category, componentClasses);
        }
        /// <summary>
        /// Empty hook that runs last in the static constructor, after both component units are
        /// initialized.
        /// </summary>
        public static void InitializeRegistration()
        {
        }
    }
}

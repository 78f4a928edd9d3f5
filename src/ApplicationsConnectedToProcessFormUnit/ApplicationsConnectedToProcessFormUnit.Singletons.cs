// ApplicationsConnectedToProcessFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ApplicationsConnectedToProcessFormUnit { partial class TApplicationToProcessEditForm { partial class jo { internal static jo bqq; } } }

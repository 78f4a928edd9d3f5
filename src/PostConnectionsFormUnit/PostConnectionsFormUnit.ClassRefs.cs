// PostConnectionsFormUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace PostConnectionsFormUnit
{
  partial class TPostConnectionsForm { public static ij ClassRef => ij.bpn; }
}

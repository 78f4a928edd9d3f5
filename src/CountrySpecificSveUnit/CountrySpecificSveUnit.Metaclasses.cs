// CountrySpecificSveUnit (001): the shared instance of the Swedish class reference gl, which its class constructor sets.
namespace CountrySpecificSveUnit { partial class TSveCountrySpecific { partial class gl { public static gl bnr; } } }

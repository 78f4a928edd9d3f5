// CountryAppSpecificSveUnit (001): the shared instance of the Swedish class reference vw, which its class constructor sets.
namespace CountryAppSpecificSveUnit { partial class TSveAppUtils { public static vw ccu; } }

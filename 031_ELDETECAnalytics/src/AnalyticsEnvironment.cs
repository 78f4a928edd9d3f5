/*
 * Names the five deployment environments, which AnalyticsEnvironmentService parses strings into.
 */
namespace ELDETEC.Analytics
{
    public enum AnalyticsEnvironment
    {
        Dev = 0,
        Test = 1,
        QA = 2,
        Staging = 3,
        Prod = 4
    }
}

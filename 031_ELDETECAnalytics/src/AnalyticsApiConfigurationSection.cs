/*
 * Declares a configuration section with one required key property, URL, capped at 255 characters
 * by a validator, and a static method that returns the section's name.
 */
using System.Configuration;

namespace ELDETEC.Analytics
{
    public class AnalyticsApiConfigurationSection : ConfigurationSection
    {
        public static string GetName()
        {
            return "AnalyticsApiConfigurationSection";
        }

        [ConfigurationProperty("URL", DefaultValue = "", IsRequired = true, IsKey = true)]
        [StringValidator(MaxLength = 255)]
        public string URL
        {
            get { return (string)this["URL"]; }
            set { this["URL"] = value; }
        }
    }
}

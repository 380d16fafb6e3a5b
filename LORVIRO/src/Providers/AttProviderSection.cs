using System;
using System.Configuration;

namespace LORVIRO.Providers
{
    /// <summary>
    /// The configuration section "Att/attProvider" that lists the data providers and names the
    /// one in use:
    /// &lt;attProvider defaultProvider="AccessAttProvider"&gt;&lt;providers&gt;&lt;add name=".." type=".."/&gt;...
    /// </summary>
    public class AttProviderSection : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers
        {
            get { return (ProviderSettingsCollection)base["providers"]; }
        }

        [StringValidator(MinLength = 1)]
        [ConfigurationProperty("defaultProvider", DefaultValue = "AccessAttProvider")]
        public string DefaultProvider
        {
            get { return (string)base["defaultProvider"]; }
            set { base["defaultProvider"] = value; }
        }
    }
}

/*
 * Holds only AttProvider instances, because its single add path rejects null and every other
 * provider type; so the name indexer can cast each entry back to AttProvider.
 */
using System;
using System.Configuration.Provider;

namespace LORVIRO.Providers
{
    /// <summary>
    /// The data providers named in the configuration, by name.
    /// </summary>
    public class AttProviderCollection : ProviderCollection
    {
        public new AttProvider this[string name]
        {
            // An unknown name gives null, since the base lookup returns null and casting null
            // succeeds.
            get { return (AttProvider)base[name]; }
        }

        public override void Add(ProviderBase provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");

            if (!(provider is AttProvider))
                throw new ArgumentException("Invalid provider type", "provider");

            base.Add(provider);
        }
    }
}

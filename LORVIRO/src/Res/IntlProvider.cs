using System.Resources;

namespace LORVIRO.Res
{
    /// <summary>
    /// Hands out the device texts of Res.Devices. The texts come from the embedded resource
    /// "LORVIRO.Res.Devices" (Res/Devices.resx) and are looked up again on every call in the
    /// calling thread's CurrentUICulture, so a language switch shows up on the next read.
    /// </summary>
    public class IntlProvider
    {
        private static IntlProvider current;

        private readonly ResourceManager resourceManager =
            new ResourceManager("LORVIRO.Res.Devices", typeof(IntlProvider).Assembly);

        /// <summary>
        /// The provider in use, created on first read.
        /// </summary>
        public static IntlProvider Current
        {
            get
            {
                if (current == null)
                {
                    current = new IntlProvider();
                }
                return current;
            }
        }

        /// <summary>
        /// Returns the text stored under key, or null when the resources hold no such key.
        /// </summary>
        public IntlMessage GetMessage(string key)
        {
            string text = resourceManager.GetString(key);
            if (text == null)
            {
                return null;
            }
            return new IntlMessage(text);
        }
    }
}

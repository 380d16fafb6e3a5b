using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;
using LORVIRO.Entity;

namespace LORVIRO.DAL
{
    /// <summary>
    /// Data-layer settings and helpers: the connection string of the Access database
    /// Database\LORVIRO.mdb beside the program, the provider settings kept in the program's
    /// configuration file (the defaultProvider of the "Att/attProvider" section and the
    /// appSettings keys connectstring, isFpService, fpServiceConnectString,
    /// fpServiceProvider), and the UID/DIN lists of the queries.
    /// </summary>
    public class Utils
    {
        private const string SectionName = "Att/attProvider";
        private const string DefaultProviderKey = "defaultProvider";
        private const string AccessProvider = "AccessAttProvider";
        private const string SqlProvider = "SqlAttProvider";
        private const string ConnectStringKey = "connectstring";

        /// <summary>
        /// The password of the program's Access databases.
        /// </summary>
        internal const string DatabasePassword = "<database-password>";

        /// <summary>
        /// Database\LORVIRO.mdb in the program's folder.
        /// </summary>
        public static string DatabaseFile
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "LORVIRO.mdb"); }
        }

        /// <summary>
        /// The OLE DB connection string of the Access database: ACE 12.0 on a 64-bit system,
        /// Jet 4.0 otherwise.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                string provider = LORVIRO.Att.Utils.Is64bitOS() ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";
                return string.Format("Provider={0};Data Source={1};Jet OLEDB:Database Password={2}", provider, DatabaseFile, DatabasePassword);
            }
        }

        /// <summary>
        /// Points the program at a provider: isSql selects SqlAttProvider with the (encrypted)
        /// connection string, otherwise the Access provider (the stored string is kept as
        /// given). Takes effect at the next start.
        /// </summary>
        public static bool SetProviderInfo(string connectString, bool isSql)
        {
            bool saved = SaveSettings(ConnectStringKey, connectString ?? string.Empty);
            return SaveSettings(DefaultProviderKey, isSql ? SqlProvider : AccessProvider) && saved;
        }

        /// <summary>
        /// Stores one provider setting in the configuration file; "defaultProvider" is the
        /// provider section's attribute, other keys are appSettings. False when the file cannot
        /// be written.
        /// </summary>
        public static bool SaveSettings(string key, string value)
        {
            if (string.IsNullOrEmpty(key)) return false;
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (string.Equals(key, DefaultProviderKey, StringComparison.OrdinalIgnoreCase))
                {
                    LORVIRO.Providers.AttProviderSection section = config.GetSection(SectionName) as LORVIRO.Providers.AttProviderSection;
                    if (section == null) return false;
                    section.DefaultProvider = value;
                    // Full: Mono's Modified save drops the section's unchanged provider list.
                    config.Save(ConfigurationSaveMode.Full);
                    ConfigurationManager.RefreshSection(SectionName);
                }
                else
                {
                    KeyValueConfigurationCollection settings = config.AppSettings.Settings;
                    if (settings[key] == null)
                        settings.Add(key, value ?? string.Empty);
                    else
                        settings[key].Value = value ?? string.Empty;
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
                return true;
            }
            catch (ConfigurationErrorsException ex)
            {
                LORVIRO.Att.Utils.ExceptionManage(ex);
            }
            catch (IOException ex)
            {
                LORVIRO.Att.Utils.ExceptionManage(ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                LORVIRO.Att.Utils.ExceptionManage(ex);
            }
            return false;
        }

        /// <summary>
        /// One provider setting from the configuration file ("" when it is not set).
        /// </summary>
        public static string GetAccessSettingsValue(string key)
        {
            if (string.IsNullOrEmpty(key)) return string.Empty;
            if (string.Equals(key, DefaultProviderKey, StringComparison.OrdinalIgnoreCase))
            {
                LORVIRO.Providers.AttProviderSection section = ConfigurationManager.GetSection(SectionName) as LORVIRO.Providers.AttProviderSection;
                return section == null ? string.Empty : section.DefaultProvider;
            }
            // Read from the file: Mono's RefreshSection does not reload values saved in this run.
            KeyValueConfigurationElement element = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return element == null ? string.Empty : element.Value ?? string.Empty;
        }

        /// <summary>
        /// The users' UIDs for an IN (...) list: "3,5,8"; "" for no users.
        /// </summary>
        public static string GenUIDList(List<User> users)
        {
            StringBuilder sb = new StringBuilder();
            if (users == null) return string.Empty;
            foreach (User u in users)
            {
                if (u == null) continue;
                if (sb.Length > 0) sb.Append(",");
                sb.Append(u.UID.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// UIDs given as text, for an IN (...) list; entries that are not whole numbers are left
        /// out.
        /// </summary>
        public static string GenUIDList(List<string> uids)
        {
            StringBuilder sb = new StringBuilder();
            if (uids == null) return string.Empty;
            foreach (string s in uids)
            {
                int uid;
                if (s == null || !int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out uid)) continue;
                if (sb.Length > 0) sb.Append(",");
                sb.Append(uid.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The user's UID as a one-item list.
        /// </summary>
        public static string GenUIDList(User user)
        {
            if (user == null) return string.Empty;
            return user.UID.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The users' DINs for an IN (...) list: "1001,1002"; "" for no users.
        /// </summary>
        public static string GetDinList(List<User> users)
        {
            StringBuilder sb = new StringBuilder();
            if (users == null) return string.Empty;
            foreach (User u in users)
            {
                if (u == null) continue;
                if (sb.Length > 0) sb.Append(",");
                sb.Append(u.DIN.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }
    }
}

// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// Zd2911EnrollFileManagement: the USB-disk user files. Users with their enrolments are kept as XML
// (<Users><User ...><Enroll .../></User></Users>, the same user layout as a terminal file).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Riss.Devices
{
    public class Zd2911EnrollFileManagement
    {
        public bool SaveAllUserEnrollDataAsDB(string fileName, List<User> users)
        {
            try
            {
                new XDocument(new XElement("Users", users.Select(u => TerminalFile.WriteUser(new XElement("User"), u)))).Save(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SaveUserEnrollDataAsDB(string fileName, User user)
        {
            return SaveAllUserEnrollDataAsDB(fileName, new List<User> { user });
        }

        public bool LoadAllUserEnrollDataFromDB(string fileName, ref List<User> users)
        {
            try
            {
                users = XDocument.Load(fileName).Root.Elements("User").Select(TerminalFile.ReadUser).ToList();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Reads a file holding one user; false when it holds none.</summary>
        public bool LoadUserEnrollDataFromDB(string fileName, ref User user)
        {
            List<User> users = null;
            if (!LoadAllUserEnrollDataFromDB(fileName, ref users) || users.Count == 0)
                return false;
            user = users[0];
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO
{
    /// <summary>
    /// The log-in dialog the Guider shows (modal) when an administrator password is set. The
    /// administrator logs in with that password; any other operator with his PIN or name, the
    /// password and at least one role set in the operate-right settings. A closed dialog without
    /// a valid log-in ends the program, so the main window is never shown without an operator.
    /// </summary>
    public partial class Login : LorviroForm
    {
        bool exiting = false;

        public Login()
        {
            InitializeComponent();
            Translate();

            // The administrator is the usual operator, so his name is offered first.
            if (User.Administrator != null)
                userNameTextBox.Text = User.Administrator.UserName;
        }

        protected override void Translate()
        {
            base.Translate();
            this.Text = Labels.Authentication + " - " + Labels.SysName;
            userNameLabel.Text = Labels.Username;
            passwordLabel.Text = Labels.Password;
            okButton.Text = Labels.OK;
            cancelButton.Text = Labels.Cancel;
        }

        #region Events
        private void Login_Shown(object sender, EventArgs e)
        {
            passwordTextBox.Focus();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (CheckLogin(userNameTextBox.Text.Trim(), passwordTextBox.Text))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // A refused log-in leaves the dialog open for another try.
                Utils.ShowMessage(Messages.InvalidUserOrPassword, MessageBoxIcon.Error);
                passwordTextBox.Text = string.Empty;
                passwordTextBox.Focus();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Cancel, the close keys and an application exit all end here. Without a valid log-in
        /// the program ends: the dialog is taken off its owner first, so the Guider can dispose
        /// itself while this dialog is still being closed, and the Guider's own exit path runs
        /// (settings saved, tray icon removed). ShowMainGuider then finds the Guider disposed and
        /// shows nothing.
        /// </summary>
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Guider.IsValid || exiting)
                return;
            exiting = true;

            Guider guider = this.Owner as Guider;
            this.Owner = null;
            if (guider != null && !guider.IsDisposed)
                guider.ExitApplication();
            else
                Application.Exit();

            // The quit message posted above can be taken by this dialog's own modal loop (Mono),
            // leaving the program's main loop running with no window; ending it once more after
            // the dialog has returned makes sure the process ends.
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
                context.Post(delegate { Application.ExitThread(); }, null);
        }
        #endregion

        #region Check
        /// <summary>
        /// Checks a log-in and, when it is accepted, sets the Guider's operator, his resources,
        /// departments and terminal range, and IsValid. A refused log-in changes nothing.
        /// An empty name or the administrator's name means the administrator; passwords compare
        /// exactly (case-sensitive), as the administrator settings do.
        /// </summary>
        public static bool CheckLogin(string userName, string password)
        {
            if (password == null)
                password = string.Empty;

            if (IsAdministratorName(userName))
            {
                string adminPassword = SysSettings.Instance.AdminstratorPassword ?? string.Empty;
                if (!adminPassword.Equals(password))
                    return false;

                Guider.Operator = User.Administrator;
                Guider.OperableResources = new List<Resource>(Resource.Resources);
                Guider.OperableDepts = Dept.Depts;
                Guider.IsValid = true;
                return true;
            }

            User user = FindOperator(userName);
            // Operators get their password from the operate-right settings, which refuse an empty
            // one; a user who has left (locked out) can no longer log in.
            if (user == null || user.IsLockedOut || string.IsNullOrEmpty(user.Password) || !user.Password.Equals(password))
                return false;

            List<Role> roles = GetOperatorRoles(user);
            if (roles.Count == 0)
                return false;

            List<Dept> depts = GetOperableDepts(user);
            int startDN;
            int endDN;
            GetDeviceRange(depts, out startDN, out endDN);

            // Operator first: the terminal range of the administrator is fixed on every read.
            Guider.Operator = user;
            Guider.OperableResources = GetOperableResources(roles);
            Guider.OperableDepts = depts;
            Guider.OperableDeviceRange = new int[] { startDN, endDN };
            Guider.IsValid = true;
            return true;
        }

        static bool IsAdministratorName(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                return true;
            if (User.Administrator != null && !string.IsNullOrEmpty(User.Administrator.UserName)
                && string.Equals(userName, User.Administrator.UserName, StringComparison.OrdinalIgnoreCase))
                return true;
            return string.Equals(userName, Labels.Administrator, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The PIN is unique and tried first; a name is taken only when exactly one user has it.
        /// </summary>
        static User FindOperator(string userName)
        {
            User user = User.GetUserByPIN(userName);
            if (user != null)
                return user;

            User found = null;
            foreach (User u in User.AllUsers)
            {
                if (string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase))
                {
                    if (found != null)
                        return null;
                    found = u;
                }
            }
            return found;
        }

        static List<Role> GetOperatorRoles(User user)
        {
            List<Role> roles = new List<Role>();
            foreach (UserRole ur in UserRole.GetUserRoles(user))
            {
                foreach (Role role in Role.Roles)
                {
                    if (role.RoleId == ur.RoleId && !roles.Contains(role))
                    {
                        roles.Add(role);
                        break;
                    }
                }
            }
            return roles;
        }

        /// <summary>
        /// The union of the resources of all the operator's roles, as the entries of
        /// Resource.Resources, which the permission checks compare with.
        /// </summary>
        static List<Resource> GetOperableResources(List<Role> roles)
        {
            List<Resource> resources = new List<Resource>();
            foreach (Role role in roles)
            {
                foreach (RoleResource rr in RoleResource.GetRoleResources(role))
                {
                    foreach (Resource rsc in Resource.Resources)
                    {
                        if (rsc.ResourceId == rr.ResourceId)
                        {
                            if (!resources.Contains(rsc))
                                resources.Add(rsc);
                            break;
                        }
                    }
                }
            }
            return resources;
        }

        static List<Dept> GetOperableDepts(User user)
        {
            List<Dept> depts = new List<Dept>();
            foreach (UserDept ud in UserDept.GetUserDepts(user))
            {
                Dept dept = Dept.GetDept(ud.DeptId);
                if (dept != null && !depts.Contains(dept))
                    depts.Add(dept);
            }
            return depts;
        }

        /// <summary>
        /// A department keeps its terminal range in Remark as "start-end" (department form); an
        /// empty or unreadable one means 1-9999 there. The operator gets the span of the ranges of
        /// his departments, and without departments {0, 0}, which admits no terminal.
        /// </summary>
        static void GetDeviceRange(List<Dept> depts, out int startDN, out int endDN)
        {
            startDN = 0;
            endDN = 0;
            foreach (Dept dept in depts)
            {
                int start = 1;
                int end = 9999;
                if (!string.IsNullOrEmpty(dept.Remark))
                {
                    string[] vals = dept.Remark.Split('-');
                    int s;
                    int t;
                    if (vals.Length == 2 && int.TryParse(vals[0].Trim(), out s) && int.TryParse(vals[1].Trim(), out t) && s <= t)
                    {
                        start = s;
                        end = t;
                    }
                }
                if (startDN == 0 || start < startDN)
                    startDN = start;
                if (end > endDN)
                    endDN = end;
            }
        }
        #endregion
    }
}

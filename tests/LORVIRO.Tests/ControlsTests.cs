using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORVIRO.Controls;
using LORVIRO.Entity;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The rules the shared controls carry: the command bar's button states, and the user
    /// selector's picking of a department's users.
    /// </summary>
    public class ControlsTests : IClassFixture<ProgramFixture<ControlsScenario>>
    {
        private readonly ProgramFixture<ControlsScenario> _fixture;

        public ControlsTests(ProgramFixture<ControlsScenario> fixture)
        {
            _fixture = fixture;
        }

        /// <summary>The enabled buttons as letters: Add, Edit, Delete, Save, Cancel.</summary>
        private static string Buttons(CmdToolStrip bar)
        {
            ToolStripButton[] buttons = { bar.AddCmd, bar.EditCmd, bar.DelCmd, bar.SaveCmd, bar.CancelCmd };
            return new string(buttons.Select((b, i) => b.Enabled ? "AEDSC"[i] : '-').ToArray()) + " " + bar.State;
        }

        [Fact]
        public void TheCommandBarFollowsAddEditSaveAndCancel()
        {
            using (CmdToolStrip bar = new CmdToolStrip())
            {
                List<string> seen = new List<string>();
                // A host's handler runs after the bar has taken the new state.
                bar.AddCmd.Click += delegate { seen.Add("host sees " + bar.State); };
                seen.Add(Buttons(bar));
                bar.AddCmd.PerformClick();
                seen.Add(Buttons(bar));
                bar.SaveCmd.PerformClick();
                seen.Add(Buttons(bar));
                bar.SetCommandState(CmdToolStrip.CmdState.Select);
                seen.Add(Buttons(bar));
                bar.EditCmd.PerformClick();
                seen.Add(Buttons(bar));
                bar.CancelCmd.PerformClick();
                seen.Add(Buttons(bar));
                bar.SetCommandState(CmdToolStrip.CmdState.Select);
                bar.DelCmd.PerformClick();
                seen.Add(Buttons(bar));
                bar.SetCommandState(CmdToolStrip.CmdState.EditOnly);
                seen.Add(Buttons(bar));
                bar.SetCommandState(CmdToolStrip.CmdState.EditAndDelete);
                seen.Add(Buttons(bar));
                Assert.Equal(new[] { "A---- Normal", "host sees Add", "---SC Add", "A---- Normal", "AED-- Select", "---SC Edit", "A---- Normal",
                    "A---- Normal", "-E--- EditOnly", "-ED-- EditAndDelete" }, seen);
            }
            // The user window's bar locks all five buttons for Disable.
            using (UserCmdToolStrip bar = new UserCmdToolStrip())
            {
                bar.SetCommandState(UserCmdToolStrip.CmdState.Disable);
                ToolStripButton[] buttons = { bar.AddCmd, bar.EditCmd, bar.DelCmd, bar.SaveCmd, bar.CancelCmd };
                Assert.Equal("False Disable", buttons.Any(b => b.Enabled) + " " + bar.State);
            }
        }

        [Fact]
        public void TheUserSelectorAddsADepartmentsUsersOnce()
        {
            // Sales and its sub-department's users, no one twice; the event once per change;
            // an operator sees only the departments he may manage.
            Assert.Equal("Ann,Bea;1;Ann,Bea;1;Sales", _fixture.Scenario.SelectDeptUsers());
        }
    }

    /// <summary>Runs in the program's domain.</summary>
    public class ControlsScenario : ProgramScenario
    {
        public string SelectDeptUsers()
        {
            return Run(delegate
            {
                Dept root = Dept.Depts[0];
                Dept sales = NewDept("Sales", root.ID);
                Dept east = NewDept("East", sales.ID);
                NewUser(41, "Zed", root.ID);
                NewUser(42, "Ann", sales.ID);
                NewUser(43, "Bea", east.ID);

                using (UserSelector selector = new UserSelector())
                {
                    int changes = 0;
                    selector.SelectedUserChanged += delegate { changes++; };
                    selector.CreateMainMenu();
                    ToolStripDropDownItem add = (ToolStripDropDownItem)selector.GetType().GetField("addUsersDropDownButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
                    ToolStripMenuItem salesItem = Find(add.DropDownItems, sales.ID);
                    // Its first item adds the department with the ones below it.
                    salesItem.DropDownItems[0].PerformClick();
                    string first = Names(selector) + ";" + changes;
                    salesItem.DropDownItems[0].PerformClick();
                    string again = Names(selector) + ";" + changes;

                    // An operator managing Sales and East only: the menu starts at Sales.
                    Guider.Operator = User.GetUserByDIN(42);
                    Guider.OperableDepts = new List<Dept> { sales, east };
                    selector.CreateMainMenu();
                    string tops = string.Join(",", add.DropDownItems.OfType<ToolStripMenuItem>().Skip(1).Select(i => i.Text));
                    Guider.Operator = User.Administrator;
                    return first + ";" + again + ";" + tops;
                }
            });
        }

        /// <summary>The menu item named name at any depth (Mono's Find looks at one level only).</summary>
        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : Find(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static string Names(UserSelector selector)
        {
            return string.Join(",", selector.GetSelectedUsers().Select(u => u.UserName));
        }

        private static void NewUser(ulong din, string name, string deptId)
        {
            User user = new User();
            user.IsNew = true;
            user.DIN = din;
            user.PIN = din.ToString();
            user.UserName = name;
            user.DeptId = deptId;
            user.Save();
        }
    }
}

using System;
using LORVIRO.Entity;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Runs in a program copy's domain (DataProgram.Create); each job returns what it read back
    /// as text.
    /// </summary>
    public abstract class ProgramScenario : MarshalByRefObject
    {
        /// <summary>
        /// Exceptions of the program's own types cannot cross to the test's domain; their text
        /// does.
        /// </summary>
        protected static string Run(Func<string> job)
        {
            try
            {
                return job();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.ToString());
            }
        }

        internal static Dept NewDept(string name, string parentId)
        {
            Dept dept = new Dept();
            dept.IsNew = true;
            dept.Name = name;
            dept.ParentId = parentId;
            dept.Save();
            return dept;
        }

        /// <summary>A user of the root department whose PIN is the DIN, in place of any before.</summary>
        internal static User NewUser(ulong din, string name)
        {
            User old = User.GetUserByDIN(din);
            if (old != null)
                old.Delete();
            User user = new User();
            user.IsNew = true;
            user.DIN = din;
            user.PIN = din.ToString();
            user.UserName = name;
            user.DeptId = Dept.Depts[0].ID;
            user.Save();
            return User.GetUserByDIN(din);
        }
    }

    /// <summary>
    /// A fresh program copy started as the program starts, with the scenario T in its domain.
    /// </summary>
    public sealed class ProgramFixture<T> : IDisposable where T : MarshalByRefObject
    {
        private readonly DataProgram _program = new DataProgram();

        public ProgramFixture()
        {
            _program.Scenario.StartUp();
            Scenario = _program.Create<T>();
        }

        public T Scenario { get; private set; }

        public void Dispose()
        {
            _program.Dispose();
        }
    }
}

using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The OLE DB stand-in (stubs/OleDb) on a temporary database made from the schema script.
    /// The stand-in's types share their names with System.Data's, so they are reached through
    /// the factory, as the program reaches them.
    /// </summary>
    public class OleDbTests : IDisposable
    {
        private static readonly DbProviderFactory Factory = (DbProviderFactory)Type.GetType("System.Data.OleDb.OleDbFactory, LORVIRO", true)
            .GetField("Instance").GetValue(null);

        private readonly string _folder;
        private readonly string _connectionString;

        public OleDbTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "oledb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            File.Copy(SchemaScript(), Path.Combine(_folder, "LORVIRO.sql"));
            // The program builds the path with Windows separators.
            _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _folder.Replace('/', '\\') + "\\LORVIRO.mdb"
                + ";Jet OLEDB:Database Password=secret";
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static string SchemaScript()
        {
            string copied = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "LORVIRO.sql");
            if (File.Exists(copied))
                return copied;
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "001_LORVIRO", "src", "Database", "LORVIRO.sql")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "001_LORVIRO", "src", "Database", "LORVIRO.sql");
        }

        private DbConnection Open()
        {
            DbConnection conn = Factory.CreateConnection();
            conn.ConnectionString = _connectionString;
            conn.Open();
            return conn;
        }

        private static DbCommand Command(DbConnection conn, string sql, params object[] values)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (object value in values)
            {
                DbParameter p = Factory.CreateParameter();
                p.ParameterName = "@unused";
                p.Value = value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        [Fact]
        public void MissingDatabaseIsMadeFromTheScriptBesideIt()
        {
            using (DbConnection conn = Open())
            {
                Assert.True(File.Exists(Path.Combine(_folder, "LORVIRO.mdb")));
                // The check AccessAttProvider.CheckDatabase makes.
                object name = Command(conn, "SELECT [ItemValue] FROM lorviro_SysSettings Where [Item]='systemname'").ExecuteScalar();
                Assert.Equal("RAMS", name);
                Assert.Equal(24L, Convert.ToInt64(Command(conn, "select count(*) from sqlite_master where type='table' and name like 'lorviro_%'").ExecuteScalar()));
            }
            File.Delete(Path.Combine(_folder, "LORVIRO.mdb"));
            File.Delete(Path.Combine(_folder, "LORVIRO.sql"));
            DbConnection bare = Factory.CreateConnection();
            bare.ConnectionString = _connectionString;
            AssertOleDbError(() => bare.Open());
        }

        [Fact]
        public void ParametersBindByPositionOfFirstUse()
        {
            using (DbConnection conn = Open())
            {
                // Names are not looked at: values go in the order added; a repeated name is one
                // parameter; surplus values are ignored.
                Command(conn, "INSERT INTO lorviro_Dept (DeptId, ParentId, DeptName, Remark) VALUES (@DeptId, @ParentId, @DeptName, @DeptId)",
                    "0101", "01", "Sales", "surplus").ExecuteNonQuery();
                using (DbDataReader r = Command(conn, "SELECT DeptName, Remark FROM lorviro_Dept WHERE DeptId=@a AND ParentId=@b AND DeptId=@a", "0101", "01").ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("Sales", r.GetString(0));
                    Assert.Equal("0101", r.GetString(1));
                }
                AssertOleDbError(() => Command(conn, "SELECT * FROM lorviro_Dept WHERE DeptId=@a AND ParentId=@b", "0101").ExecuteReader());
            }
        }

        [Fact]
        public void AccessSqlIsRewritten()
        {
            using (DbConnection conn = Open())
            {
                Assert.Equal("A01", Command(conn, "SELECT top 1 [ItemId] FROM lorviro_AttTypeItem ORDER BY ItemId").ExecuteScalar());

                // #date# literals and DateTime/culture-format parameters all end up as stored dates.
                DateTime clock = new DateTime(2026, 3, 4, 5, 6, 7);
                Command(conn, "INSERT INTO lorviro_AttRecord ([DN], [DIN], [Clock], [CollectDate], [LastUpdatedDate]) VALUES (1, 42, #" + clock.ToString("yyyy-MM-dd HH:mm:ss") + "#, @c, @d)",
                    clock.AddDays(1), clock.AddDays(2).ToString()).ExecuteNonQuery();
                using (DbDataReader r = Command(conn, "SELECT Clock, CollectDate, LastUpdatedDate, DIN FROM lorviro_AttRecord WHERE Clock >= #" + clock.ToString() + "# AND Clock < @to",
                    clock.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss")).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(clock, r.GetDateTime(0));
                    Assert.Equal(clock.AddDays(1), r.GetDateTime(1));
                    Assert.Equal(clock.AddDays(2), r.GetDateTime(2));
                    Assert.Equal(42m, r.GetDecimal(3));
                }

                // Access DDL: IDENTITY keys (on and off the primary key), YesNo defaults, ADD of
                // several columns, ADD CONSTRAINT ... PRIMARY KEY, ALTER ... ALTER column.
                Command(conn, "create table lorviro_T(TId int IDENTITY (1, 1) Primary Key, Name Text(8))").ExecuteNonQuery();
                Command(conn, "create table lorviro_P(ID int IDENTITY (1, 1), PlaceId text(4) Primary Key)").ExecuteNonQuery();
                Command(conn, "INSERT INTO lorviro_T (Name) VALUES (@n)", "a").ExecuteNonQuery();
                Command(conn, "INSERT INTO lorviro_T (Name) VALUES (@n)", "b").ExecuteNonQuery();
                Command(conn, "INSERT INTO lorviro_P (PlaceId) VALUES ('P001')").ExecuteNonQuery();
                Command(conn, "INSERT INTO lorviro_P (PlaceId) VALUES ('P002')").ExecuteNonQuery();
                Assert.Equal(2, Command(conn, "Select TId from lorviro_T Where Name=@n", "B").ExecuteScalar());
                Assert.Equal(2, Command(conn, "Select ID from lorviro_P Where PlaceId='P002'").ExecuteScalar());

                Command(conn, "alter table lorviro_T add Flag YesNo default No, Since DateTime default Format$(\"2010-01-01 00:00\",\"yyyy-MM-dd HH:mm\")").ExecuteNonQuery();
                Command(conn, "alter table lorviro_T alter Name Text(64)").ExecuteNonQuery();
                Command(conn, "alter table lorviro_T add constraint at_pk primary key(Name)").ExecuteNonQuery();
                using (DbDataReader r = Command(conn, "SELECT Flag, Since FROM lorviro_T").ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.False(r.GetBoolean(0));
                    Assert.Equal(new DateTime(2010, 1, 1), r.GetDateTime(1));
                }
                AssertOleDbError(() => Command(conn, "INSERT INTO lorviro_T (Name) VALUES ('a')").ExecuteNonQuery());
                AssertOleDbError(() => Command(conn, "alter table lorviro_T alter Missing int").ExecuteNonQuery());
            }
        }

        [Fact]
        public void AnotherConnectionWritesWhileAReaderIsOpen()
        {
            // The program saves through a second connection while the first still reads.
            using (DbConnection reading = Open())
            using (DbDataReader r = Command(reading, "SELECT ItemId FROM lorviro_AttTypeItem").ExecuteReader())
            {
                Assert.True(r.Read());
                using (DbConnection writing = Open())
                    Assert.Equal(1, Command(writing, "INSERT INTO lorviro_Dept (DeptId, DeptName) VALUES (@id, @name)", "02", "Plant").ExecuteNonQuery());
                Assert.True(r.Read());
            }
        }

        [Fact]
        public void ErrorsSurfaceAsOleDbException()
        {
            using (DbConnection conn = Open())
            {
                // The program probes for a table this way and creates it in the catch.
                AssertOleDbError(() => Command(conn, "Select 1 from lorviro_Nowhere").ExecuteNonQuery());
                AssertOleDbError(() => Command(conn, "SELEC * FROM lorviro_Dept").ExecuteReader());
            }
            DbConnection excel = Factory.CreateConnection();
            excel.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(_folder, "a.xls") + ";Extended Properties=\"Excel 8.0;HDR=Yes\"";
            Assert.Throws<NotSupportedException>(() => excel.Open());
        }

        private static void AssertOleDbError(Action action)
        {
            Exception ex = Record.Exception(action);
            Assert.NotNull(ex);
            Assert.Equal("System.Data.OleDb.OleDbException", ex.GetType().FullName);
            Assert.Equal("LORVIRO", ex.GetType().Assembly.GetName().Name);
        }
    }
}

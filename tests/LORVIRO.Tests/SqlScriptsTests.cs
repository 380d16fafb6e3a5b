/*
 * Checks the SQL Server scripts embedded in the LORVIRO assembly against the SQL provider source
 * files, which are read as plain text from the solution folder. One test finds the script names
 * the provider quotes and requires each to match exactly one manifest resource. Another cuts every
 * provider file at its Execute* calls and takes the procedure and parameters bound before each
 * call. It then looks each one up in the CREATE PROCEDURE texts parsed from the scripts.
 * ProvidersFolder locates the source tree, so the tests need a checkout with LORVIRO.slnx above
 * the build output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The SQL Server scripts embedded in LORVIRO against the SQL provider's own calls: every stored
    /// procedure it runs, with every parameter it binds, must be created by the scripts.
    /// </summary>
    public class SqlScriptsTests
    {
        /// <summary>
        /// Loaded by name, so the test reads the resources of the same LORVIRO build the test
        /// project references; ScriptProcedures and the resource check both use it.
        /// </summary>
        private static readonly Assembly Lorviro = Assembly.Load("LORVIRO");

        [Fact]
        public void ScriptsAreEmbeddedUnderTheNamesTheProviderRuns()
        {
            // The script names are taken from the provider's source text, not from a list kept
            // here, so a renamed script shows up as a failure.
            string source = File.ReadAllText(Path.Combine(ProvidersFolder(), "SqlAttProvider.RulesAndDepts.cs"));
            // Only quoted literals of the form "Database.Script.<word>.sql" count; Distinct
            // removes names the source quotes more than once.
            List<string> names = Regex.Matches(source, "\"(Database\\.Script\\.\\w+\\.sql)\"")
                .Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            // Exactly four different script names are expected; adding or dropping a script in the
            // provider means changing this count.
            Assert.Equal(4, names.Count);
            foreach (string name in names)
            {
                // SQLUtils.ExecuteFileSql takes the first manifest resource ending with the name.
                Assert.Single(Lorviro.GetManifestResourceNames(), r => r.EndsWith(name, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Passes as long as DatabaseUpdateProcess returns without throwing when no connection
        /// string has been saved.
        /// </summary>
        [Fact]
        public void StartWithNoSavedConnectionRunsNoScriptAndGoesOn()
        {
            // DbConnect without "save password" stores no connection string; the first read then
            // asks for a connection.
            new LORVIRO.Providers.SqlAttProvider().DatabaseUpdateProcess();
        }

        [Fact]
        public void EveryProcedureAndParameterTheProviderBindsIsCreated()
        {
            // Procedure name to header text, from every embedded script; it asserts that at least
            // one procedure was found.
            Dictionary<string, string> procedures = ScriptProcedures();
            var missing = new List<string>();
            // Counts the pieces that named a lorviro_ procedure, so the regex split is checked to
            // have found real calls.
            int calls = 0;
            // The wildcard also matches other S*Provider files; the Where keeps only files whose
            // name starts with "Sql", compared case-insensitively.
            foreach (string file in Directory.GetFiles(ProvidersFolder(), "S*Provider*.cs")
                .Where(f => Path.GetFileName(f).StartsWith("Sql", StringComparison.OrdinalIgnoreCase)))
            {
                // One piece per execution: the procedure named and the parameters set up since
                // the previous Execute* call.
                foreach (string piece in Regex.Split(File.ReadAllText(file), @"\.Execute(?:NonQuery|Reader|Scalar)\("))
                {
                    // The first quoted lorviro_ name in the piece is taken as the procedure; a
                    // piece with none, such as the text after the last call or a call running
                    // plain SQL, is skipped.
                    Match proc = Regex.Match(piece, "\"(lorviro_\\w+)\"");
                    if (!proc.Success)
                    {
                        continue;
                    }
                    calls++;
                    string name = proc.Groups[1].Value;
                    string header;
                    // A procedure missing from the scripts is recorded with its source file, and
                    // its parameters are not checked.
                    if (!procedures.TryGetValue(name, out header))
                    {
                        missing.Add(Path.GetFileName(file) + ": " + name);
                        continue;
                    }
                    foreach (KeyValuePair<string, bool> parameter in BoundParameters(piece))
                    {
                        // A return value only needs a line holding just AS and, somewhere after
                        // it, RETURN followed by a digit. Any other parameter must appear as
                        // @name, ending on a word boundary, before such an AS line, so it must be
                        // in the parameter list and not only in the body. For example @Id does not
                        // match @IdList.
                        bool found = parameter.Value
                            ? Regex.IsMatch(header, @"^AS\s*$.*\bRETURN\s+\d", RegexOptions.Singleline | RegexOptions.Multiline)
                            : Regex.IsMatch(header, "@" + parameter.Key + @"\b.*^AS\s*$", RegexOptions.Singleline | RegexOptions.Multiline);
                        if (!found)
                        {
                            missing.Add(name + " @" + parameter.Key + (parameter.Value ? " (return value)" : ""));
                        }
                    }
                }
            }
            // The lower bound guards against the split or the name regex quietly matching almost
            // nothing and letting the missing-list check pass empty.
            Assert.True(calls >= 46, "provider calls found: " + calls);
            // All gaps are reported at once, joined with "; ", instead of stopping at the first.
            Assert.True(missing.Count == 0, string.Join("; ", missing));
        }

        /// <summary>
        /// Parameter names (without @) bound in a piece of provider code, each marked true when it
        /// is the return value, including those the paging helper adds.
        /// </summary>
        private static Dictionary<string, bool> BoundParameters(string piece)
        {
            // Parameter name to true for a return value, false for an ordinary parameter; a name
            // bound twice keeps one entry.
            var result = new Dictionary<string, bool>();
            // Variable name to the parameter name it was last given, so a later Direction line on
            // the same variable can be tied to that name.
            var lastName = new Dictionary<string, string>();
            // The first alternative, groups 1 and 2, is a ParameterName assignment, with or
            // without "parmPrefix +" and a leading @. The second, group 3, is a Direction =
            // ReturnValue line. For example, p.ParameterName = parmPrefix + "Count" followed by
            // p.Direction = ParameterDirection.ReturnValue gives Count = true.
            string pattern = "(\\w+)\\.ParameterName\\s*=\\s*(?:parmPrefix\\s*\\+\\s*)?\"@?(\\w+)\"" +
                "|(\\w+)\\.Direction\\s*=\\s*(?:System\\.Data\\.)?ParameterDirection\\.ReturnValue";
            foreach (Match m in Regex.Matches(piece, pattern))
            {
                if (m.Groups[1].Success)
                {
                    lastName[m.Groups[1].Value] = m.Groups[2].Value;
                    result[m.Groups[2].Value] = false;
                }
                else if (lastName.ContainsKey(m.Groups[3].Value))
                {
                    // A ReturnValue line on a variable never given a name in this piece is
                    // ignored.
                    result[lastName[m.Groups[3].Value]] = true;
                }
            }
            // The paging helper binds its own parameters inside ProviderHelp.cs, so they are read
            // from that file's source.
            if (piece.Contains("SetPageRecordParameter("))
            {
                // ProviderHelp.cs is looked up in the Core folder beside Providers.
                string help = File.ReadAllText(Path.Combine(ProvidersFolder(), "..", "Core", "ProviderHelp.cs"));
                string body = help.Substring(help.IndexOf("void SetPageRecordParameter(", StringComparison.Ordinal));
                // The body runs from the method's signature to its first closing brace. Every
                // "@name" literal in it is added as an ordinary parameter.
                body = body.Substring(0, body.IndexOf('}'));
                foreach (Match m in Regex.Matches(body, "\"@(\\w+)\""))
                {
                    result[m.Groups[1].Value] = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Procedure name -> its text (parameters, AS, body), from every CREATE PROCEDURE in the embedded scripts.
        /// </summary>
        private static Dictionary<string, string> ScriptProcedures()
        {
            // Keyed by procedure name; if two scripts create the same name, the later resource's
            // text replaces the earlier one.
            var result = new Dictionary<string, string>();
            // Only resources under the LORVIRO.Database.Script. prefix are parsed; other embedded
            // resources are ignored.
            foreach (string resource in Lorviro.GetManifestResourceNames().Where(r => r.StartsWith("LORVIRO.Database.Script.")))
            {
                string text;
                using (var reader = new StreamReader(Lorviro.GetManifestResourceStream(resource)))
                {
                    text = reader.ReadToEnd();
                }
                // Singleline lets .*? run across lines and Multiline makes ^END match at a line
                // start. The lazy match stops at the first line beginning with END, so group 2
                // holds the parameter list, the AS line and the body, and a dbo. prefix on the
                // name is dropped.
                foreach (Match m in Regex.Matches(text, @"CREATE\s+PROCEDURE\s+(?:dbo\.)?(\w+)(.*?)^END", RegexOptions.Singleline | RegexOptions.Multiline))
                {
                    result[m.Groups[1].Value] = m.Groups[2].Value;
                }
            }
            // With no procedures every call would show as missing, so an empty result fails here
            // with its own message.
            Assert.True(result.Count > 0, "no procedures in the embedded scripts");
            return result;
        }

        /// <summary>
        /// Walks up from the test's base directory, one parent at a time, to the first folder
        /// holding LORVIRO.slnx.
        /// </summary>
        private static string ProvidersFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "LORVIRO.slnx")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            // The loop ends with null after the drive root, and the assertion then fails rather
            // than building a path from null.
            Assert.NotNull(dir);
            return Path.Combine(dir, "LORVIRO", "src", "Providers");
        }
    }
}

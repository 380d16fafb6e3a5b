using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace LORVIRO.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Every strongly typed resource member must find its entry: a key missing from a .resx
        /// (or a resource embedded under the wrong name) reads as null, and a wrong type throws.
        /// </summary>
        [Fact]
        public void EveryResourceMemberResolves()
        {
            Type[] classes =
            {
                typeof(LORVIRO.Res.Labels), typeof(LORVIRO.Res.Messages), typeof(LORVIRO.Res.Att),
                typeof(LORVIRO.Res.Images), typeof(LORVIRO.Properties.Resources),
                typeof(LORVIRO.Res.Resources), typeof(LORVIRO.Res.Devices)
            };
            var missing = new List<string>();
            int checkedCount = 0;
            foreach (Type type in classes)
            {
                PropertyInfo[] properties = type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (PropertyInfo property in properties)
                {
                    if (property.PropertyType == typeof(ResourceManager) || property.PropertyType == typeof(System.Globalization.CultureInfo))
                    {
                        continue;
                    }
                    checkedCount++;
                    try
                    {
                        object value = property.GetValue(null, null);
                        if (value == null || (value is string && ((string)value).Length == 0))
                        {
                            missing.Add(type.Name + "." + property.Name);
                        }
                    }
                    catch (TargetInvocationException e)
                    {
                        missing.Add(type.Name + "." + property.Name + " (" + e.InnerException.GetType().Name + ")");
                    }
                }
            }
            Assert.Empty(missing);
            // 535 labels, 207 messages, 79 Att texts, 143 images, 9 Properties images, 6 Res.Resources, 84 device texts.
            Assert.True(checkedCount >= 1063, "only " + checkedCount + " members checked");
        }

        /// <summary>
        /// Every entry of every embedded resource (form resources included) must load: a broken
        /// placeholder file or serialized value fails here rather than when a window opens.
        /// </summary>
        [Fact]
        public void EveryEmbeddedResourceEntryLoads()
        {
            Assembly assembly = typeof(LORVIRO.Res.Labels).Assembly;
            string[] names = assembly.GetManifestResourceNames().Where(n => n.EndsWith(".resources", StringComparison.Ordinal)).ToArray();
            Assert.Contains("LORVIRO.Res.Labels.resources", names);
            var broken = new List<string>();
            foreach (string name in names)
            {
                var manager = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                ResourceSet set = manager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
                IDictionaryEnumerator entries = set.GetEnumerator();
                var keys = new List<string>();
                while (entries.MoveNext())
                {
                    keys.Add((string)entries.Key);
                }
                foreach (string key in keys)
                {
                    try
                    {
                        set.GetObject(key);
                    }
                    catch (Exception e)
                    {
                        broken.Add(name + ": " + key + " (" + e.GetType().Name + ": " + e.Message + ")");
                    }
                }
            }
            Assert.Empty(broken);
        }
    

        /// <summary>
        /// Every form and control whose designer code makes a ComponentResourceManager finds its
        /// .resources under its type's name, and every key its designer code reads with GetObject
        /// or GetString is there (ApplyResources names at least one entry of the control). Read
        /// from the designer methods' IL, so a form added later is checked too.
        /// </summary>
        [Fact]
        public void EveryDesignerResourceManagerFindsItsKeys()
        {
            Assembly assembly = typeof(LORVIRO.Res.Labels).Assembly;
            var missing = new List<string>();
            var checkedTypes = new List<string>();
            foreach (Type type in assembly.GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    MethodBody body = method.GetMethodBody();
                    byte[] il = body == null ? null : body.GetILAsByteArray();
                    if (il == null)
                    {
                        continue;
                    }
                    // The keys of the resources the method's manager reads; null before a manager is made.
                    HashSet<string> keys = null;
                    string owner = null;
                    for (int i = 10; i + 5 <= il.Length; i++)
                    {
                        MethodBase callee = Resolve(type.Module, il, i);
                        if (callee == null)
                        {
                            continue;
                        }
                        if (il[i] == 0x73 && callee.DeclaringType == typeof(System.ComponentModel.ComponentResourceManager) && il[i - 10] == 0xD0)
                        {
                            owner = type.Module.ResolveType(BitConverter.ToInt32(il, i - 9)).FullName;
                            checkedTypes.Add(owner);
                            ResourceSet set = new ResourceManager(owner, assembly).GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false);
                            // A key with a null value (ResXNullRef) is there all the same.
                            keys = new HashSet<string>(set == null ? new string[0] : set.Cast<DictionaryEntry>().Select(e => (string)e.Key));
                        }
                        else if (keys != null && il[i - 5] == 0x72 && typeof(ResourceManager).IsAssignableFrom(callee.DeclaringType))
                        {
                            string key = type.Module.ResolveString(BitConverter.ToInt32(il, i - 4));
                            bool found = callee.Name == "ApplyResources" ? keys.Any(k => k.StartsWith(key + ".", StringComparison.Ordinal)) : keys.Contains(key);
                            if (!found)
                            {
                                missing.Add(owner + ": " + callee.Name + " " + key);
                            }
                        }
                    }
                }
            }
            Assert.True(missing.Count == 0, string.Join("\n", missing));
            Assert.True(checkedTypes.Count >= 20, "only " + checkedTypes.Count + " designers found");
        }

        /// <summary>
        /// Every string.Format (or AppendFormat) of the program's sources whose format is a Messages
        /// or Labels text with n arguments finds {0}..{n-1} in that text and no higher placeholder.
        /// </summary>
        [Fact]
        public void FormattedTextsHoldAPlaceholderPerArgument()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "LORVIRO.slnx")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            var wrong = new List<string>();
            int sites = 0;
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "LORVIRO", "src"), "*.cs", SearchOption.AllDirectories))
            {
                string code = File.ReadAllText(file);
                foreach (Match m in Regex.Matches(code, @"Format\((?:LORVIRO\.)?(?:Res\.)?(Messages|Labels)\.(\w+)(?:\s*\+[^,]*)?,"))
                {
                    // The arguments: commas outside parentheses and quotes up to the closing parenthesis.
                    int depth = 1, count = 1;
                    for (int i = m.Index + m.Length; depth > 0; i++)
                    {
                        char c = code[i];
                        if (c == '"' || c == '\'')
                        {
                            while (code[++i] != c) i += code[i] == '\\' ? 1 : 0;
                        }
                        depth += c == '(' ? 1 : c == ')' ? -1 : 0;
                        count += c == ',' && depth == 1 ? 1 : 0;
                    }
                    Type type = m.Groups[1].Value == "Messages" ? typeof(LORVIRO.Res.Messages) : typeof(LORVIRO.Res.Labels);
                    string text = (string)type.GetProperty(m.Groups[2].Value, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null, null);
                    var found = Regex.Matches(text, @"\{(\d+)").Cast<Match>().Select(p => int.Parse(p.Groups[1].Value)).Distinct().OrderBy(p => p);
                    if (!found.SequenceEqual(Enumerable.Range(0, count)))
                    {
                        wrong.Add(Path.GetFileName(file) + ": " + m.Groups[2].Value + " (" + count + " arguments): " + text);
                    }
                    sites++;
                }
            }
            Assert.True(wrong.Count == 0, string.Join("\n", wrong));
            Assert.True(sites >= 140, "only " + sites + " format calls found");
        }

        /// <summary>The method a call or newobj at i names, or null when i starts no such instruction.</summary>
        private static MethodBase Resolve(Module module, byte[] il, int i)
        {
            if ((il[i] != 0x28 && il[i] != 0x6F && il[i] != 0x73) || i + 5 > il.Length)
            {
                return null;
            }
            int token = BitConverter.ToInt32(il, i + 1);
            int table = token >> 24;
            if (table != 0x06 && table != 0x0A && table != 0x2B)
            {
                return null;
            }
            try
            {
                return module.ResolveMethod(token);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

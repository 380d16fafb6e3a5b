using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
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
    }
}

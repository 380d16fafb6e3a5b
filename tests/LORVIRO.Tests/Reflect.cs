using System;
using System.Reflection;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Reaches the program's own fields and handlers, the way the scenarios drive the forms.
    /// </summary>
    internal static class Reflect
    {
        internal const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static FieldInfo Field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            throw new MissingFieldException(type.Name, name);
        }

        internal static T Get<T>(object o, string name)
        {
            return (T)Field(o.GetType(), name).GetValue(o);
        }

        internal static void Set(object o, string name, object value)
        {
            Field(o.GetType(), name).SetValue(o, value);
        }

        /// <summary>
        /// Types the name into a file dialog and presses its Open or Save. Mono's dialog makes
        /// image thumbnails on a thread that holds a lock while it waits for the dialog's thread,
        /// and closing the dialog takes that lock, so a close during a thumbnail hangs: the first
        /// call stops the thumbnails and gives false, and a call a tick later answers.
        /// </summary>
        internal static bool AnswerFileDialog(object dialog, string name)
        {
            object creator = Get<object>(Get<object>(dialog, "mwfFileView"), "thumbCreator");
            if (creator != null && !Get<bool>(creator, "stopped"))
            {
                Set(creator, "stopped", true);
                return false;
            }
            Get<System.Windows.Forms.ComboBox>(dialog, "fileNameComboBox").Text = name;
            Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
            return true;
        }

        /// <summary>Runs a handler of o as a click does, then lets the form handle what it posted.</summary>
        internal static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Calls a method of o (or a static one of o when o is a Type) with as many arguments as
        /// given; an exception it throws comes out as itself.
        /// </summary>
        internal static object Call(object o, string name, params object[] args)
        {
            Type type = o as Type ?? o.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            return m.Invoke(o is Type ? null : o, args);
                        }
                        catch (TargetInvocationException ex)
                        {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                        }
                    }
                }
            }
            throw new MissingMethodException(type.Name, name);
        }
    }
}

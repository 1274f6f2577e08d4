/*
 * Gives the tests reflection access to members of the program's objects by name. Get reads a field
 * or property, Set writes a field, and Call invokes a method; Ctl and Item are Get with the
 * control or menu-item type. Passing a Type instead of an instance reaches static members, because
 * the target is then null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ValneTro.Tests
{
    /// <summary>Reaches the program's own fields, controls and handlers by name.</summary>
    internal static class Priv
    {
        /// <summary>
        /// Includes non-public and static members; even with these flags a lookup misses private
        /// members declared in base classes, hence the walk up the base types in Get and Set.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static T Get<T>(object obj, string name)
        {
            Type type = obj as Type ?? obj.GetType();
            object target = obj is Type ? null : obj;
            // At each level a field wins over a property of the same name, and the first level
            // that has either ends the search.
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                {
                    // The cast throws when the member's value is not a T.
                    return (T)f.GetValue(target);
                }
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null)
                {
                    return (T)p.GetValue(target, null);
                }
            }
            throw new MissingMemberException(type.Name, name);
        }

        internal static void Set(object obj, string name, object value)
        {
            Type type = obj as Type ?? obj.GetType();
            object target = obj is Type ? null : obj;
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                {
                    f.SetValue(target, value);
                    return;
                }
            }
            throw new MissingMemberException(type.Name, name);
        }

        internal static object Call(object obj, string name, params object[] args)
        {
            Type type = obj as Type ?? obj.GetType();
            object target = obj is Type ? null : obj;
            // Takes the first method with this name and parameter count; overloads that differ
            // only in parameter types are not told apart.
            foreach (MethodInfo m in type.GetMethods(All))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    try
                    {
                        return m.Invoke(target, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        // Rethrows the method's own exception, so tests see it and not the
                        // reflection wrapper.
                        throw ex.InnerException;
                    }
                }
            }
            throw new MissingMethodException(type.Name, name);
        }

        internal static Control Ctl(object form, string name)
        {
            return Get<Control>(form, name);
        }

        internal static ToolStripItem Item(object form, string name)
        {
            return Get<ToolStripItem>(form, name);
        }
    }
}

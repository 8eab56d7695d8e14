// Stand-in for the UnityScript runtime (UnityScript.Lang): its Array and the late-bound calls that
// compiled UnityScript makes, written from the project's calls. Not the runtime's code; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityScript.Lang
{
    /// <summary>A list with JavaScript's indexing: writing past the end grows it, reading past the end gives null.</summary>
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();

        public int length => items.Count;

        public object this[int index]
        {
            get => index >= 0 && index < items.Count ? items[index] : null;
            set
            {
                while (items.Count <= index)
                {
                    items.Add(null);
                }
                items[index] = value;
            }
        }

        public void Add(object value) => items.Add(value);

        public int Push(object value)
        {
            items.Add(value);
            return items.Count;
        }

        public void Sort() => items.Sort(Comparer<object>.Default);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public static class UnityRuntimeServices
    {
        /// <summary>Calls the public method of that name whose parameters fit the arguments (trailing optional ones may be left out).</summary>
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            foreach (var method in target.GetType().GetMethods().Where(m => m.Name == name && !m.IsGenericMethodDefinition))
            {
                var parameters = method.GetParameters();
                if (parameters.Length < args.Length || parameters.Skip(args.Length).Any(p => !p.IsOptional))
                {
                    continue;
                }
                if (args.Select((a, i) => a == null ? !parameters[i].ParameterType.IsValueType : parameters[i].ParameterType.IsInstanceOfType(a)).All(fits => fits))
                {
                    var values = args.Concat(parameters.Skip(args.Length).Select(p => p.DefaultValue)).ToArray();
                    return method.Invoke(target, values);
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        public static object GetProperty(object target, string name)
        {
            var type = target.GetType();
            var property = type.GetProperty(name);
            return property != null ? property.GetValue(target) : type.GetField(name).GetValue(target);
        }

        public static IEnumerator GetEnumerator(object enumerable) => ((IEnumerable)enumerable).GetEnumerator();

        /// <summary>Writes a changed element back into its collection; reference values need nothing.</summary>
        public static void Update(IEnumerator enumerator, object value)
        {
        }

        /// <summary>Writes changed value-type members back to the objects that hold them.</summary>
        public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
        {
            foreach (var change in changes.OfType<MemberValueTypeChange>().Where(c => c.value != null && c.value.GetType().IsValueType))
            {
                Boo.Lang.Runtime.RuntimeServices.SetProperty(change.target, change.member, change.value);
            }
        }

        public class ValueTypeChange
        {
            internal object target, value;
        }

        public class MemberValueTypeChange : ValueTypeChange
        {
            internal string member;

            public MemberValueTypeChange(object target, string member, object value)
            {
                this.target = target;
                this.member = member;
                this.value = value;
            }
        }
    }
}

// Stand-in for the Boo runtime (Boo.Lang.Runtime): the late-bound conversions and operators that
// compiled UnityScript calls, written from the project's calls. Not the runtime's code; see README.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

        public static int UnboxInt32(object value) => Convert.ToInt32(value);

        public static float UnboxSingle(object value) => Convert.ToSingle(value);

        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

        public static string op_Addition(string lhs, object rhs) => lhs + rhs;

        /// <summary>"op_Addition" joins when either side is a string, else adds the numbers.</summary>
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (operatorName != "op_Addition")
            {
                throw new NotSupportedException(operatorName);
            }
            return lhs is string || rhs is string ? string.Concat(lhs, rhs) : (object)(Convert.ToDouble(lhs) + Convert.ToDouble(rhs));
        }

        public static object SetProperty(object target, string name, object value)
        {
            var type = target.GetType();
            var property = type.GetProperty(name);
            if (property != null)
            {
                property.SetValue(target, value);
            }
            else
            {
                type.GetField(name).SetValue(target, value);
            }
            return value;
        }
    }
}

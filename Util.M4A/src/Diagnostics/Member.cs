/*
 * Reflection helpers for diagnostics. One reads a member or method name from a lambda, so argument
 * checks can name parameters without string literals. The other writes the calling method and its
 * arguments to debug output.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Util.M4A.Diagnostics
{
    internal static class Member
    {
        public static string GetName<T>(this Expression<Func<T>> member)
        {
            // For () => x where x is a captured parameter or a field, the body is a member access,
            // and that member's name is returned.
            var memberExpression = member.Body as MemberExpression;
            if (memberExpression != null)
            {
                var name = memberExpression.Member.Name;
                return name;
            }
            var methodCallExpression = member.Body as MethodCallExpression;
            if (methodCallExpression != null)
            {
                var name = methodCallExpression.Method.Name;
                return name;
            }
            // A constant body yields null, as does any other shape of expression.
            var constantExpression = member.Body as ConstantExpression;
            if (constantExpression != null)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// The compiler drops calls to this method unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        public static void DebugOutMethod(params object[] parameters)
        {
            var stackTrace = new StackTrace();
            // Frame 1 is the method that called DebugOutMethod.
            var stackFrame = stackTrace.GetFrame(1);
            var methodBase = stackFrame.GetMethod();
            var typeName = methodBase.ReflectedType.Name;
            var methodName = methodBase.Name;

            // With arguments 1 and "x" inside Foo.Bar, the message is Foo.Bar(), (Parameters: "1",
            // "x"); with no arguments it is Foo.Bar().
            var paramNames = string.Join("\", \"", parameters.Select(o => o.ToString()).ToArray());
            if (paramNames.Length > 0)
            {
                paramNames = $", (Parameters: \"{paramNames}\")";
            }

            var message = $"{typeName}.{methodName}(){paramNames}";
            Debug.WriteLine(message);
        }
    }
}

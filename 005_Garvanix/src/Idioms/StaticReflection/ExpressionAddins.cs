/*
 * Finds the last member access or method call in a lambda body and can return its name: () =>
 * s.Length gives Length, and () => s.Trim() gives Trim.
 */
using System.Linq.Expressions;


namespace Garvanix.Idioms.StaticReflection
{
    public static class ExpressionAddins
    {
        /// <exception cref="WrongExpressionException" />
        public static string GetTailMemberName(LambdaExpression expression)
        {
            var member = TryResolveTailMember(expression);

            if (member is MemberExpression)
                return ((MemberExpression)member).Member.Name;
            if (member is MethodCallExpression)
                return ((MethodCallExpression)member).Method.Name;

            throw new WrongExpressionException(member);
        }

        /// <exception cref="WrongExpressionException" />
        internal static Expression TryResolveTailMember(LambdaExpression expression)
        {
            var body = expression.Body;

            if (body is MemberExpression)
                return (MemberExpression)body;

            // A Convert node appears when the member's value is converted to the lambda's return
            // type, as with Expression<Func<object>> over an int property. Only a member access is
            // unwrapped, so a converted method call throws.
            if (body is UnaryExpression && body.NodeType == ExpressionType.Convert)
            {
                var operand = ((UnaryExpression)body).Operand;
                if (operand is MemberExpression)
                    return (MemberExpression)operand;
            }

            if (body is MethodCallExpression)
                return (MethodCallExpression)body;

            throw new WrongExpressionException(body);
        }
    }
}

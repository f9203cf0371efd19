/*
 * Gives read and write access to a field or property of a given target object through
 * IValueReference. It uses getter and setter delegates compiled by FastAccessors and cached per
 * MemberInfo in static dictionaries. Create<T> takes a lambda like () => obj.A.B and finds the
 * owner of the tail member by evaluating the chain before it. Create<T, R> pairs an explicit
 * target with a lambda like x => x.Prop. MemberReference<T> casts the untyped Value to T, and
 * equality combines the target, compared with Equals, with the member.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using Garvanix.Idioms.OptionalValues;


namespace Garvanix.Idioms.StaticReflection
{
    public sealed class WrongExpressionException : Exception
    {
        public readonly Expression Expression;

        /// <summary>
        /// The message reads NodeType, so the expression passed in must not be null.
        /// </summary>
        public WrongExpressionException(Expression expression) : base(string.Format("Wrong expression: {0} ({1}).", expression, expression.NodeType))
        {
            Expression = expression;
        }
    }

    public class MemberReference : IValueReference<object>
    {
        private static readonly ConcurrentDictionary<MemberInfo, Func<object, object>> _getters = new ConcurrentDictionary<MemberInfo, Func<object, object>>();
        private static readonly ConcurrentDictionary<MemberInfo, Action<object, object>> _setters = new ConcurrentDictionary<MemberInfo, Action<object, object>>();

        public readonly object Target;
        public readonly MemberInfo Member;
        private readonly Func<object, object> _getter;
        private readonly Action<object, object> _setter;

        public MemberReference(object target, MemberInfo member)
        {
            Target = target;
            Member = member;

            // Accessor availability is checked through the property's CanRead and CanWrite. A
            // missing accessor leaves its delegate null, and Value then throws with the member's
            // name.
            var asPropertyMember = member.ToSomeIfOfType<PropertyInfo>();
            _getter = asPropertyMember.All(e => e.CanRead) ? _getters.GetOrAdd(member, FastAccessors.BuildMemberGetter) : null;
            _setter = asPropertyMember.All(e => e.CanWrite) ? _setters.GetOrAdd(member, FastAccessors.BuildMemberSetter) : null;
        }

        public object Value
        {
            get
            {
                if (_getter == null)
                    throw new Exception("Property has no getter: " + Member.Name + ".");
                return _getter.Invoke(Target);
            }
            set
            {
                if (_setter == null)
                    throw new Exception("Property has no setter: " + Member.Name + ".");
                _setter.Invoke(Target, value);
            }
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            var asReference = obj as MemberReference;
            return asReference != null && Equals(Target, asReference.Target) && Member.Equals(asReference.Member);
        }

        public override int GetHashCode()
        {
            return (Target != null ? Target.GetHashCode() : 0) ^ Member.GetHashCode();
        }

        public static MemberReference<T> Create<T>(Expression<Func<T>> expr)
        {
            var body = ExpressionAddins.TryResolveTailMember(expr) as MemberExpression;
            if (body == null)
                throw new WrongExpressionException(expr);

            var resolved = Resolve(body);
            return new MemberReference<T>(resolved.Target, resolved.Member);
        }

        /// <summary>
        /// Evaluates the owner recursively. For () =&gt; obj.A.B with obj captured, B's owner is
        /// the access obj.A, whose owner is the closure field holding obj on a constant. So obj is
        /// read, A is read from obj, and B becomes the member of that result. A null inner
        /// expression means a static member with a null target.
        /// </summary>
        private static MemberReference Resolve(MemberExpression expression)
        {
            var innerExpression = expression.Expression;

            if (innerExpression == null)
                return new MemberReference(null, expression.Member);

            // The owner's value is read once, at creation, so a later change to obj.A does not
            // move this reference to the new object.
            if (innerExpression.NodeType == ExpressionType.MemberAccess)
                return new MemberReference(Resolve(innerExpression as MemberExpression).Value, expression.Member);

            if (innerExpression.NodeType == ExpressionType.Constant)
                return new MemberReference(((ConstantExpression)innerExpression).Value, expression.Member);

            throw new WrongExpressionException(innerExpression);
        }

        public static MemberReference<R> Create<T, R>(T target, Expression<Func<T, R>> memberExpr)
        {
            var memberExpression = ExpressionAddins.TryResolveTailMember(memberExpr) as MemberExpression;
            if (memberExpression == null)
                throw new WrongExpressionException(memberExpr);
            // Only a member read directly off the lambda parameter is accepted. x => x.Prop
            // passes, but x => x.A.B is rejected because target stands for x, not x.A.
            if (memberExpression.Expression.NodeType != ExpressionType.Parameter)
                throw new WrongExpressionException(memberExpression);

            return new MemberReference<R>(target, memberExpression.Member);
        }
    }

    public sealed class MemberReference<T> : MemberReference, IValueReference<T>
    {
        public MemberReference(object target, MemberInfo member) : base(target, member) { }

        public new T Value
        {
            get { return (T)base.Value; }
            set { base.Value = value; }
        }
    }
}

/*
 * Wraps a ConstructorInfo together with a factory delegate compiled by
 * FastAccessors.BuildConstructor. The static dictionary holds one delegate per constructor, shared
 * by every reference to it. Create extracts the constructor from a lambda such as () => new Foo(),
 * and the generic subclasses add typed CreateObject overloads that cast the object result.
 * Equality and hashing follow the wrapped ConstructorInfo only.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;


namespace Garvanix.Idioms.StaticReflection
{
    public class ConstructorReference
    {
        private static readonly ConcurrentDictionary<ConstructorInfo, Func<object[], object>> _constructors = new ConcurrentDictionary<ConstructorInfo, Func<object[], object>>();

        public readonly ConstructorInfo Constructor;
        private readonly Func<object[], object> _constructor;

        public ConstructorReference(ConstructorInfo constructor)
        {
            Constructor = constructor;
            _constructor = _constructors.GetOrAdd(Constructor, FastAccessors.BuildConstructor);
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            var asConstructor = obj as ConstructorReference;
            return asConstructor != null && Constructor.Equals(asConstructor.Constructor);
        }

        public override int GetHashCode()
        {
            return Constructor.GetHashCode();
        }

        /// <summary>
        /// The arguments go straight to the delegate, which casts args[i] to the type of the i-th
        /// parameter.
        /// </summary>
        public object CreateObject(params object[] args)
        {
            return _constructor.Invoke(args);
        }

        public static ConstructorReference<TRes> Create<TRes>(Expression<Func<TRes>> expression)
        {
            return new ConstructorReference<TRes>(GetConstructor(expression));
        }

        public static ConstructorReference<TArg0, TRes> Create<TArg0, TRes>(Expression<Func<TArg0, TRes>> expression)
        {
            return new ConstructorReference<TArg0, TRes>(GetConstructor(expression));
        }

        /// <summary>
        /// The lambda body must itself be a NewExpression. () =&gt; new Foo(x) yields Foo's
        /// constructor and discards the argument expressions, while () =&gt; new Foo { X = 1 } is a
        /// MemberInitExpression and throws WrongExpressionException.
        /// </summary>
        private static ConstructorInfo GetConstructor(LambdaExpression expression)
        {
            var body = expression.Body;
            var methodBody = body as NewExpression;
            if (methodBody == null)
                throw new WrongExpressionException(expression);
            return methodBody.Constructor;
        }
    }

    public sealed class ConstructorReference<TRes> : ConstructorReference
    {
        public ConstructorReference(ConstructorInfo constructor) : base(constructor) { }

        public TRes CreateObject()
        {
            return (TRes)base.CreateObject();
        }
    }

    public sealed class ConstructorReference<TArg0, TRes> : ConstructorReference
    {
        public ConstructorReference(ConstructorInfo constructor) : base(constructor) { }

        public TRes CreateObject(TArg0 arg0)
        {
            return (TRes)base.CreateObject(arg0);
        }
    }
}

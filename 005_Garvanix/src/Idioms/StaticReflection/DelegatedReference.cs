/*
 * Adapts a getter and setter delegate pair to IValueReference<T>, so each Value read or write goes
 * through the delegates. Two references are equal only when both of their delegate pairs are
 * equal, meaning the same methods on the same targets.
 */
using System;


namespace Garvanix.Idioms.StaticReflection
{
    public sealed class DelegatedReference<T> : IValueReference<T>
    {
        private readonly Func<T> _getter;
        private readonly Action<T> _setter;

        public DelegatedReference(Func<T> getter, Action<T> setter)
        {
            _getter = getter;
            _setter = setter;
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            var asRef = obj as DelegatedReference<T>;
            return asRef != null && _getter.Equals(asRef._getter) && _setter.Equals(asRef._setter);
        }

        public override int GetHashCode()
        {
            // XOR of both delegate hashes, consistent with Equals comparing both delegates.
            return _getter.GetHashCode() ^ _setter.GetHashCode();
        }

        public T Value
        {
            get { return _getter.Invoke(); }
            set { _setter.Invoke(value); }
        }
    }

    public static class DelegatedReference
    {
        public static DelegatedReference<T> Create<T>(Func<T> getter, Action<T> setter)
        {
            return new DelegatedReference<T>(getter, setter);
        }
    }
}

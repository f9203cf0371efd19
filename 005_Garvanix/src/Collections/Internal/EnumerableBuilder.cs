/*
 * A lazy sequence that yields the head, then each value the step function returns from the
 * previous one, and stops at the first missing value. Each enumeration restarts from the head.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Collections.Internal
{
    internal sealed class EnumerableBuilder<T> : IEnumerable<T>
    {
        private readonly Option<T> _head;
        private readonly Func<T, Option<T>> _nextElemFunc;

        public EnumerableBuilder(Option<T> head, Func<T, Option<T>> nextElemFunc)
        {
            _head = head;
            _nextElemFunc = nextElemFunc;
        }

        public IEnumerator<T> GetEnumerator()
        {
            var currentElement = _head;
            while (currentElement.HasValue)
            {
                yield return currentElement.Value;
                // For example, head 1 with a step returning x+1 below 3 and nothing otherwise
                // yields 1, 2, 3. A step that always returns a value never ends.
                currentElement = _nextElemFunc(currentElement.Value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

/*
 * Sequence helpers. Concat joins any number of sequences lazily, and Build produces a sequence by
 * repeatedly applying a step function until it yields no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanix.Collections;
using Garvanix.Collections.Internal;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Addins
{
    public static class EnumerableAddins
    {
        public static IEnumerable<T> Concat<T>(params IEnumerable<T>[] enumerables)
        {
            // Folding from an empty seed means zero arguments give an empty sequence.
            return enumerables.Aggregate(
                EmptyArray<T>.Instance.AsEnumerable(),
                (res, cur) => res.Concat(cur));
        }

        public static IEnumerable<T> Build<T>(Option<T> head, Func<T, Option<T>> nextElemFunc)
        {
            return new EnumerableBuilder<T>(head, nextElemFunc);
        }

        public static IEnumerable<T> Build<T>(T head, Func<T, Option<T>> nextElemFunc)
        {
            return new EnumerableBuilder<T>(new Option<T>(head), nextElemFunc);
        }
    }
}

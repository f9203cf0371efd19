/*
 * Untyped view of a result that holds either a value or an error, together with their types.
 */
using System;

namespace Garvanix.Idioms.ErrorHandling
{
    public interface IResult
    {
        bool IsValue { get; }

        object Value { get; }

        Type ValueType { get; }

        object Error { get; }

        Type ErrorType { get; }
    }
}

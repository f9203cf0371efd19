/*
 * Untyped view of an optional value: a presence flag and the value.
 */
namespace Garvanix.Idioms.OptionalValues
{
    public interface IOption
    {
        bool HasValue { get; }

        object Value { get; }
    }
}

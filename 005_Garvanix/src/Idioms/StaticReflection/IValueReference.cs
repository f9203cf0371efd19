/*
 * Reads and writes a value of type T.
 */
namespace Garvanix.Idioms.StaticReflection
{
    public interface IValueReference<T>
    {
        T Value { get; set; }
    }
}

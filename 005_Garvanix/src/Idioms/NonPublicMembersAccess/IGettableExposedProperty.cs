/*
 * Reads a property's value, either untyped or cast to T.
 */
namespace Garvanix.Idioms.NonPublicMembersAccess
{
    public interface IGettableExposedProperty
    {
        object GetValue();

        T GetValue<T>();
    }
}

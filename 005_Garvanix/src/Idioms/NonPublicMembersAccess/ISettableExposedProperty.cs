/*
 * Writes a property's value, given as an untyped object.
 */
namespace Garvanix.Idioms.NonPublicMembersAccess
{
    public interface ISettableExposedProperty
    {
        void SetValue(object value);
    }
}

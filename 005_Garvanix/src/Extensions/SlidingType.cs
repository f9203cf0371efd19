/*
 * Chooses whether a sliding operation also yields trailing partial chunks.
 */
namespace Garvanix.Extensions
{
    public enum SlidingType
    {
        WithPartialChunks = 0,
        WithoutPartialChunks = 1
    }
}

/*
 * Number of matched elements: none, one, or more than one.
 */
namespace Garvanix.Idioms.PatternMatching
{
    public enum MatchedCount
    {
        Empty = 0,
        Single = 1,
        Many = 2
    }
}

using System;

namespace Garvanix.Idioms.FunctionalOperations
{
    /// <summary>
    /// Runs a lambda at once, so that a block (e.g. try/catch) can be used as an expression.
    /// </summary>
    public static class AnonymousFunction
    {
        public static T Call<T>(Func<T> func)
        {
            return func();
        }
    }
}

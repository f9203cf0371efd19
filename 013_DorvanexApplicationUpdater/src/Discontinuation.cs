/*
 * Immutable pair of a new setup address and a message that CheckResult uses for its
 * discontinuation text.
 */
using System;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class Discontinuation
    {
        public readonly Uri NewSetupUri;
        public readonly string Message;

        public Discontinuation(Uri newSetupUri, string message)
        {
            NewSetupUri = newSetupUri;
            Message = message;
        }
    }
}

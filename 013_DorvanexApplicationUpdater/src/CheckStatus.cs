/*
 * Lists the possible results of an update check, from missing or malformed XML to an update
 * existing.
 */
namespace Dorvanex.ApplicationUpdater
{
    public enum CheckStatus
    {
        MissingServerXml,
        WrongServerXml,
        MissingLocalXml,
        WrongLocalXml,
        OutdatedServerXml,
        ActualVersion,
        UpdateExists,
        Discontinued
    }
}

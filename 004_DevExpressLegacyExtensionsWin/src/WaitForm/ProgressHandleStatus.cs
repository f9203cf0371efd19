/*
 * Lists three states of a progress handle, visible only within this assembly.
 */
namespace DevExpress.Legacy.Extensions.Win.WaitForm
{
    internal enum ProgressHandleStatus
    {
        New,
        InUse,
        Closed,
    }
}

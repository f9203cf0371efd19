/*
 * Checks a node exactly when the Guid in its idColumn cell is in the given list, and unchecks
 * every other node it visits. Full iteration with children visited reaches collapsed branches too.
 */
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.Legacy.Extensions.Win.TreeLists
{
    public class TreeListNodeChecker : TreeListOperation
    {
        private System.Collections.Generic.List<System.Guid> idToCheck;
        private string idColumn;
        public TreeListNodeChecker(System.Collections.Generic.List<System.Guid> iIdsToCheck, string iIdColumn)
        {
            this.idToCheck = iIdsToCheck;
            this.idColumn = iIdColumn;
        }

        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // The cell value is unboxed to Guid, so a null or non-Guid cell throws.
            node.Checked = idToCheck.Contains((System.Guid)node[idColumn]);
        }
        public override bool NeedsFullIteration
        {
            get { return true; }
        }
        public override bool NeedsVisitChildren(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            return true;
        }
    }
}

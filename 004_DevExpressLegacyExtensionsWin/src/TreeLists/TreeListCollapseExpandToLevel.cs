/*
 * Opens or closes each node it visits so that nodes above the target level end expanded and nodes
 * at or below it end collapsed. NeedsFullIteration and NeedsVisitChildren both return true, so
 * collapsed branches are reached too.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.Legacy.Extensions.Win.TreeLists {
    public class TreeListCollapseExpandToLevel : TreeListOperation {
        public TreeListCollapseExpandToLevel(int iTargetLevel) {
            this._targetLevel = iTargetLevel;
        }
        public override void Execute(TreeListNode node) {
            // Level is 0 at the root. With target 2, levels 0 and 1 end expanded and levels 2 and
            // deeper end collapsed, so rows down to level 2 show.
            if (node.Level >= _targetLevel && node.Expanded) node.Expanded = false;
            else if (node.Level < _targetLevel && !node.Expanded) node.Expanded = true;
        }
        public override bool NeedsFullIteration { get { return true; } }
        public override bool NeedsVisitChildren(TreeListNode node) {
            return true;
        }

        readonly int _targetLevel;
    }
}

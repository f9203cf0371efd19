using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Legacy.Extensions.Win.TreeLists
{
    /// <summary>
    /// Сворачивание и разворачивание узлов по уровню через <see cref="TreeListCollapseExpandToLevel"/>.
    /// </summary>
    public static class TreeListExpandCollapse_Extension
    {
        /// <summary>
        /// Узлы уровня ниже iLevel раскрываются, остальные сворачиваются: сам узел и все его потомки.
        /// </summary>
        public static void CollapseExpandToLevel2(this TreeListNode iNode, int iLevel)
        {
            var operation = new TreeListCollapseExpandToLevel(iLevel);
            operation.Execute(iNode);
            iNode.TreeList.NodesIterator.DoLocalOperation(operation, iNode.Nodes);
        }

        /// <summary>
        /// То же для всех узлов дерева.
        /// </summary>
        public static void CollapseExpandToLevel2(this TreeList iTree, int iLevel)
        {
            iTree.NodesIterator.DoOperation(new TreeListCollapseExpandToLevel(iLevel));
        }

        /// <summary>
        /// Сворачивает всех потомков узла, а сам узел - если не задано оставить его раскрытым.
        /// </summary>
        public static void FullCollapse(TreeListNode iNode, bool iKeepNodeExpanded)
        {
            iNode.TreeList.NodesIterator.DoLocalOperation(new TreeListCollapseExpandToLevel(0), iNode.Nodes);
            iNode.Expanded = iKeepNodeExpanded;
        }
    }
}

/*
 * GetData reads the record bound to a node through its TreeList and returns null when that record
 * is not a T. Unlike the TreeList overload, a null node throws ArgumentNullException.
 */
using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Garvanix;
using Garvanix.Extensions;
using JalviRa;

namespace DevExpress.Legacy.Extensions.Win.TreeLists
{
    public static class TreeListNodeHelper
    {

        public static void DecrementExpandLevel(this TreeListNode iNode)
        {
            
        }

        public static T GetData<T>(this TreeListNode iTreeListNode) where T : class
        {
            if (iTreeListNode == null) throw new ArgumentNullException();

            var _dataRow = iTreeListNode.TreeList.GetDataRecordByNode(iTreeListNode);
            T _out = _dataRow as T;

            return _out;
        }
    }
}

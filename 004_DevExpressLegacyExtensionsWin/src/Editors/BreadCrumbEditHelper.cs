/*
 * Builds a breadcrumb path string ending at the target node: it cuts the editor's current path at
 * the first segment equal to the node's caption, or appends the caption when no segment matches.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Garvanix.Extensions;

namespace DevExpress.Legacy.Extensions.Win.Editors
{
	public static class BreadCrumbEditHelper
	{
		/// <summary>
		/// Не полностью тестировалось, можно использовать как есть
		/// </summary>
		public static string NavigateToNode(this BreadCrumbEdit iEdit, BreadCrumbNode iTargetNode)
		{
			var isNodeInPath = false;
			var splitted = iEdit.Path.Split(@"\");
			var newPath = new List<string>();
			foreach (var s in splitted)
			{
				newPath.Add(s);
				// Captions must match exactly and the first match wins; e.g. path A\B\C with
				// target B gives A\B\, and with target D gives A\B\C\D\.
				if (s == iTargetNode.Caption)
				{
					isNodeInPath = true;
					break;
				}
			}


			return isNodeInPath
				? newPath.MakeString(@"\") + @"\"
				: newPath.MakeString(@"\") + @"\{0}\".Fmt(iTargetNode.Caption);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace JalviRa.Helpers
{
    public static class TreeHelper
    {
        /// <summary>
        /// Рекурсивный метод получения дочерних узлов (визуализация в виде дерева)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iNode"></param>
        /// <param name="iGetChilds"></param>
        /// <returns></returns>
        public static List<T> GetAllChilds<T>(this T iNode, Func<T, List<T>> iGetChilds)
        {
            List<T> childs = iGetChilds.Invoke(iNode);
            if (childs != null && childs.Any())
                return childs.Concat(childs.SelectMany(c => GetAllChilds(c, iGetChilds))).ToList();
            else
                return new List<T>();
        }

        /// <summary>
        /// Get all parents
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iNode"></param>
        /// <param name="iGetParent"></param>
        /// <returns></returns>
        public static List<T> GetAllParents<T>(this T iNode, Func<T, T> iGetParent)
        {
            List<T> parents = new List<T>();
            // The walk stops only at null, so iGetParent must return null at the root; a cycle
            // never ends.
            for (T parent = iGetParent.Invoke(iNode); parent != null; parent = iGetParent.Invoke(parent))
            {
                parents.Add(parent);
            }
            return parents;
        }

        /// <summary>
        /// Get level of the node
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="iNode"></param>
        /// <param name="iGetParent"></param>
        /// <returns></returns>
        public static int GetLevel<T>(this T iNode, Func<T, T> iGetParent)
        {
            int level = 0;
            for (T parent = iGetParent.Invoke(iNode); parent != null; parent = iGetParent.Invoke(parent))
            {
                level++;
            }
            // Subtracting one makes a node directly under the root level 0; the root itself gives
            // -1.
            return level - 1;
        }

    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Core.Legacy.Components.Api.LogNode.ErrorReference;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Garvanix.Extensions;
using JalviRa.Converter;
using JalviRa.Helpers;
using System.ComponentModel;

namespace Core.Legacy.Components.Api.LogNode
{
    /// <summary>
    /// Узел с сообщением об ошибке 
    /// </summary>
    /// <remarks>
    /// Обязательно должен наследоваться от какого-либо из IList
    /// или должны быть реализованы события в DevExpress.XtraTreeList, как в примере:
    /// http://documentation.devexpress.com/#WindowsForms/CustomDocument3588
    /// 
    /// Т.к. общий источник данных появляется в LogNodeTreeHelper
    /// </remarks>
    public class LogNode : TreeList.IVirtualTreeListData
    {
        [DisplayName("Описание")]
        public String Description { get; set; }

        [DisplayName("Тип узла")]
        public LogNodeType NodeType { get; set; }

        /// <summary>
        /// Parent is set only by AddChild and cleared by RemoveEmptySubLevels. A node already
        /// holding a parent cannot be added again.
        /// </summary>
        [DisplayName("Родитель")]
        LogNode Parent { get; set; }

        List<LogNode> Childs { get; set; }

        public ErrorReference.BaseReference Reference { get; set; }

        #region IVirtualTreeListData Members (Реализация необходима для корректного вывода в DevExpress.XtraTreeList.TreeList)


        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Id предка
        /// </summary>
        public Guid ParentId { get; set; }

        /// <summary>
        /// Уровень вложенности узла
        /// </summary>
        [DisplayName("Уровень")]
        public int Level { get; set; }


        public override string ToString()
        {
            return $"{Description} ({NodeType}) ";
        }

        /// <summary>
        /// For leaf nodes this hands the tree a null list, so they show no children.
        /// </summary>
        void TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
        {
            info.Children = Childs;
        }


        void TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
        {
            // Only these four field names have values. Any other column gets an empty string.
            if (info.Column.FieldName == "Description")
                info.CellData = this.Description;
            else if (info.Column.FieldName == "Level")
                info.CellData = this.Level;
            else if (info.Column.FieldName == "NodeType")
                info.CellData = this.NodeType;
            else if (info.Column.FieldName == "Parent")
                info.CellData = this.Parent;
            else
                info.CellData = "";
        }

        void TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
        {
            if (info.Column.FieldName == "Description")
                Description = ConverterHelper.Convert<String>(info.NewCellData);
            else if (info.Column.FieldName == "Level")
                Level = ConverterHelper.Convert<int>(info.NewCellData);
            else if (info.Column.FieldName == "NodeType")
                NodeType = (LogNodeType) info.NewCellData;
            else if (info.Column.FieldName == "Parent")
                Parent = (LogNode) info.NewCellData;
        }
        #endregion

        public LogNode()
        {
            //Требуется для сериализации
        }

        #region Вспомогательные конструкторы
        /// <summary>
        /// Устанавливает свойства вновь создаваемого узла
        /// </summary>
        /// <param name="iNodeType">Тип узла с сообщением об ошибке </param>
        /// <param name="iDescription">Краткое описание ошибки для пользователя</param>
        /// <param name="iReference">Ссылка на подробную информацию об ошибке. Используется, когда сам NodeType содержит уже заранее заготовленные тексты</param>
        public LogNode(LogNodeType iNodeType, String iDescription, BaseReference iReference)
        {
            NodeType = iNodeType;
            Description = iDescription;
            Reference = iReference;

            Parent = null;
            // Only Level and Root get a child list. AddChild and GetLevelsWithNoChilds depend on
            // this.
            if (iNodeType.IsIn<LogNodeType>(LogNodeType.Level, LogNodeType.Root))
                Childs = new List<LogNode>();

            // Every node gets its own Id. ParentId stays Empty until AddChild links the node.
            this.Id = Guid.NewGuid();
            this.ParentId = Guid.Empty;
        }

        /// <summary>
        /// Создает корневой узел
        /// </summary>
        /// <returns></returns>
        public static LogNode CreateRoot()
        {
            LogNode root = new LogNode(LogNodeType.Root, "Root", null);
            return root;
        }
        #endregion

        #region Методы: При работе в корневом узле с уже добавленным в него набором элементов

        /// <summary>
        /// Добавляет уровень составных сообщений в логе
        /// </summary>
        /// <param name="iDescription">Отображаемое имя уровня</param>
        /// <returns>Созданный подуровень</returns>
        public LogNode AddLevel(String iDescription)
        {
            LogNode level = new LogNode(LogNodeType.Level, iDescription, null);
            AddChild(level);

            return level;
        }

        /// <summary>
        /// Добавляет описание ошибки в лог
        /// Не допускается добавление составных узлов через данный метод, для этих целей следует
        ///см. <see cref="AddLevel"/> 
        /// </summary>
        /// <param name="iNodeType">Тип узла с сообщением об ошибке </param>
        /// <param name="iDescription">Краткое описание ошибки для пользователя</param>
        /// <param name="iReference">Ссылка на подробную информацию об ошибке</param>} 
        public LogNode AddNode(LogNodeType iNodeType, String iDescription, BaseReference iReference = null)
        {
            // Composite types are refused here. Levels go through AddLevel, and Root and Empty can
            // never become children.
            if (iNodeType.IsIn<LogNodeType>(LogNodeType.Level, LogNodeType.Empty, LogNodeType.Root))
                throw new Exception("Данный метод не используется для добавления составных узлов. Необходимо использовать AddLevel");

            LogNode level = new LogNode(iNodeType, iDescription, iReference);
            AddChild(level);

            return level;
        }

        /// <summary>
        /// Добавляет описание ошибки в лог
        /// </summary>
        /// <param name="iDescription">Краткое описание ошибки для пользователя</param>
        /// <param name="iReference">Ссылка на подробную информацию об ошибке. По умолчанию, тип узла выдается Error </param>
        public LogNode AddError(String iDescription, BaseReference iReference = null)
        {
            return AddNode(LogNodeType.Error, iDescription, iReference);
        }

        /// <summary>
        /// Добавляет заметку в лог
        /// Проверка на любой IList и добавление туда элемента будет выполняться в LogNoteItem.Add 
        /// </summary>
        public LogNode AddNote(String iDescription, BaseReference iReference = null)
        {
            return AddNode(LogNodeType.Note, iDescription, iReference);
        }

        /// <summary>
        /// Добавляет предупреждение в лог
        /// </summary>
        public LogNode AddWarning(String iDescription, BaseReference iReference = null)
        {
            return AddNode(LogNodeType.Warning, iDescription, iReference);
        }

        /// <summary>
        /// Добавляет информацию об ошибке в логе при выполнении условия
        /// Используется вместо проверки условия перед вызовом <see cref="AddNode"/>
        /// </summary>
        /// <param name="iCondition">Условие, при котором следует выводить ошибку</param>
        public void AddNodeOnCondition(Boolean iCondition, LogNodeType iNodeType, String iDescription, BaseReference iReference = null)
        {
            if (iCondition)
                AddNode(iNodeType, iDescription, iReference);
        }

        /// <summary>
        /// Проверяет значение и выводит ошибку при его пустоте
        /// Сделано, чтобы не проверять пустоту значения до вызова
        /// </summary>
        /// <param name="iValue">Проверяемое значение</param>
        public void AddNodeIfEmpty(String iValue, LogNodeType iNodeType, String iDescription, BaseReference iReference = null)
        {
            // Null, empty and whitespace-only values all count as empty. For example, "  " adds
            // the node.
            AddNodeOnCondition(StringHelper.IsNullOrWhitespace(iValue), iNodeType, iDescription, iReference);
        }

        /// <summary>
        /// Добавляет дочерний узел
        /// </summary>
        /// <param name="iChildNode">Добавляемый дочерний узел</param>
        public void AddChild(LogNode iChildNode)
        {
            // Checked in this order: the child is null, this node cannot hold children, the child
            // type is refused, Childs is missing, the child already has a parent, the child is
            // already in the list.
            if (iChildNode == null)
                throw new ArgumentNullException("iChildNode", "Попытка добавления пустого узла");
            if (!NodeType.IsIn(LogNodeType.Level, LogNodeType.Root))
                throw new Exception("Допускается добавление дочерних узлов только в корневой узел или уровни");
            if (iChildNode.NodeType.IsIn(LogNodeType.Root, LogNodeType.Empty))
                throw new Exception("Запрещено добавление узлов типа Root и Empty");
            if(this.Childs==null)
                throw new Exception("Коллекция дочерних узлов не инициализирована");
            if (iChildNode.Parent != null)
                throw new Exception("Узел уже имеет родителя");
            if (Childs.Contains(iChildNode))
                throw new Exception("Узел уже имеется в наборе детей");

            // Parent must be assigned before Level is computed, because GetLevel walks up through
            // Parent.
            Childs.Add(iChildNode);
            //Устанавливаем родителя для DevExpress.XtraTreeList
            iChildNode.Parent = this;

            //Устанавливаем целый набор свойств для экспортирования данных в DevExpress.XtraTreeList
            iChildNode.Level = TreeHelper.GetLevel<LogNode>(iChildNode, x => x.Parent);
            // Id and ParentId are copied for the tree's key and parent fields. A child's Level is
            // fixed when it is added. Moving a subtree later does not update the deeper levels.
            iChildNode.ParentId = Id;
        }


        /// <summary>
        /// Рекурсивно удаляет поузлы не содержащие сообщений об ошибках. Аналогичный метод проверки HasError
        /// </summary>
        public void RemoveEmptySubLevels()
        {
            // Repeats until a pass finds nothing. Removing an empty level can leave its parent
            // level empty too. For example, with Root > A > B, where B is empty, pass 1 removes B
            // and pass 2 removes A. Root itself is never removed.
            for (List<LogNode> levelsToRemove = GetLevelsWithNoChilds(); 
                levelsToRemove.Count != 0; 
                levelsToRemove = GetLevelsWithNoChilds())
            {
                foreach (LogNode level in levelsToRemove)
                {
                    // The node this is called on has no parent here, so it is never detached from
                    // itself.
                    if (level.Parent != null)
                    {
                        level.Parent.Childs.Remove(level);
                        level.Parent = null;
                    }
                }
            }
        }

        private List<LogNode> GetLevelsWithNoChilds()
        {
            List<LogNode> levels =
                TreeHelper.GetAllChilds<LogNode>(this, x => x.Childs)
                    .Where(x => x.NodeType == LogNodeType.Level)
                    .Where(x => x.Childs.Count == 0)
                    .ToList();
            return levels;
        }

        /// <summary>
        /// Возвращает все подузлы
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Метод использовался вместо свойства дабы не производить сериализацию
        /// </remarks>
        public List<LogNode> GetAllChilds()
        {
            // Leaf nodes have no child list, so this is allowed only on Root and Level.
            if (NodeType != LogNodeType.Level && NodeType != LogNodeType.Root)
                throw new ArgumentOutOfRangeException("", "Получение всех дочерних поузлов возможно только узлов Root и Level");

            // Returns every descendant, not only direct children. HasErrors therefore sees nested
            // levels.
            return TreeHelper.GetAllChilds<LogNode>(this, x => x.Childs);
        }

        /// <summary>
        /// Очищает коллекцию
        /// </summary>
        public void Clear()
        {
            Childs.Clear();
        }

        /// <summary>
        /// Проверяет, содержит ли данный объект ошибки ли
        /// </summary>
        /// <param name="iIncludeWarnings">Определяет, включать ли предупреждения в проверку</param>
        public bool HasErrors(bool iIncludeWarnings = false)
        {
            // Notes never count. Warnings count only when asked for. HasErrors on a leaf node
            // throws through GetAllChilds.
            if (iIncludeWarnings)
                return
                    GetAllChilds()
                        .Any(x => x.NodeType.IsIn(LogNodeType.Error, LogNodeType.Warning));
            else
                return
                    GetAllChilds()
                        .Any(x => x.NodeType.IsIn(LogNodeType.Error));
        }

        #endregion


        
    }
}

using DevExpress.XtraBars;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using JalviRa.Classes;

namespace DevExpress.Legacy.Extensions.Win.Common
{
    /// <summary>
    /// Метод расширения для управления компонентами в компоновщике
    /// </summary>
    public static class LayoutHelper
    {
        /// <summary>
        /// Управление видимостью компонента в компоновщике
        /// </summary>
        /// <param name="iLayoutItem">Компонент в компоновщике</param>
        /// <param name="iVisible">Определяет, видим ли элемент в компоновщике</param>
        public static void SetVisible(this BaseLayoutItem iLayoutItem, bool iVisible)
        {
            // Never hides the item completely, including from customization. Always shows it
            // regardless of customization mode.
            iLayoutItem.Visibility = iVisible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// Управление видимостью набора комопонентов в компоновщике
        /// </summary>
        /// <param name="iVisible">Определяет, видимы ли элементы в компоновщике</param>
        /// <param name="iLayoutItems">Набор элементов компоновщика</param>
        public static void SetVisible(bool iVisible, params BaseLayoutItem[] iLayoutItems)
        {
            // An empty item list does nothing. Each item is set separately through the single-item
            // overload.
            foreach (var layoutItem in iLayoutItems)
            {
                 layoutItem.SetVisible(iVisible);
            }
        }

        /// <summary>
        /// Управление видимостью компонента в компоновщике
        /// </summary>
        /// <param name="iLayoutItem">Компонент в компоновщике</param>
        /// <param name="iVisible">Определяет, видим ли элемент в компоновщике</param>
        public static void SetVisible(this BarItem iLayoutItem, bool iVisible)
        {
            // Never hides the bar item on every link. Always shows it regardless of customization.
            iLayoutItem.Visibility = iVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Управление видимостью набора комопонентов в компоновщике
        /// </summary>
        /// <param name="iVisible">Определяет, видимы ли элементы в компоновщике</param>
        /// <param name="iLayoutItems">Набор элементов компоновщика</param>
        public static void SetVisible(bool iVisible, params BarItem[] iLayoutItems)
        {
            // An empty item list does nothing. Each item goes through the single-item overload for
            // bar items.
            foreach (var layoutItem in iLayoutItems)
            {
                 layoutItem.SetVisible(iVisible);
            }
        }

        /// <summary>
        /// Очищает группу (в том числе уничтожает виджеты её элементов)
        /// </summary>
        /// <param name="iLayoutControlGroup">Очищаемая группа компоновщика</param>
        /// <remarks>Если лиэменты группы заполнены виджетами, то это действует и для них (виджеты уничтожаются)</remarks>
        public static void RemoveControls(this LayoutControlGroup iLayoutControlGroup)
        {
            // Controls are collected and disposed before the items are cleared, because clearing
            // first would lose the references to them. Only LayoutControlItem entries have their
            // controls disposed. Nested groups and other item types are removed without disposing
            // anything inside them.
            iLayoutControlGroup.Items.OfType<LayoutControlItem>().Select(x => x.Control).ToList().ForEach(x => x.Dispose());
            iLayoutControlGroup.Items.Clear();
        }
    }
}

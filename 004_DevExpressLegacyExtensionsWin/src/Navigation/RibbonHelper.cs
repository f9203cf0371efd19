/*
 * Hides ribbon content that has nothing to show. ShowHideItemsByContent sets the Visible flag on
 * every link of each static item, based on whether the item's caption has text.
 * HideEmptyGroupsCheckEmptyGroups then hides each page group in which no link passes IsVisible.
 * IsVisible reads those same link flags, so running ShowHideItemsByContent first lets a group that
 * holds only blank static items be hidden.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using JalviRa.Helpers;

namespace DevExpress.Legacy.Extensions.Win.Navigation
{
    /// <summary>
    /// Набор функций для работы возможностей DevExpress Ribbon.
    /// Ribbon - аналогия тулбара и меню Microsoft Office 2007, 2010...
    /// </summary>
    public static class RibbonHelper
    {        
        /// <summary>
        /// Показывает или прячет кнопки Ribbon, исходя из того, есть ли в них контент.
        /// </summary>
        /// <param name="iItems"></param>
        public static void ShowHideItemsByContent(params BarStaticItem[] iItems)
        {
            for (int i = 0; i < iItems.Length; i++)
            {
                var item = iItems[i];

                // An item with no links is skipped and keeps whatever state its links already had.
                if (item.Links.Count == 0)
                    continue;
                // The caption test decides one shared show-or-hide value that is then applied to
                // all links of the item.
                var show = !StringHelper.IsNullOrWhitespace(item.Caption);
                ShowHideItem(item, show);
            }
        }

        private static void ShowHideItem(BarStaticItem iItem, bool iShow)
        {
            // Only the per-link Visible flag changes here; the item's own Visibility property is
            // left as it was.
            foreach (BarItemLink itemLink in iItem.Links)
            {
                itemLink.Visible = iShow;
            }
        }

        private static bool IsVisible(BarItemLink itemLink)
        {
            var visibilityDx = itemLink.Item.Visibility;
            // A link counts as visible only when its item's Visibility is Always or OnlyInRuntime
            // and the link's own Visible flag is set; Never or OnlyInDesigntime count as hidden.
            var visible = (visibilityDx == BarItemVisibility.Always || visibilityDx == BarItemVisibility.OnlyInRuntime)
                       && itemLink.Visible;

            return visible;
        }
        
        /// <summary>
        /// Ribbon: Прячет пустые группы (загрузка пройдет быстрее).
        /// http://forums.devexpress.com/showthread.php?p=324809
        /// </summary>
        public static void HideEmptyGroupsCheckEmptyGroups(this RibbonControl iRibbon)
        {
            foreach (RibbonPage page in iRibbon.Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    bool hasVisibleItems = false;
                    foreach (BarItemLink itemLink in group.ItemLinks)
                    {
                        var visible = IsVisible(itemLink);
                        if (visible)
                        {
                            hasVisibleItems = true; 
                            break;
                        }
                    }

                    // Groups are only ever hidden here and never shown again, and a group with no
                    // item links at all is hidden too.
                    if (!hasVisibleItems)
                        group.Visible = false;
                }
            }
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;
using JalviRa.Helpers;


namespace DevExpress.Legacy.Extensions.Win.Menu
{
    /// <summary>
    /// Работа с панелями, с возможностью прикреления и т.д. //http://documentation.devexpress.com/#WindowsForms/CustomDocument12167
    /// </summary>
    public static class DockPanelHelper
    {
        /// <summary>
        /// Скрыть\показать панели.
        /// http://www.devexpress.com/Support/Center/Question/Details/Q253044
        /// </summary>
        /// <param name="iDockManager"></param>
        /// <param name="iHide"></param>
        /// <param name="iPanels"></param>
        public static void HideShowDockPanels(
          this DockManager iDockManager,
          bool iHide,
          params DockPanel[] iPanels)
        {
            // BeginUpdate and EndUpdate wrap the loop so that the layout changes of all panels are
            // applied once; an exception inside the loop skips EndUpdate.
            iDockManager.BeginUpdate();

            if (iHide)
            {
                foreach (DockPanel panel in iPanels)
                {
                    // The panel is switched to AutoHide before it slides in, so it ends up
                    // collapsed to the edge and not closed.
                    panel.Visibility = DockVisibility.AutoHide;
                    panel.HideSliding();
                }
            }
            else
            {
                foreach (DockPanel panel in iPanels)
                {
                    // Visible is set first to take the panel out of auto-hide, then ShowSliding
                    // plays the slide-out animation.
                    panel.Visibility = DockVisibility.Visible;
                    panel.ShowSliding();
                }
            }

            iDockManager.EndUpdate();
        }


        /// <summary>
        /// Открывает панель, да так, что она распушечивается, если запинована, а не просто пытается подняться,
        /// как делает это процедура форм Iter3 и другие остальные.
        /// ATT: если достать такую панельку из-под AutoHideContainer то она остается под AutoHideContainer и пр.
        /// мешает работать с контентом.
        /// </summary>
        public static void PinAndActivateDockPanel(this DockManager iDockManager, DockPanel iPanelToActivate)
        {
            // A nested panel sits in the container through its parent, so both the panel and its
            // ParentPanel are checked.
            var container = iDockManager.AutoHideContainers.Cast<AutoHideContainer>()
            .FirstOrDefault(x => x.Controls.Contains(iPanelToActivate) || x.Controls.Contains(iPanelToActivate.ParentPanel));

            if (container != null)
            {
                // Распинываем все что есть в контейнере
                while (container.Count > 0)
                {
                    DockPanel panel = container[container.Count - 1];
                    panel.Visibility = DockVisibility.Visible;
                }
            }

            // Show runs after the unpinning, so the panel is raised in its docked place rather
            // than inside the auto-hide strip.
            iPanelToActivate.Show(); // Чтобы первый не был запорот
        }

        /// <summary>
        /// Ищет кнопку по слову или фразе (typed contains) в заголовке или теге. 
        /// Пример: SystemMenuResetLayout имеет caption "Restore Default Layout" и tag "ResetLayout" и поэтому можно предположить или это или то.
        /// </summary>
        public static IButtonProperties GetButtonViaText(this DockPanel iDockPanel, params string[] iCaptionParts)
        {
            // Single throws when no button or more than one button matches every part; a null
            // header button collection gives null instead. The tag is matched only when it is a
            // string.
            return iDockPanel.CustomHeaderButtons?
                .Single(x => StringHelper.ContainsAllNoCase(x.Properties.Caption, iCaptionParts)
                          || (x.Properties.Tag != null && StringHelper.ContainsAllNoCase(x.Properties.Tag as string, iCaptionParts)))
                .Properties;
        }
    }

}

namespace DevExpress.Legacy.Extensions.Win.Grid
{
    /// <summary>
    /// Grid option choices. Values are implicit and sequential, so inserting a member in the middle
    /// changes the numbers of every later member.
    /// </summary>
    public enum ROptions
    {
        /// <summary>
        /// Being first, Default has the value zero.
        /// </summary>
        Default,
        /// <summary>Полезные функции, которые удобны при использовании сетки</summary>
        UsefulOptions,
        /// <summary>Контекстное меню - по полезным функциям</summary>
        UsefulMenu,
        /// <summary>Подменю по редактированию - выделить все и т.д.</summary>
        EditMenu,
        GroupOperations,
        HideEmptyDetailPlusDisplay,
        /// <summary>Кастомное отображение данных - строки null выделяются как прочерк, пустые строки как NULL</summary>
        DbNullDisplay,
        MarkItems,
        DorvanexMenu,
        /// <summary>Добавление опций по работе с выделенными ячейками в контекстное меню</summary>
        SelectionSubMenu,
    }
}

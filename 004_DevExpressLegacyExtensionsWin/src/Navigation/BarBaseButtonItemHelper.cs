using System.Windows.Forms;
using DevExpress.XtraBars;
using JalviRa.Helpers;

namespace DevExpress.Legacy.Extensions.Win.Navigation
{
  public static class BarBaseButtonItemHelper
  {
    /// <summary>
    /// Связывает нажатость кнопки со свойством текущего объекта
    /// </summary>
    /// <param name="iButton"></param>
    /// <param name="iBindingSource"></param>
    /// <param name="iDataMember"></param>
    public static void AddBinding(this BarBaseButtonItem iButton, BindingSource iBindingSource, string iDataMember)
    {
      // Sets the initial state once; later changes to Current or to the property are not pushed to
      // the button unless this is called again.
      iButton.RefreshFromBinding(iBindingSource, iDataMember);
      // Writes to whatever Current is when the button changes, so the target object follows the
      // binding position.
      iButton.DownChanged += (s, e) => ReflectionHelper.SetPublicPropertyValue(iBindingSource.Current, iDataMember, iButton.Down);
    }

    /// <summary>
    /// Обновляет кнопки из БиндингСурса
    /// </summary>
    /// <param name="iButton"></param>
    /// <param name="iBindingSource"></param>
    /// <param name="iDataMember"></param>
    public static void RefreshFromBinding(this BarBaseButtonItem iButton, BindingSource iBindingSource, string iDataMember)
    {
      // The member must be a public bool property on Current; Current must not be null.
      iButton.Down = iBindingSource.Current.GetPublicPropertyValue<bool>(iDataMember);
    }

    /// <summary>
    /// Включает или блокирует кнопки
    /// </summary>
    /// <param name="iEnable"></param>
    /// <param name="iItems"></param>
    public static void EnableDisable(bool iEnable, params  BarBaseButtonItem[] iItems)
    {
      foreach (var item in iItems)
      {
        item.Enabled = iEnable;
      }
    }
  }
}

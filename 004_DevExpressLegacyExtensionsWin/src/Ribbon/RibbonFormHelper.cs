using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using Garvanix.Extensions;

namespace DevExpress.Legacy.Extensions.Win.Ribbon
{
  /// <summary>
  /// Attribute text is compiler-facing only; calls still compile with a warning.
  /// </summary>
  [Obsolete("Лучше не применять RibbonForm, тк цвет и размер заголовка не очень. Плюс опять же эти названия документов")]
  public static class RibbonFormHelper
  {
    /// <summary>
    /// Меняет заголовки как формы, так и риббона. Но в том числе ненужные стремные названия документов, приходится их делать пробелами
    /// </summary>
    /// <param name="iForm"></param>
    /// <param name="iText"></param>
    public static void SetFormCaption(this RibbonForm iForm, string iText)
    {
      iForm.Ribbon.ApplicationCaption = iText;
      // A single space rather than an empty string is set so the ribbon does not show its own
      // document title.
      iForm.Ribbon.ApplicationDocumentCaption = " ";
      iForm.Text = iText;
    }
  }
}

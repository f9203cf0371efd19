using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalviRa.Helpers
{

  public static class FormHelper2
  {
    /// <summary>
    /// Перейти к открытой форме (если есть) или открыть новую форму как диалог и вернуть результат
    /// </summary>
    public static DialogResult ShowDialog<T>(this T form) where T : Form
    {
      // OfType also matches subclasses of T. If such a form is already open, it is brought forward
      // and its current DialogResult is returned at once; the passed form is never shown.
      var alreadyOpenForm = Application.OpenForms.OfType<T>().FirstOrDefault();
      if (alreadyOpenForm != null)
      {
        form = alreadyOpenForm;
        form.BringToFront();
        return form.DialogResult;
      }
      return form.ShowDialog();
    }

    /// <summary>
    /// Получить список элементов заранного типа из визуальных контроллов
    /// </summary>
    /// <param name="control"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public static IEnumerable<Control> GetAllControl(this Control control, Type type)
    {
      // Recursive, with an exact type match (GetType() == type), so controls of derived types are
      // left out. Descendants come before direct children.
      var lConrolsCollection = control.Controls.Cast<Control>().ToList();

      return
          lConrolsCollection.SelectMany(ctrl => ctrl.GetAllControl(type))
          .Concat(lConrolsCollection).Where(c => c.GetType() == type);
    }

    /// <summary>
    /// Получить компоненты формы
    /// </summary>
    /// <param name="iForm">Форма</param>
    /// <returns></returns>
    private static IEnumerable<System.ComponentModel.Component> GetFormComponents(this Form iForm)
    {
      // Scans the form's fields by reflection. Private fields of base form classes are not
      // returned. Controls are included because Control derives from Component, and null fields
      // are skipped.
      return
        iForm.GetType()
            .GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
#pragma warning disable 612
            .Where(field => typeof (Component).IsAssignableFrom(field.FieldType))
#pragma warning restore 612
            .Select(
              field =>
                new {Field = field, component = (Component) field.GetValue(iForm)})
            .Where(c => c.component != null)
            .Select(c => c.component);
    }

    /// <summary>
    /// Получить все потомки контроллов
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="ParentControl"></param>
    /// <returns></returns>
    public static List<T> GetAllChildControls<T>(this Control ParentControl) where T : Control
    {
      // The Cast cannot fail, because GetAllControl keeps only controls whose type is exactly T.
      var lControls = ParentControl.GetAllControl(typeof(T)).Cast<T>();
      return lControls.ToList();
    }

    /// <summary>
    /// Получить компоненты формы
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="iForm">Форма</param>
    /// <returns></returns>
    public static List<T> GetAllComponents<T>(this Form iForm) where T : Component
    {
      return iForm.GetFormComponents().OfType<T>().ToList();
    }

    /// <summary>
    /// Открыть дочернюю форму (или перейти к уже имеющейся форме) с заданными параметрами конструктора
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/a/2950898
    /// http://habrahabr.ru/post/213643/
    /// http://stackoverflow.com/a/13467187
    /// http://stackoverflow.com/questions/1082158/c-sharp-constructor-reflection
    /// </remarks>
    /// <typeparam name="TForm"></typeparam>
    /// <param name="iMdiParent">Форма подложки</param>
    /// <param name="iParams">Параметры конструктора</param>
    /// <returns>Ссылку на форму</returns>
    public static TForm OpenChildForm<TForm>(this Form iMdiParent, params object[] iParams) where TForm:Form
    {
      // An open form of TForm or a subclass is reused as it is. iParams are then ignored and its
      // MDI parent is not changed.
      if (Application.OpenForms.OfType<TForm>().Any())
      {
        var form1 = Application.OpenForms.OfType<TForm>().FirstOrDefault();
        form1.BringToFront();
        return form1;
      }

      // The constructor is chosen by the runtime types of iParams. No match throws
      // MissingMethodException.
      var o = Activator.CreateInstance(typeof(TForm), iParams);
      var form = o as TForm;
      form.MdiParent = iMdiParent;
      form.Show();
      return form;
    }

    /// <summary>
    /// Открыть новую дочернюю форму, не обращая внимания на уже имеющиеся откр. формы
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/a/2950898
    /// </remarks>
    /// <typeparam name="TForm"></typeparam>
    /// <param name="iMdiParent">Форма подложки</param>
    /// <param name="iParams">Параметры конструктора</param>
    /// <returns></returns>
    public static TForm OpenNewChildForm<TForm>(this Form iMdiParent, params object[] iParams) where TForm : Form
    {
      // Always creates a new instance, even if a form of this type is already open.
      var o = Activator.CreateInstance(typeof(TForm), iParams);

      (o as Form).MdiParent = iMdiParent;
      (o as Form).Show();
      return (TForm)o;
    }
  }
}

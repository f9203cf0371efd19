using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using Garvanix.Extensions;
using JalviRa.Attributes;

namespace JalviRa.Helpers
{
  public static class EnumHelper
  {
    /// <summary>
    /// Если Enum имеет атрибут Flags, то будет возвращаться конкатенированное описание всех вычисленных флагов.<br />
    /// Иначе будет возвращаться описание для одного эл-та <br />
    /// Разделитель там -  ' | '
    /// </summary>
    /// <remarks>
    /// Раньше это все работало только для Enum, сейчас стало работать для любого объекта
    /// </remarks>
    /// <typeparam name="T"></typeparam>
    /// <param name="iSourceEnumValue"></param>
    /// <returns></returns>
    public static string DescriptionAttr<T>(this T iSourceEnumValue)
    {
      // Null input gives null.
      if (iSourceEnumValue == null)
        return null;

      // For [Flags] types, every defined member whose bits are set is listed, including a zero
      // member, since HasFlag(0) is always true. With None=0, Read=1, Write=2, the value 3 gives
      // "None | Read | Write".
      var lValues = iSourceEnumValue.GetType().HasAttribute<FlagsAttribute>(true) ? EnumHelper.GetFlagsInValue(iSourceEnumValue) : iSourceEnumValue.ToEnumerable().ToList();

      var lNames = new List<string>();

      foreach (T value in lValues)
      {
        // The member is looked up by its ToString() name. A value with no member of its own, such
        // as an undefined number, has no field and throws.
        FieldInfo fi = iSourceEnumValue.GetType().GetField(value.ToString());
        if (fi == null)
          throw new Exception(String.Format("Ошибка получения атрибута Description из свойства типа {0} - тип не содержит в себе переданное значение {1}", typeof (T), value));

        DescriptionAttribute[] attributes = (DescriptionAttribute[]) fi.GetCustomAttributes(typeof (DescriptionAttribute), false);

        // Members without a Description fall back to their own name.
        if (attributes != null && attributes.Length > 0)
          lNames.Add(attributes[0].Description);
        else
          lNames.Add(value.ToString());
      }

      return lNames.MakeString(" | ");
    }

    /// <summary>
    /// Only the runtime type's own Description attribute is read; inherited ones are not. Null
    /// input throws.
    /// </summary>
    public static string GetDescriptionAttr<T>(this T iObject) where T:class
    {
      DescriptionAttribute[] attributes = (DescriptionAttribute[])iObject.GetType().GetCustomAttributes(typeof(DescriptionAttribute), false);
      return attributes.Length == 0 ? null : attributes[0].Description;
    }
    

    /// <summary>
    /// Получение всех знаечений Enum в виде набора
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static IEnumerable<T> GetValues<T>()
    {
      // For Nullable<TEnum>, the values come from TEnum and are cast to T.
      return Enum.GetValues(Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)).Cast<T>();
    }
    private static bool IsNullableType<T>()
    {
      return Nullable.GetUnderlyingType(typeof(T)) != null;
    }


    /// <summary>
    /// Case-sensitive. Numeric strings are accepted, and unknown names throw.
    /// </summary>
    public static T Parse<T>(string value)
    {
      return (T)Enum.Parse(typeof(T), value);
    }



    /// <summary>
    /// Получить список Flags которые есть в iFlaggedEnumValue
    /// </summary>
    /// <param name="iFlaggedEnumValue"></param>
    /// <returns></returns>
    public static List<T> GetFlagsInValue<T>(T iFlaggedEnumValue)
    {
      // T must be the enum type itself. The value is boxed and compared against every defined
      // member with HasFlag.
      return Enum.GetValues(typeof(T)).Cast<T>().Where(x => (iFlaggedEnumValue as Enum).HasFlag(x as Enum)).ToList();
    }
    

    /// <summary>
    /// Get Value bindned with ImageIndex
    /// </summary>
    /// <param name="source">Source</param>
    /// <returns></returns>
    /// <remarks>
    /// ImageIndexAttribute may be used for UI Elements, such as <c>ToolBar</c>, <c>Context Menu</c> and so on.
    /// </remarks>
    public static Int32 GetImageIndex<T>(this T source)
    {
      // The value must be a defined member name, since fi is dereferenced directly. -1 means no
      // ImageIndex attribute.
      FieldInfo fi = source.GetType().GetField(source.ToString());
      ImageIndex[] attributes = (ImageIndex[])fi.GetCustomAttributes(typeof(ImageIndex), false);
      if (attributes.Length > 0)
        return attributes[0].Index;
      else
        return -1;
    }

    /// <summary>
    /// Получить имя иконки, которая есть у энума
    /// </summary>
    public static string GetImageName<T>(this T source)
    {
      FieldInfo fi = source.GetType().GetField(source.ToString());
      ImageNameAttribute[] attributes = (ImageNameAttribute[])fi.GetCustomAttributes(typeof(ImageNameAttribute), false);
      // An empty string means no ImageName attribute.
      return attributes.Length > 0 ? attributes[0].ImageName : "";
    }


    /// <summary>
    /// Добавить флаги
    /// </summary>
    /// http://stackoverflow.com/a/7244224
    /// <typeparam name="T"></typeparam>
    /// <param name="iFlagEnum"></param>
    /// <param name="iValues"></param>
    /// <returns></returns>
    public static T AddFlags<T>(this Enum iFlagEnum, params T[] iValues)
    {
      var lVal = (T)(object)iFlagEnum;
      foreach (var value in iValues)
      {
        // Unboxes as int, so only int-based enums work; other underlying types throw
        // InvalidCastException. Example: 1 | 4 = 5.
        lVal = (T)(object)((int)(object)lVal | (int)(object)value);
      }
      return lVal;
    }

    /// <summary>
    /// Удалить флаги
    /// </summary>
    /// http://stackoverflow.com/a/7244224
    /// <typeparam name="T"></typeparam>
    /// <param name="iFlagEnum"></param>
    /// <param name="iValue"></param>
    /// <returns></returns>
    public static T RemoveFlags<T>(this Enum iFlagEnum, params T [] iValue)
    {
      var lVal = (T)(object)iFlagEnum;
      foreach (var value in iValue)
      {
        // Clears the given bits: 7 & ~2 = 5. Removing a flag that is not set leaves the value
        // unchanged.
        lVal = (T)(object)((int)(object)lVal & ~(int)(object)value);
      }
      return lVal;
    }
  }
}

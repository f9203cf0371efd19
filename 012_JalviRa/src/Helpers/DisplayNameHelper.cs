using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace JalviRa.Helpers
{
  public static class DisplayNameHelper
  {
    /// <summary>
    /// Метод возвращает кастомное имя аттрибута, используя DisplayNameAttribute, если есть 
    /// </summary>
    /// <param name="obj">Класс аттрибутов</param>
    /// <param name="propertyName">Имя аттрибута</param>
    /// <returns></returns>
    public static string GetDisplayName(object obj, string propertyName)
    {
      if (obj == null) return null;
      return GetDisplayName(obj.GetType(), propertyName);
    }

    /// <summary>
    /// Метод возвращает кастомное имя аттрибута, используя DisplayNameAttribute, если есть 
    /// </summary>
    /// <param name="type">Класс аттрибутов</param>
    /// <param name="propertyName">Имя аттрибута</param>
    /// <returns></returns>
    public static string GetDisplayName(Type type, string propertyName)
    {
      // GetProperty finds public properties only. An unknown name gives null.
      PropertyInfo _PropertyInfo = type.GetProperty(propertyName);
      if (_PropertyInfo == null) return null;
      return GetDisplayName(_PropertyInfo);
    }

    /// <summary>
    /// Метод возвращает кастомное имя аттрибута, используя DisplayNameAttribute, если есть 
    /// </summary>
    /// <param name="property">Свойсвто (аттрибут) класса</param>
    public static string GetDisplayName(PropertyInfo property)
    {
      string name = GetAttributeDisplayName(property);
      if (!string.IsNullOrEmpty(name)) return name;

      name = GetMetaDisplayName(property);
      if (!string.IsNullOrEmpty(name)) return name;

      return property.Name.ToString();
    }

    private static string GetAttributeDisplayName(PropertyInfo property)
    {
      // Inherited attributes are included, and only the first one is used.
      var _Atts = property.GetCustomAttributes(typeof(DisplayNameAttribute), true);
      if (_Atts.Length == 0) return null;

      return (_Atts[0] as DisplayNameAttribute).DisplayName;
    }

    private static string GetMetaDisplayName(PropertyInfo property)
    {
      // MetadataTypeAttribute is read from the declaring type. For an inherited property, this is
      // the base class, not the object's own type.
      var _Atts = property.DeclaringType.GetCustomAttributes(typeof(MetadataTypeAttribute), true);
      if (_Atts.Length == 0) return null;

      var _MetaAttr = _Atts[0] as MetadataTypeAttribute;
      var _MetaProperty = _MetaAttr.MetadataClassType.GetProperty(property.Name);
      if (_MetaProperty == null) return null;

      return GetAttributeDisplayName(_MetaProperty);
    }
  }
}

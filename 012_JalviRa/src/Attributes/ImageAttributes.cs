/*
 * Two attributes that tag enum fields with an icon, one by number and one by name. Each only
 * stores its constructor argument in a property that cannot be set from outside, and
 * AttributeUsage limits both to fields.
 */
using System;

namespace JalviRa.Attributes
{
    /// <summary>
    /// Индекс иконки элемента перечисления
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ImageIndex : Attribute
    {
        public int Index { get; private set; }

        public ImageIndex(int index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// Имя иконки элемента перечисления
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ImageNameAttribute : Attribute
    {
        public string ImageName { get; private set; }

        public ImageNameAttribute(string imageName)
        {
            ImageName = imageName;
        }
    }
}

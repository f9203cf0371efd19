using DevExpress.Utils;

namespace DevExpress.Legacy.Extensions.Win.Common
{
    /// <summary>
    /// Методы расширения для работы с элементами Devexpress
    /// </summary>
    public static class ImageCollectionHelper
    {
        /// <summary>
        /// Получает индекс изображения по его имени
        /// </summary>
        /// <param name="iImageCollection"></param>
        /// <param name="imageName">Имя образа</param>
        /// <returns>Возвращает индекс образа</returns>
        public static int GetImageIndex(this ImageCollection iImageCollection, string imageName)
        {
            // Finds the image by name, then returns that image object's position in the same list.
            // Both steps use the same collection, so the index matches the name lookup.
            var img = iImageCollection.Images[imageName];
            return iImageCollection.Images.IndexOf(img);
        }
        
        /// <summary>
        /// Получает индекс изображения по его имени
        /// </summary>
        /// <param name="iImageCollection"></param>
        /// <param name="imageName">Имя образа</param>
        /// <returns>Возвращает индекс образа</returns>
        public static int GetImageIndex(this SharedImageCollection iImageCollection, string imageName)
        {
            // Delegates to the underlying image source, so the same lookup rules apply to shared
            // collections.
            return iImageCollection.ImageSource.GetImageIndex(imageName);
        }
    }
}

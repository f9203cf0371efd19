using System.IO;
using System.Linq;

namespace Open.Kkm.Common.Helpers {
	/// <summary>
	/// Работа с путями и именами файлов
	/// </summary>
	public static class PathHelper {
		/// <summary>
		/// Имя файла, в котором недопустимые символы заменены на '_'
		/// </summary>
		public static string GetCorrectFilename( string iFileName ) {
			var invalidChars = Path.GetInvalidFileNameChars();
			return new string( iFileName.Select( x => invalidChars.Contains( x ) ? '_' : x ).ToArray() );
		}

		/// <summary>
		/// Создает каталог, в котором лежит файл пути (для пути на '\' - сам каталог), и возвращает путь без изменений
		/// </summary>
		public static string ForceCreateDir( this string iPath ) {
			var dir = Path.GetDirectoryName( iPath );
			if ( !string.IsNullOrEmpty( dir ) && !Directory.Exists( dir ) )
				Directory.CreateDirectory( dir );
			return iPath;
		}
	}
}

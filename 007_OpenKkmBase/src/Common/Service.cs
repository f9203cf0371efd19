using System;
using System.Diagnostics;

namespace Open.Kkm.Common.Helpers {
	/// <summary>
	/// Сведения о запущенной программе, общие для всех частей ККМ
	/// </summary>
	public static class Service {
		/// <summary> Каталог программы </summary>
		public static string AppDir => AppDomain.CurrentDomain.BaseDirectory;

		/// <summary> Программа запущена под отладчиком </summary>
		public static bool IsDebugMode => Debugger.IsAttached;
	}
}

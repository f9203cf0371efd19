/*
 * Builds the window captions of the program's modules.
 */
namespace Dorvanex.Kkm.Manager.Api
{
	/// <summary>
	/// Заголовки окон модулей
	/// </summary>
	public static class TitleBuilder
	{
		public static string MakeKkmManagerModuleTitle()
		{
			return "Менеджер ККМ";
		}

		public static string MakeKkmConsoleModuleTitle(string iProfileName)
		{
			// For example, "Main" gives "Консоль ККМ: Main", and a null or empty name gives
			// "Консоль ККМ".
			return string.IsNullOrEmpty(iProfileName) ? "Консоль ККМ" : "Консоль ККМ: " + iProfileName;
		}
	}
}

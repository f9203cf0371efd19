using Newtonsoft.Json;

namespace Dorvanex.Kkm.Manager.Api.Helpers
{
	public static class JsonHelper
	{
		/// <summary>
		/// Настройки сериализации строки соединения ККМ: те же, что у KkmManager и BaseKkmSettings
		/// (Newtonsoft по умолчанию), чтобы строку читали и писали одинаково.
		/// </summary>
		public static JsonSerializerSettings DefaultSettings()
		{
			return new JsonSerializerSettings();
		}
	}
}

/*
 * Exposes the shared SettingsDorvanex instance under a second name.
 */
namespace Dorvanex.Kkm.Manager.Properties
{
	public static class OptionsDorvanex
	{
		public static SettingsDorvanex Default
		{
			get
			{
				return SettingsDorvanex.Default;
			}
		}
	}
}

using System;

namespace Core.Legacy.Service.Api
{
	/// <summary>
	/// Возможности, включенные в программе
	/// </summary>
	[Flags]
	public enum SupportedFeature
	{
		None = 0,
		AutoUpdate = 1,
		Logging = 2,
	}
}

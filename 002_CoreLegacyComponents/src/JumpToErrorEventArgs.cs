using System;

namespace Core.Legacy.Components
{
	/// <summary>
	/// Arguments of <see cref="JumpToErrorHandler"/>.
	/// </summary>
	public class JumpToErrorEventArgs : EventArgs
	{
	}
}

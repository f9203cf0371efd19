/*
 * Kinds of log tree nodes, each with Description text for display; Empty is the zero default.
 */
using System.ComponentModel;

namespace Core.Legacy.Components.Api.LogNode
{
	public enum LogNodeType
	{
		[Description("")] Empty = 0,
		[Description("Корень")] Root = 1,
		[Description("Уровень")] Level = 2,
		[Description("Ошибка")] Error = 3,
		[Description("Замечание")] Warning = 4,
		[Description("Информация")] Note = 5,

	}
}

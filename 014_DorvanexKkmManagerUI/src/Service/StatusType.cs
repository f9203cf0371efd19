namespace Core.Legacy.Service.Api
{
	/// <summary>
	/// Вид сообщения в строке состояния главного окна
	/// </summary>
	public enum StatusType
	{
		None,
		Information,
		Success,
		Completed,
		OperationCompleted,
		Connection,
		Warning,
		Error,
	}
}

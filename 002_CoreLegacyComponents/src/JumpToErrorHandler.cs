/*
 * Handler signature taking the sender and a JumpToErrorEventArgs payload.
 */
namespace Core.Legacy.Components
{
	public delegate void JumpToErrorHandler(object sender, JumpToErrorEventArgs args);
}

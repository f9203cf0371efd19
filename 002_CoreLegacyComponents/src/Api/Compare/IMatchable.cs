/*
 * Supplies the string key by which BatchComparer pairs items across groups.
 */
namespace Core.Legacy.Components.Api.Compare
{
	public interface IMatchable
	{
		string GetMatchKey();
	}
}

/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace ASTERS
{
	public interface IAgent
	{
	}
}

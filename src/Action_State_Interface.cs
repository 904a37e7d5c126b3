using System.Collections;

namespace ASTERS
{
	/// <summary>
	/// What a state runs: each run of get_coroutine() does one step and ends, and isRunning is
	/// true only while that step runs.
	/// </summary>
	public interface Action_State_Interface
	{
		bool isRunning { get; }
		IEnumerator get_coroutine();
	}
}

namespace Common.Managers.States
{
	// A state of the game's state manager.
	public abstract class State
	{
		public abstract void StartState(StartParameter startParameter);

		public abstract void UpdateState();

		public abstract void FreezeState();

		public abstract void UnfreezeState();

		public abstract void FinishState();
	}

	public class StartParameter
	{
	}
}

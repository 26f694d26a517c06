/*
 * Implements every State lifecycle method as a no-op, so this state does nothing and ignores its
 * start parameter.
 */
using UnityEngine;
using Common.Managers.States;

public class BlankState : State
{
    public override void FinishState()
    {
    }

    public override void FreezeState()
    {
    }

    public override void StartState(StartParameter startParameter)
    {
    }

    public override void UnfreezeState()
    {
    }

    public override void UpdateState()
    {
    }
}

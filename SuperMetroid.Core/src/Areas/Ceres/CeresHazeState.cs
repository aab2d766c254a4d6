/*
 * Drives the Ceres haze strength through waiting, fading in, holding and fading out, and never
 * returns to an earlier phase. Each Step forwards the room's fade to the current phase's handler,
 * which may switch phase, restart the shared 16-update countdown or set the strength from it.
 */
using SuperMetroid.Core.Fx;
using System.Collections.Generic;
using System;

using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Areas.Ceres;

public sealed partial class CeresHazeState : IStateGraphNode
{
    private enum Phase
    {
        Waiting,
        FadingIn,
        Holding,
        FadingOut
    }

    private enum RoomFade
    {
        None,
        FadingIn,
        FadingOut
    }

    private Phase _phase;
    private int _strength;
    private const int FullStrength = 15;

    public CeresHazeTint Tint { get; }

    public CeresHazeStrength Strength =>
        new CeresHazeStrength(_strength);

    private UpdateCountdown fade = UpdateCountdown.Ended();

    /// <summary>
    /// With immediateViewport the haze skips the fade-in and starts in Holding at full strength.
    /// </summary>
    public CeresHazeState(CeresHazeTint tint, bool immediateViewport)
    {
        Tint = tint;
        _phase = immediateViewport ? Phase.Holding : Phase.Waiting;
        _strength = immediateViewport ? FullStrength : 0;
    }

    public void Step()
    {
        Step(RoomFade.None);
    }

    public void StepWhileRoomFadesIn()
    {
        Step(RoomFade.FadingIn);
    }

    public void StepWhileRoomFadesOut()
    {
        Step(RoomFade.FadingOut);
    }

    /// <summary>
    /// Built lazily, once per instance.
    /// </summary>
    IdentityTable<Phase, Action<RoomFade>> StepForPhase =>
        field ??= new IdentityTable<Phase, Action<RoomFade>>(new Dictionary<Phase, Action<RoomFade>>
        {
            [Phase.FadingIn] = roomFade =>
            {
                // Strength follows the countdown's age; once the countdown ends the phase becomes
                // Holding and the strength keeps its last value.
                if (fade.IsOver)
                    _phase = Phase.Holding;
                else
                {
                    _strength = fade.Age;
                    fade.Count();
                }
            },
            [Phase.Holding] = roomFade =>
            {
                if (roomFade == RoomFade.FadingOut)
                {
                    _phase = Phase.FadingOut;
                    fade = UpdateCountdown.Lasting(16);
                }
            },
            [Phase.FadingOut] = roomFade =>
            {
                if (fade.IsRunning)
                {
                    // With 16 updates left the clamp gives 15; once the countdown ends, the
                    // strength stays at its last value.
                    _strength = Math.Min(fade.UpdatesLeft, FullStrength);
                    fade.Count();
                }
            },
            [Phase.Waiting] = roomFade =>
            {
                if (roomFade == RoomFade.FadingIn)
                {
                    _phase = Phase.FadingIn;
                    fade = UpdateCountdown.Lasting(16);
                    // Runs the fade-in handler at once, so the strength changes on the same update
                    // that the room fade starts.
                    StepForPhase[Phase.FadingIn](roomFade);
                }
            }
        });

    private void Step(RoomFade roomFade)
    {
        StepForPhase[_phase](roomFade);
    }

}

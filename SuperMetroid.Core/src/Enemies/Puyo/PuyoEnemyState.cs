/*
 * Holds a puyo's movement and animation state and steps its vertical speed-curve place while
 * airborne. The step is chosen by heading through a per-instance table of two handlers.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Puyo;

public sealed partial class PuyoEnemyState : IStateGraphNode
{
    /// <summary>
    /// Starts out already ended.
    /// </summary>
    public UpdateCountdown HopCooldownTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Only Action is set here; every other property keeps its default value.
    /// </summary>
    internal PuyoEnemyState(PuyoAction action) => Action = action;

    internal AnimationPlayback<PuyoSegment> Playback { get; set; }

    public QuadraticSpeedCurvePlace YSpeedCurvePlace { get; internal set; }

    public PuyoAction Action { get; internal set; }

    public PuyoAirborneMovement AirborneMovement { get; internal set; }

    public PuyoHopType CurrentHop { get; internal set; }

    public PuyoHopType HopType { get; internal set; }

    public HorizontalDirection Direction { get; internal set; }

    public HorizontalDirection? TurnBack { get; internal set; }

    public QuadraticSpeedCurvePlace InitialYSpeedCurvePlaceThreeQuarters { get; internal set; }

    public QuadraticSpeedCurvePlace InitialYSpeedCurvePlaceHalf { get; internal set; }

    /// <summary>
    /// Built on first use and then cached; both handlers capture this instance and write its
    /// YSpeedCurvePlace and Action.
    /// </summary>
    private IdentityTable<VerticalDirection, Action<QuadraticSpeedCurvePlace>> StepAirbornePlaceByHeading => field ??=
        new(
            new Dictionary<VerticalDirection, Action<QuadraticSpeedCurvePlace>>
            {
                [VerticalDirection.Down] = delta =>
                {
                    YSpeedCurvePlace += delta;

                    // Moving down, the place restarts from Start whenever
                    // Compatibility.PuyoFallRestart.StartsOver accepts its whole marks.
                    if (Compatibility.PuyoFallRestart.StartsOver(YSpeedCurvePlace.WholeMarks))
                        YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
                },
                [VerticalDirection.Up] = delta =>
                {
                    YSpeedCurvePlace -= delta;

                    // Moving up, the place shrinks by delta; once it drops below zero, Action
                    // switches to Falling and the place resets to Start.
                    if (!YSpeedCurvePlace.IsNegative)
                        return;

                    Action = PuyoAction.Falling;
                    YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
                },
            }
        );

    /// <summary>
    /// Dispatches to the handler stored for the given heading.
    /// </summary>
    internal void StepAirbornePlace(
        QuadraticSpeedCurvePlace delta,
        VerticalDirection heading
    ) => StepAirbornePlaceByHeading[heading](delta);
}

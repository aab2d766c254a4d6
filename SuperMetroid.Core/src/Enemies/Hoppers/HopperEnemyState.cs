/*
 * Holds one hopper's changing state: its action, heading, hop size, place on the quadratic speed
 * curve and the step that moves it, animation playback, readiness to hop and kind. Only code in
 * this assembly can change it.
 */
using System;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Hoppers;

public sealed partial class HopperEnemyState
{
    internal HopperEnemyState(HopperAction action)
    {
        Action = action;
    }

    public HopperAction Action { get; internal set; }

    private QuadraticSpeedCurvePlace quadraticSpeedCurvePlace;
    public QuadraticSpeedCurvePlace YSpeedCurvePlace
    {
        get => quadraticSpeedCurvePlace;
        // Rejects negative places and any whose whole marks reach MarkCount, so a stored place
        // always lies within the curve; a place of exactly MarkCount marks throws.
        internal set => quadraticSpeedCurvePlace = value.IsNegative || value.WholeMarks >= QuadraticSpeedCurveDefinitions.MarkCount
            ? throw new ArgumentOutOfRangeException(nameof(value), value, "A hop's place lies outside the quadratic speed curve.")
            : value;
    }

    public HorizontalDirection Heading { get; internal set; }
    internal HopperHopSize HopSize { get; set; }
    public int XVelocity => TowardDirection.Toward(HopperHopDefinitions.HorizontalSpeed, Heading);
    public QuadraticSpeedCurvePlace YSpeedCurvePlaceStep { get; internal set; }
    internal AnimationPlayback<HopperSegment> Playback { get; set; }
    public bool ReadyToHop { get; internal set; }
    public HopperKind Kind { get; internal set; }
}

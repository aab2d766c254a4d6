namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The baby metroid: it moves now — riding until released, dropping to
/// the arena floor, settling there.
/// </summary>
/// <remarks>
/// The action hooks are state graph nodes so a save taken while the
/// baby is falling resumes falling.
/// </remarks>
public sealed partial class CeresBaby : IStateGraphNode
{
    public CeresBabyAction Action { get; internal set; } = CeresBabyAction.CarriedInArms;

    /// <summary>ACEFF/AD97B: the segment the AD8F7 beat started.</summary>
    internal AnimationPlayback<CeresBabySegment> Playback { get; set; } =
        new(CeresBabyAnimations.StartingWith(CeresBabySegment.IdleSquish), AnimationPlace.StartOfAnimation);

    /// <summary>
    /// AD854/BC1E/BC1F: the beat position the enemy run advances every
    /// frame, settled or moving.
    /// </summary>
    internal EnemyAnimationClock Clock { get; } = new();

    internal CeresBaby(Position16<RoomPixels> position)
    {
        // The baby starts on a whole pixel with zero fractions, and the clock restarts so beat
        // counting begins at placement.
        Position = FixedPosition<RoomPixels>.FromWhole(position);
        Clock.Restart();
    }

    /// <summary>
    /// AF091: released — activate the drop.
    /// </summary>
    internal void Drop() => Action = CeresBabyAction.Dropping;

    /// <summary>
    /// The draw and collision point, old API's enemy_x_pos:
    /// eighths, relative to the room.
    /// </summary>
    public FixedPosition<RoomPixels> Position { get; internal set; }

    /// <summary>
    /// enemy_y_vel, eighth-pixel units — gravity accumulates here and
    /// moves the position once a frame.
    /// </summary>
    public SignedEightEight VerticalVelocity { get; internal set; }

    /// <summary>The pose the sprite last drew, if any.</summary>
    internal CeresBabyPose? ShownPose { get; set; }
}

/// <summary>One of the troop script's baby actions, per-enemy AF061.</summary>
/// <remarks>
/// The troop script switches the behavior after the placement setup.
/// </remarks>
public sealed partial class CeresBabyAction : IStateGraphNode
{
    readonly string _name;
    readonly Action<RoomEnemyPlace, CeresBaby> _move;

    /// <summary>
    /// The constructor is private, so the only instances are the static actions below and each
    /// action is compared by reference.
    /// </summary>
    CeresBabyAction(string name, Action<RoomEnemyPlace, CeresBaby> move)
    {
        _name = name;
        _move = move;
    }

    /// <summary>
    /// The enemy run's move routine for the current action — AF032 —
    /// given the PLM's place.
    /// </summary>
    internal void Move(RoomEnemyPlace place, CeresBaby baby) => _move(place, baby);

    public override string ToString() => _name;

    /// <summary>
    /// Held at the bracket and anchored above the shoulders until the
    /// release.
    /// </summary>
    public static CeresBabyAction CarriedInArms { get; } =
        new(nameof(CarriedInArms), MoveInArms);

    /// <summary>Carried short and anchored behind the feet.</summary>
    public static CeresBabyAction CarriedInFeet { get; } =
        new(nameof(CarriedInFeet), MoveInFeet);

    /// <summary>
    /// Clears the vertical fraction and velocity, then hands over to
    /// <see cref="Dropped"/> and runs its move at once.
    /// </summary>
    public static CeresBabyAction Dropping { get; } =
        new(nameof(Dropping), (place, baby) => RunDropping(place, baby));

    /// <summary>Falling each frame, the action holding open.</summary>
    /// <remarks>
    /// Reaching the floor pins the position there and settles into
    /// <see cref="Idle"/>.
    /// </remarks>
    public static CeresBabyAction Dropped { get; } =
        new(nameof(Dropped), (_, baby) => RunDropped(baby));

    /// <summary>Settled: the arms squish loop owns the graphics from here.</summary>
    public static CeresBabyAction Idle { get; } =
        new(nameof(Idle), (_, _) => { });

    static void RunDropping(RoomEnemyPlace place, CeresBaby baby)
    {
        // AF071, AF07F, AF091, AF097, AF0A1.
        baby.Position = baby.Position.WithFractionY(PixelFraction.None);
        // The fall always starts from rest, whatever velocity was left before.
        baby.VerticalVelocity = SignedEightEight.Zero;
        baby.Action = Dropped;
        // The falling move runs in the same frame, so release already applies one gravity step
        // instead of hanging still for a frame.
        Dropped.Move(place, baby);
    }

    static void RunDropped(CeresBaby baby)
    {
        // AF107, AF115, AF11F, AF12B..AF139.
        baby.VerticalVelocity += CeresRidleyArenaDefinitions.BabyFallGravity;
        // Velocity is added before the move, so the first frame already moves by one gravity step.
        baby.Position = baby.Position.WithY(
            baby.Position.Y.MovedBy(baby.VerticalVelocity));
        // Row 192 is the floor; until it is reached, the action stays Dropped and falls again next
        // frame.
        if (baby.Position.Y.Whole < 192)
            return;
        // Pinning to 192 undoes an overshoot: whole Y 190 moving 5 lands at 195 and is set back to
        // 192.
        baby.Position = baby.Position.WithWholeY(192);

        // AF147, AF160, AF165: settled, the run idles from here.
        baby.Action = Idle;
    }

    /// <summary>
    /// The position is re-anchored from the place on every call, so the baby follows the carrier
    /// and keeps no motion of its own.
    /// </summary>
    static void MoveInArms(RoomEnemyPlace place, CeresBaby baby)
    {
        // AF032, AF24E, AF255, AF3D1..AF3D6, AF41B.
        baby.Position = baby.Position.WithWhole(place.Position.Whole
            + CeresRidleyArenaDefinitions.BabyArmsAnchor);
    }

    static void MoveInFeet(RoomEnemyPlace place, CeresBaby baby)
    {
        // AF2AE, AF2B6, AF451.
        baby.Position = baby.Position.WithWhole(place.Position.Whole
            + CeresRidleyArenaDefinitions.BabyFeetAnchor);
    }
}

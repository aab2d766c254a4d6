/*
 * Runs Draygon's death as three phases, each called once per update. The body first drifts toward
 * a fixed burial point while trailing foam. On arrival, evirs spawn and a timed wait runs while
 * smoke rises and the evirs drift. The body then sinks a pixel per update until it is below the
 * room, where drops scatter, the remaining parts are deleted, the boss is marked defeated and
 * effect actors end. The phases share DraygonEnemyState: these methods set Step to choose the next
 * phase, BurialWait times the wait, and BurialEvirs holds the evirs that both later phases move.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The death of Draygon: the drift to the burial point, the evirs, and the sink below the room.
/// </summary>
internal sealed partial class DraygonDeath(
    EnemyRoomBinding room,
    RoomEffectActors effectActors,
    EnemyDeathsAndDrops deathsAndDrops,
    DraygonParts parts)
{
    /// <summary>
    /// The offset is the burial point (256, 480) minus the body position, quartered (up to integer
    /// division). A body at (0, 0) aims along (64, 120); a body at (256, 480) gives (0, 0).
    /// </summary>
    internal static TrigonometryAngle BurialDriftAngle(Position16<RoomPixels> body) =>
        EnemyMath.CalculateAimAngle(
            new Offset16<RoomPixels>(
                64 - body.X / 4,
                120 - body.Y / 4));

    internal void DriftDyingDraygonToBurialPoint(DraygonEnemyState state)
    {
        RoomEnemyPlace body = state.Body;
        if (DraygonCadenceDefinitions.DyingFoam.IsDue(body.FrameCounter))
        {
            effectActors.SpawnRoomEffectActor(
                body.Position.Whole + DraygonParts.TowardFacing(DraygonArenaDefinitions.MouthFacingRight, state.Facing),
                RoomEffectActorKind.DraygonFoam,
                SpriteGraphics.SharedStandard);
        }

        // Moves at speed 1 along a freshly computed angle each update, so the heading keeps
        // correcting toward the burial point.
        DraygonMovement.MoveDraygonAtAngle(body, BurialDriftAngle(body.Position.Whole), 1);

        // Counts as arrived when within 3 whole pixels on both axes: (253, 483) settles, while
        // (252, 480) does not.
        bool settled =
            Math.Abs(body.Position.X.Whole - 256) < 4
            && Math.Abs(body.Position.Y.Whole - 480) < 4;
        if (!settled)
        {
            return;
        }

        // Runs once, because the new Step below stops this method from being called again.
        SpawnDraygonDeathEvirs(state);
        state.Step = DraygonPhaseSteps.DyingWaitForEvirs();
        parts.RequestDraygonMusic(MusicRequest.SelectTrack(MusicTrack.Elevator));

        state.BurialWait.LastFor(DraygonArenaDefinitions.BurialWaitUpdates);

        state.BodyPart.StartAnimation(DraygonSegment.Rest);

        // Only the tail and arms go now. The body and eye stay until the sink ends.
        DeleteDraygonPart(state.Tail);
        DeleteDraygonPart(state.Arms);

        state.EyePart.StartAnimation(state.Facing == HorizontalDirection.Right
            ? DraygonSegment.EyeBeamRight
            : DraygonSegment.EyeBeamLeft);
        state.EyeTracking.TrackingFacing = null;
    }

    private static void DeleteDraygonPart(RoomEnemyPlace part) =>
        part.Presence = part.Presence.With(EnemyPresence.Deleted);

    internal void WaitForDraygonBurialEvirs(DraygonEnemyState state, int frameCounter)
    {
        this.SpawnDyingDraygonSmoke(frameCounter);

        // On the update the wait runs out, Step moves on and the evirs are not moved.
        if (state.BurialWait.StepRunsOut())
        {
            state.Step = DraygonPhaseSteps.DyingFinish();
            return;
        }

        DraygonDeath.MoveDraygonDeathEvirs(state);
    }

    internal void SinkDraygonBelowTheRoom(DraygonEnemyState state, int frameCounter, SamusState samus)
    {
        this.SpawnDyingDraygonSmoke(frameCounter);
        DraygonDeath.MoveDraygonDeathEvirs(state);

        RoomEnemyPlace body = state.Body;
        // Sinks one whole pixel per update, so from a settle height of 480 the body reaches 576
        // after 96 updates.
        body.Position = body.Position.WithWholeY(body.Position.Y.Whole + 1);
        if (body.Position.Y.Whole < 576)
        {
            return;
        }

        state.BodyPart.StartAnimation(DraygonSegment.Delete);

        // Drops scatter around a fixed arena origin, not around the body.
        deathsAndDrops.SpawnEnemyDropScatter(
            EnemyDefinitionId.DraygonBody,
            16,
            DraygonArenaDefinitions.DeathDropOrigin.X,
            EnemyDropScatterDefinitions.WideArenaHorizontalScatter,
            DraygonArenaDefinitions.DeathDropOrigin.Y,
            EnemyDropScatterDefinitions.ArenaBandVerticalScatter,
            samus);
        DeleteDraygonPart(body);
        DeleteDraygonPart(state.Eye);

        // Effect actors end after the defeat is recorded, removing the smoke and evirs too.
        room.Services.Bosses.SetDefeated(DefeatedBosses.AreaBoss);
        effectActors.EndAll();
    }

    private void SpawnDyingDraygonSmoke(int frameCounter)
    {
        if (!DraygonCadenceDefinitions.DyingSmoke.IsDue(frameCounter))
        {
            return;
        }

        // A single random draw supplies both the X and Y smoke offsets.
        int draw = room.Random.Generate();
        Position16<RoomPixels> position =
            DraygonArenaDefinitions.DeathSmokeOrigin
            + new Offset16<RoomPixels>(
                DraygonRandomDefinitions.DeathSmokeX.Of(draw),
                DraygonRandomDefinitions.DeathSmokeY.Of(draw));
        effectActors.SpawnRoomEffectActor(
            position,
            RoomEffectActorKind.BigDustCloud,
            SpriteGraphics.SharedStandard);
    }

    private void SpawnDraygonDeathEvirs(DraygonEnemyState state)
    {
        // Clears the foam and other effect actors before the evirs appear.
        effectActors.EndAll();

        foreach (DraygonBurialEvirDefinition evir in DraygonBurialEvirDefinitions.InSpawnOrder)
        {
            this.SpawnDraygonDeathEvir(state, evir);
        }
    }

    internal void SpawnDraygonDeathEvir(DraygonEnemyState state, DraygonBurialEvirDefinition definition)
    {
        Ensure.NotNull(state);
        // Start is added to the zero position, so it is an absolute room position.
        RoomEffectActor sprite = effectActors.SpawnRoomEffectActor(
            Position16<RoomPixels>.Zero + definition.Start,
            definition.Kind,
            SpriteGraphics.SharedIn(DraygonColours.Evirs));
        // Keeps the definition with the sprite so each move can read its heading.
        state.BurialEvirs.Add(new DraygonBurialEvir(sprite, definition));
    }

    /// <summary>
    /// The drift is one unit per update, opposite to the evir's heading.
    /// </summary>
    internal static FixedVector<RoomPixels> BurialDrift(DraygonBurialEvirDefinition evir) =>
        -EnemyMath.VelocityAlong(evir.Heading, 1);

    internal static void MoveDraygonDeathEvirs(DraygonEnemyState state)
    {
        foreach (DraygonBurialEvir evir in Ensure.NotNull(state).BurialEvirs)
        {
            evir.Sprite.Position = evir.Sprite.Position.Advance(DraygonDeath.BurialDrift(evir.Definition));
        }
    }
}

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Moves Samus's collision box through the room's blocks, one axis at a time. Solid enemies ahead
/// are probed first and shorten the move to their gap; then the blocks the box's leading edge
/// reaches are read across its span, and the first that is solid stops the move against its face.
/// Reading a block is also meeting it: spikes hurt, crumble and speed blocks break, bomb blocks
/// give way to a body attack, doors take note of Samus, and quicksand takes hold.
/// </summary>
internal static partial class SamusBlockCollision
{
    /// <summary>
    /// Moves Samus sideways by the move's displacement, checking for walls on the move's
    /// collision side (the displacement's own side when it names none). Standing on a floor slope
    /// scales the move by the slope's share, and the move ends with her feet and head aligned to
    /// any slope she stands in, unless the move opts out.
    /// </summary>
    internal static BlockMoveResult MoveHorizontal(
        SamusTerrain terrain,
        SamusKinematicsState kinematics,
        SamusState samus,
        SamusPoseId pose,
        HorizontalBlockMove move)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(kinematics);
        Ensure.NotNull(samus);
        Ensure.NotNull(move);

        SignedSixteenSixteen displacement = ScaledOnFloorSlope(terrain.Level, kinematics, move.Displacement);
        HorizontalDirection side = move.CollisionMovementDirection
            ?? (displacement.IsNegative ? HorizontalDirection.Left : HorizontalDirection.Right);
        SamusCollisionDirection direction = side == HorizontalDirection.Left
            ? SamusCollisionDirection.Left
            : SamusCollisionDirection.Right;

        SolidEnemyCollisionResult enemy = SamusSolidEnemyCollision.Probe(
            kinematics, kinematics.InteractiveEnemies, direction, displacement.Magnitude());
        kinematics.RecordSolidEnemyCollision(direction, enemy.Enemy);
        if (enemy.Collided)
        {
            displacement = SignedSixteenSixteen.FromWholePixels(enemy.Distance).Toward(side);
        }

        Contact contact = new(terrain, kinematics, samus, pose, Axis.Horizontal, displacement)
        {
            BreaksBombBlocks = move.CanBreakBombBlocks || SamusPoseMetadata.BreaksCollisionBombBlocks(samus),
            DoorBlocks = DoorBlockMeeting.Contacts,
            Observes = move.Observes,
        };
        BlockMoveResult moved = MoveAlongX(contact, side);
        if (move.AlignToSlopeAfterMovement)
        {
            AlignToSlope(terrain.Level, kinematics);
        }

        return moved with { Collided = moved.Collided || enemy.Collided, EnemyCollision = enemy };
    }

    /// <summary>
    /// Moves Samus up or down by the move's displacement, reading the columns her box spans in the
    /// move's scan order. Solid enemies are probed first unless the move leaves them out.
    /// </summary>
    internal static BlockMoveResult MoveVertical(
        SamusTerrain terrain,
        SamusKinematicsState kinematics,
        SamusState samus,
        SamusPoseId pose,
        VerticalBlockMove move)
    {
        Ensure.NotNull(terrain);
        Ensure.NotNull(kinematics);
        Ensure.NotNull(samus);
        Ensure.NotNull(move);

        SignedSixteenSixteen displacement = move.Displacement;
        SolidEnemyCollisionResult? enemy = null;
        if (move.IncludeSolidEnemies)
        {
            SamusCollisionDirection direction = displacement.IsNegative
                ? SamusCollisionDirection.Up
                : SamusCollisionDirection.Down;
            enemy = SamusSolidEnemyCollision.Probe(
                kinematics, kinematics.InteractiveEnemies, direction, displacement.Magnitude());
            kinematics.RecordSolidEnemyCollision(direction, enemy.Enemy);
            if (enemy.Collided)
            {
                displacement = SignedSixteenSixteen.FromWholePixels(enemy.Distance)
                    .Toward(displacement.IsNegative ? VerticalDirection.Up : VerticalDirection.Down);
            }
        }

        Contact contact = new(terrain, kinematics, samus, pose, Axis.Vertical, displacement)
        {
            BreaksBombBlocks = move.CanBreakBombBlocks || SamusPoseMetadata.BreaksCollisionBombBlocks(samus),
            DoorBlocks = move.DoorBlocks,
            Observes = move.Observes,
        };
        BlockMoveResult moved = MoveAlongY(contact, move.ScanLeftToRight);
        return moved with { Collided = moved.Collided || enemy?.Collided == true, EnemyCollision = enemy };
    }

    /// <summary>
    /// Tries a vertical move of a collision probe with the Y radius of <paramref name="targetPose"/>,
    /// as a pose change that grows Samus would need it. The probe only observes the blocks it
    /// reads: nothing breaks, hurts or opens, and solid enemies are probed apart from it.
    /// </summary>
    internal static BlockMoveResult ProbeChangedPoseVertical(
        SamusTerrain terrain,
        SamusKinematicsState probe,
        SamusState samus,
        SamusPoseId targetPose,
        SignedSixteenSixteen displacement,
        bool scanLeftToRight)
    {
        Ensure.NotNull(probe);
        probe.Radius = probe.Radius.WithY(SamusPoseMetadata.ReadPoseYRadius(targetPose));
        return MoveVertical(terrain, probe, samus, targetPose, new VerticalBlockMove
        {
            Displacement = displacement,
            ScanLeftToRight = scanLeftToRight,
            IncludeSolidEnemies = false,
            Observes = true,
        });
    }

    private static BlockMoveResult MoveAlongX(Contact contact, HorizontalDirection side)
    {
        SamusKinematicsState body = contact.Body;
        RoomLevelData level = contact.Terrain.Level;
        FixedCoordinate start = body.Position.X;
        FixedCoordinate target = start.MovedBy(contact.Displacement);
        int targetEdge = TerrainScanEdges.Edge(side == HorizontalDirection.Left
            ? target.Whole - body.Radius.X
            : target.Whole + body.Radius.X - 1);
        int top = TerrainScanEdges.Edge(body.Position.Y.Whole - body.Radius.Y);
        int lastBlock = RoomGridConversions.WholeBlocksIn(TerrainScanEdges.Edge(
            TerrainScanEdges.Edge(body.Position.Y.Whole + body.Radius.Y - 1) - RoomGridConversions.BlockStart(top)));
        Position16<RoomBlocks> first = Position16<RoomPixels>.Of(targetEdge, top).ToRoomBlock();

        bool blocked = false;
        for (int i = 0; i <= lastBlock && !blocked; i++)
        {
            blocked = contact.IsSolid(
                BlockScanCycle.BlockDownRows(first, level.Size.X, i), SpanOf(i, lastBlock), targetEdge);
        }

        if (!blocked)
        {
            body.Position = body.Position.WithX(target);
            return new BlockMoveResult(body.Position.X - start, false);
        }

        if (side == HorizontalDirection.Left)
        {
            // Against the blocking block's right face; a stop never moves her back.
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockEnd(targetEdge) + body.Radius.X + 1);
            if (limit <= body.Position.X.Whole)
            {
                body.Position = body.Position.WithWholeX(limit);
            }

            body.Position = body.Position.WithFractionX(PixelFraction.None);
        }
        else
        {
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockStart(targetEdge) - body.Radius.X);
            if (limit >= body.Position.X.Whole)
            {
                body.Position = body.Position.WithWholeX(limit);
            }

            body.Position = body.Position.WithFractionX(PixelFraction.Last);
        }

        return new BlockMoveResult(body.Position.X - start, true);
    }

    private static BlockMoveResult MoveAlongY(Contact contact, bool scanLeftToRight)
    {
        SamusKinematicsState body = contact.Body;
        RoomLevelData level = contact.Terrain.Level;
        FixedCoordinate start = body.Position.Y;
        bool movingUp = contact.Displacement.IsNegative;
        int targetCentre = start.MovedBy(contact.Displacement).Whole;
        int targetEdge = TerrainScanEdges.Edge(movingUp
            ? targetCentre - body.Radius.Y
            : targetCentre + body.Radius.Y - 1);
        int left = TerrainScanEdges.Edge(body.Position.X.Whole - body.Radius.X);
        int lastBlock = RoomGridConversions.WholeBlocksIn(TerrainScanEdges.Edge(
            TerrainScanEdges.Edge(body.Position.X.Whole + body.Radius.X - 1) - RoomGridConversions.BlockStart(left)));
        Position16<RoomBlocks> first = Position16<RoomPixels>.Of(left, targetEdge).ToRoomBlock();

        contact.TargetCentre = targetCentre;
        bool blocked = false;
        for (int step = 0; step <= lastBlock && !blocked; step++)
        {
            int i = scanLeftToRight ? step : lastBlock - step;
            blocked = contact.IsSolid(
                BlockScanCycle.BlockAlongRows(first, level.Size.X, i), SpanOf(i, lastBlock), targetEdge);
        }

        if (!blocked)
        {
            // A quicksand surface holds her but lets her sink by the (possibly capped) probe.
            body.Position = body.Position.WithY(start.MovedBy(contact.Displacement));
            return new BlockMoveResult(body.Position.Y - start, contact.LandsOnSurface);
        }

        if (movingUp)
        {
            // Below the blocking block; a slope may already have set her lower, and keeps her there.
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockEnd(targetEdge) + body.Radius.Y + 1);
            if (limit <= body.Position.Y.Whole)
            {
                body.Position = body.Position.WithWholeY(limit);
            }

            body.Position = body.Position.WithFractionY(PixelFraction.None);
        }
        else
        {
            int limit = TerrainScanEdges.Edge(RoomGridConversions.BlockStart(targetEdge) - body.Radius.Y);
            if (limit >= body.Position.Y.Whole)
            {
                body.Position = body.Position.WithWholeY(limit);
            }

            body.Position = body.Position.WithFractionY(PixelFraction.Last);
        }

        return new BlockMoveResult(body.Position.Y - start, true);
    }

    /// <summary>
    /// A grounded move over a floor slope covers the slope's share of the displacement; ceiling
    /// slopes and a body with vertical speed keep it whole.
    /// </summary>
    private static SignedSixteenSixteen ScaledOnFloorSlope(
        RoomLevelData level, SamusKinematicsState body, SignedSixteenSixteen displacement)
    {
        Position16<RoomBlocks> feet = body.BottomPixel.ToRoomBlock();
        if (!level.Size.Contains(feet)
            || level.GetCollisionBlock(feet) is not { CollisionType: RoomCollisionType.Slope } slope
            || !slope.Behavior.Slope.IsNonSquare)
        {
            return displacement;
        }

        return SamusSlopePhysics.ScaleGroundedHorizontalDisplacement(
            slope.Behavior, displacement, body.VerticalVelocity.Speed);
    }

    private static void AlignToSlope(RoomLevelData level, SamusKinematicsState body)
    {
        SlopeAlignmentResult aligned = SamusSlopePhysics.AlignYPosition(
            level, body.Position.Whole, body.Radius.Y, horizontalSlopeCollisionEnabled: true);
        if (!aligned.Adjusted)
        {
            body.LeaveSlope();
            return;
        }

        body.Position = body.Position.WithWholeY(aligned.Position.Y);
        body.RestOnSlope();
    }

    private static SpanPlace SpanOf(int index, int lastIndex) =>
        index == lastIndex ? SpanPlace.Last
        : index == 0 ? SpanPlace.First
        : SpanPlace.Inner;

    /// <summary>Where in the span of read blocks a block lies: first, inner, or last.</summary>
    private enum SpanPlace
    {
        First,
        Inner,
        Last,
    }

    /// <summary>
    /// One move's meeting with the blocks it reads: the body moved, what it may break and how it
    /// meets doors, and what a quicksand surface made of the displacement.
    /// </summary>
    private sealed class Contact(
        SamusTerrain terrain,
        SamusKinematicsState body,
        SamusState samus,
        SamusPoseId pose,
        Axis axis,
        SignedSixteenSixteen displacement)
    {
        internal SamusTerrain Terrain { get; } = terrain;
        internal SamusKinematicsState Body { get; } = body;
        internal SignedSixteenSixteen Displacement => displacement;
        internal required bool BreaksBombBlocks { get; init; }
        internal required DoorBlockMeeting DoorBlocks { get; init; }
        internal required bool Observes { get; init; }

        /// <summary>The vertical move's target centre, which a non-square slope measures against.</summary>
        internal int TargetCentre { get; set; }

        /// <summary>Whether a quicksand surface took hold of the body.</summary>
        internal bool LandsOnSurface { get; private set; }

        /// <summary>Whether the block at <paramref name="at"/> stops the move, meeting it on the way.</summary>
        internal bool IsSolid(Position16<RoomBlocks> at, SpanPlace place, int targetEdge)
        {
            // A block continuing into nothing to stand on is passed like air.
            if (Terrain.MeetAtOrEdgeSolid(at) is not { } met)
            {
                return false;
            }

            RoomCollisionBlock block = met.Block;
            return block.CollisionType switch
            {
                RoomCollisionType.Air or RoomCollisionType.UnrevealedAir
                    or RoomCollisionType.ShootableAir or RoomCollisionType.BombableAir => false,
                RoomCollisionType.Slope => SlopeIsSolid(block, place, targetEdge),
                RoomCollisionType.SpikeAir => MeetSpikes(block, solid: false),
                RoomCollisionType.SpikeBlock => MeetSpikes(block, solid: true),
                RoomCollisionType.SpecialAir => SpecialAirIsSolid(met),
                RoomCollisionType.SpecialBlock => SpecialBlockIsSolid(met),
                RoomCollisionType.DoorBlock => DoorIsSolid(met),
                RoomCollisionType.BombableBlock => BombBlockIsSolid(met),
                RoomCollisionType.SolidBlock or RoomCollisionType.ShootableBlock
                    or RoomCollisionType.GrappleBlock => true,
                _ => throw new InvalidOperationException(
                    $"Block {block.At} of type {block.CollisionType} reached Samus's collision in place of the block it stands for."),
            };
        }

        private bool SlopeIsSolid(RoomCollisionBlock block, SpanPlace place, int targetEdge)
        {
            RoomBlockBehavior behavior = block.Behavior;
            if (behavior.Slope.Shape.SquareQuarters is { } shape)
            {
                if (axis == Axis.Horizontal)
                {
                    SquareSlopeQuadrant topRow = SquareSlopeQuadrant.Showing(
                        behavior, SquareSlopeQuadrant.ColumnFor(targetEdge), SquareSlopeRowHalf.Top);
                    return SquareSlopeIsSolid(shape, place, topRow, topRow.OtherRow, Body.Position.Y.Whole, Body.Radius.Y);
                }

                SquareSlopeQuadrant leftColumn = SquareSlopeQuadrant.Showing(
                    behavior, SquareSlopeColumnHalf.Left, SquareSlopeQuadrant.RowFor(targetEdge));
                return SquareSlopeIsSolid(shape, place, leftColumn, leftColumn.OtherColumn, Body.Position.X.Whole, Body.Radius.X);
            }

            return axis == Axis.Horizontal
                ? NonSquareSlopeStopsSideways(block)
                : NonSquareSlopeStopsVertically(block);
        }

        /// <summary>
        /// A square slope stops the box where a quadrant the box covers is solid: both halves of an
        /// inner block, and only the covered half of the first and last ones.
        /// </summary>
        private static bool SquareSlopeIsSolid(
            SquareSlopeShape shape, SpanPlace place,
            SquareSlopeQuadrant nearHalf, SquareSlopeQuadrant farHalf, int centre, int radius)
        {
            if (place == SpanPlace.Last && !RoomGridConversions.InSecondHalfOfBlock(TerrainScanEdges.Edge(centre + radius - 1)))
            {
                return SquareSlopes.IsSolid(shape, nearHalf);
            }

            if (place == SpanPlace.First && RoomGridConversions.InSecondHalfOfBlock(TerrainScanEdges.Edge(centre - radius)))
            {
                return SquareSlopes.IsSolid(shape, farHalf);
            }

            return SquareSlopes.IsSolid(shape, nearHalf) || SquareSlopes.IsSolid(shape, farHalf);
        }

        /// <summary>
        /// Sideways, a floor slope in the row of Samus's feet and a ceiling slope in the row of her
        /// head let her in, for the slope alignment to lift or lower her; any other non-square slope
        /// is a wall.
        /// </summary>
        private bool NonSquareSlopeStopsSideways(RoomCollisionBlock block)
        {
            int edgeRow = RoomGridConversions.PixelToBlock(TerrainScanEdges.Edge(block.Behavior.Slope.FlipsVertically
                ? Body.Position.Y.Whole - Body.Radius.Y
                : Body.Position.Y.Whole + Body.Radius.Y - 1));
            return block.At.Y != edgeRow;
        }

        /// <summary>
        /// Vertically only the column under Samus's centre meets a non-square slope: feet moving
        /// down onto a floor slope, or a head moving up into a ceiling slope, are set on its surface.
        /// </summary>
        private bool NonSquareSlopeStopsVertically(RoomCollisionBlock block)
        {
            RoomBlockBehavior behavior = block.Behavior;
            int centreX = Body.Position.X.Whole;
            if (block.At.X != RoomGridConversions.PixelToBlock(centreX))
            {
                return false;
            }

            int height = SamusSlopePhysics.ReadAlignmentHeight(behavior, centreX);
            if (Displacement.IsNegative)
            {
                if (!behavior.Slope.FlipsVertically)
                {
                    return false;
                }

                int head = RoomGridConversions.OffsetFromBlockEnd(TerrainScanEdges.Edge(TargetCentre - Body.Radius.Y));
                int errorUp = height - head - 1;
                if (errorUp > 0)
                {
                    return false;
                }

                Body.Position = Body.Position.WithY(FixedCoordinate.FromWhole(TerrainScanEdges.Edge(TargetCentre - errorUp)));
                return true;
            }

            if (behavior.Slope.FlipsVertically)
            {
                return false;
            }

            int feet = RoomGridConversions.OffsetWithinBlock(TerrainScanEdges.Edge(TargetCentre + Body.Radius.Y - 1));
            int errorDown = height - feet - 1;
            if (errorDown > 0)
            {
                return false;
            }

            Body.Position = Body.Position.WithY(
                FixedCoordinate.FromWhole(TerrainScanEdges.Edge(TargetCentre + errorDown)).WithFraction(PixelFraction.Last));
            return true;
        }

        /// <summary>
        /// Damaging spikes hurt Samus through her suit and throw her away from the block, unless
        /// she is still invincible from an earlier hit. Heavy spikes hurt only in rooms that let them.
        /// </summary>
        private bool MeetSpikes(RoomCollisionBlock block, bool solid)
        {
            if (Observes || block.Behavior.Spike is not { } reaction || !samus.InvincibilityTimer.IsZero)
            {
                return solid;
            }

            int? damage = solid
                ? SpikeHazardDefinitions.DamagingSpikeBlocks.TryGetValue(reaction, out SpikeBlockBehavior spikes)
                    ? spikes == SpikeBlockBehavior.Light
                        ? SpikeHazardDefinitions.LightSpikeDamage
                        : Terrain.Level.HeavySpikesDamage ? SpikeHazardDefinitions.HeavySpikeDamage : null
                    : null
                : reaction == SpikeReaction.DamagingSpikeAir ? SpikeHazardDefinitions.LightSpikeDamage : null;
            if (damage is { } hurt)
            {
                SamusSuitDamage.Hurt(samus, hurt);
                int blockCentre = RoomGridConversions.BlockCentre(block.At.ToRoomPixels().X);
                samus.RequestKnockback(
                    SpikeHazardDefinitions.InvincibilityFrames,
                    SpikeHazardDefinitions.KnockbackFrames,
                    Body.Position.X.Whole < blockCentre
                        ? KnockbackHorizontalDirection.TowardLowerX
                        : KnockbackHorizontalDirection.TowardHigherX);
            }

            return solid;
        }

        private bool SpecialAirIsSolid(MetBlock met)
        {
            if (met.Reacting is not { } reacting || met.Block.Behavior.SpecialAir is not { } reaction)
            {
                return false;
            }

            SignedSixteenSixteen probe = displacement;
            SpecialAirCollisionOutcome outcome = SamusInsideBlockReactions.ReactCollision(
                new SamusCollisionContact(Body, samus.HorizontalSpeed.BodyAttack),
                reacting.Room,
                new SpecialAirContact(met.Block, reaction),
                axis,
                ref probe,
                Observes);
            displacement = probe;
            if (outcome == SpecialAirCollisionOutcome.LandsOnSurface)
            {
                LandsOnSurface = true;
            }

            return outcome == SpecialAirCollisionOutcome.Blocks;
        }

        /// <summary>
        /// Crumble blocks start crumbling under her touch and stay solid meanwhile; speed blocks give
        /// way to a boosting or sparking Samus; every other special block is solid.
        /// </summary>
        private bool SpecialBlockIsSolid(MetBlock met)
        {
            RoomCollisionBlock block = met.Block;
            if (Observes || met.Reacting is not { } reacting)
            {
                return true;
            }

            BlockReactionObjects reactions = reacting.Room.RoomObjects.BlockReactions;
            if (block.Behavior.TryGetContactCrumble(out ContactCrumbleBlock crumble))
            {
                reactions.TrySpawnSamusContactCrumbleBlock(Terrain.Level, block.At, crumble);
                return true;
            }

            if (SpeedBoosterBlocks.TryResolve(block.Behavior, out _))
            {
                return !reactions.TrySpawnSamusSpeedBoosterBlock(Terrain.Level, block.At, block.Behavior, samus.RoomView);
            }

            return true;
        }

        /// <summary>
        /// A door block tells the room's door contacts that Samus met it, entering the door or
        /// standing at or brushing an elevator, and blocks her as the contact says. An elevator
        /// carrying her past the door block lets her through without a contact.
        /// </summary>
        private bool DoorIsSolid(MetBlock met)
        {
            if (DoorBlocks == DoorBlockMeeting.CarriedPastByElevator)
            {
                return false;
            }

            if (Observes || met.Reacting is not { } reacting || met.Block.Position is null)
            {
                return true;
            }

            DoorContact contact = DoorContact.Of(Terrain.Level.DoorExitAt(met.Block), pose.ForRoomCollision());
            reacting.Room.RoomObjects.DoorContacts.Meet(contact);
            return contact.Blocks;
        }

        /// <summary>A bomb block breaks open before a body that breaks bomb blocks, and blocks any other.</summary>
        private bool BombBlockIsSolid(MetBlock met)
        {
            RoomCollisionBlock block = met.Block;
            if (Observes || !BreaksBombBlocks || met.Reacting is not { } reacting
                || block.Behavior.Bombable is not { } reaction
                || !BlockReactionChanges.TryCollisionBomb(reaction, out BlockReactionChange? change))
            {
                return true;
            }

            return !reacting.Room.RoomObjects.BlockReactions.TrySpawnCollisionBombBlock(Terrain.Level, block.At, change);
        }
    }
}

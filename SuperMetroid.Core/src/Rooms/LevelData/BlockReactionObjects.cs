using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

// The block-reaction subsystem (gameplan item 242): detached live-room objects
// for the block behaviours and shot/special/bomb responses, and reaction-block
// resolution routed through the room's reaction-block parent. Delegated to by
// RoomLevelData.
internal sealed partial class BlockReactionObjects(
    ICrittersEscapeReaction escapeAnimals,
    RoomObjectPlaceList places,
    IRoomObjectDrawing drawing) : IStateGraphNode
{
    private readonly ICrittersEscapeReaction _escapeAnimals = escapeAnimals;
    private readonly RoomObjectPlaceList _places = places;
    private readonly IRoomObjectDrawing _drawing = Ensure.NotNull(drawing, nameof(drawing));
    /// <summary>
    /// Holds at most one entry per block position. Blocks never recorded read as not broken open.
    /// </summary>
    private readonly HashSet<Position16<RoomBlocks>> _brokenOpenBlocks = new();

    // A breakable grapple block: the spawned object owns the break, growing
    // back or staying broken as the grapple reaction defines. Returns whether
    // an object was spawned.
    public bool TrySpawnBreakableGrappleBlock(
        RoomLevelData level, Position16<RoomBlocks> position, RoomBlockBehavior behavior)
    {
        Ensure.NotNull(level, nameof(level));
        // The growsBackOpen flag picks the object: a respawning grapple block when true, or a
        // permanent break change when false.
        if (behavior.Grapple is not { } anchor || !GrappleReactionDefinitions.BreakableAnchorsGrowBack.TryGetValue(
                anchor, out bool growsBackOpen))
        {
            throw new ArgumentOutOfRangeException(
                nameof(behavior), "The behaviour is not a breakable grapple block.");
        }

        // A room whose object places are exhausted leaves the block intact,
        // like the other reaction spawns.
        if (_places.Spawn() is not { } place)
        {
            return false;
        }

        // Captured before SetBehavior, while the block still has its grapple behaviour.
        RoomCollisionBlock block = level.GetCollisionBlock(position);
        place.Block = position;
        place.Become(growsBackOpen
            ? new RespawningGrappleBlockObject(block.Terrain)
            : new BlockReactionObject(BlockReactionChangeDefinitions.PermanentBreakableGrappleBlock, block.Terrain));

        // The live object now owns the break: the block becomes a plain block
        // for the grapple.
        level.SetBehavior(position, RoomBlockBehavior.None);
        return true;
    }

    // A bomb block spawned by a collision reaction. Returns whether an object
    // was spawned; a room whose object places are exhausted leaves the block
    // intact, matching the other reaction-block spawns.
    internal bool TrySpawnCollisionBombBlock(
        RoomLevelData level, Position16<RoomBlocks> position, BlockReactionChange change)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(change, nameof(change));
        if (_places.Spawn() is not { } place)
        {
            return false;
        }

        // Read before the SetTerrain below, so the object keeps the block's original collision
        // type, not the air written to the room.
        RoomCollisionBlock block = level.GetCollisionBlock(position);
        place.Block = position;

        // The object keeps the block's collision with the bomb-block appearance.
        RoomBlockAppearance appearance = _drawing.SetupBlock(RoomObjectSetupBlock.BombBlockParent);
        place.Become(new BlockReactionObject(
            change, new RoomTerrainBlock(appearance, block.CollisionType)));

        // The room shows the appearance without collision while the object lives.
        level.SetTerrain(position, new RoomTerrainBlock(appearance, RoomCollisionType.Air));
        return true;
    }

    // A crumble block Samus touched: the object plays the crumble while the
    // block stays solid. Returns whether an object was spawned.
    public bool TrySpawnSamusContactCrumbleBlock(
        RoomLevelData level, Position16<RoomBlocks> position, ContactCrumbleBlock crumble)
    {
        Ensure.NotNull(level, nameof(level));

        // The delayed-break cycle: break animation after the crumble timer
        // expires, then level change.
        BlockReactionChange change = BlockReactionChanges.ContactCrumble(crumble);

        if (_places.Spawn() is not { } place)
        {
            return false;
        }

        // Read before the room terrain is overwritten below, so the object starts from the block's
        // original terrain.
        RoomCollisionBlock block = level.GetCollisionBlock(position);
        place.Block = position;
        RoomTerrainBlock terrain = block.Terrain.WithAppearance(
            _drawing.SetupBlock(RoomObjectSetupBlock.CrumbleBlockParent));
        place.Become(new BlockReactionObject(change, terrain));
        // The room gets the crumble appearance but stays solid, so Samus can still stand on the
        // block while it crumbles.
        level.SetTerrain(position, terrain.WithCollision(RoomCollisionType.SolidBlock));
        return true;
    }

    // The speed-booster break-block spawn: the block breaks while Samus is
    // speed boosting or shinesparking.
    public bool TrySpawnSamusSpeedBoosterBlock(
        RoomLevelData level, Position16<RoomBlocks> position, RoomBlockBehavior behavior, IRoomSamus samus)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(samus, nameof(samus));

        // Only a speed-booster behaviour resolves to a change.
        if (!SpeedBoosterBlocks.TryResolve(behavior, out BlockReactionChange? change))
        {
            return false;
        }

        bool boosting = samus.IsActivelySpeedBoosting;
        bool shinesparking = samus.IsShinesparking;

        if (!boosting && !shinesparking)
        {
            // Neither boosting nor shinesparking: no place is spawned and no terrain is written.
            return _places.IsFull;
        }

        // The places are exhausted: the block stays intact with no object.
        if (_places.Spawn() is not { } place)
        {
            return true;
        }

        RoomCollisionBlock block = level.GetCollisionBlock(position);
        place.Block = position;
        RoomTerrainBlock terrain = block.Terrain.WithAppearance(
            _drawing.SetupBlock(RoomObjectSetupBlock.SpeedBoosterBlockParent));
        place.Become(new BlockReactionObject(change, terrain));
        // The room turns to air so Samus passes through. The object keeps the original collision
        // to restore.
        level.SetTerrain(position, terrain.WithCollision(RoomCollisionType.Air));
        return true;
    }

    // A bomb-blast spawn: normal-bomb and power-bomb blast reactions resolve
    // through the bomb-block break table of their projectile family.
    public void SpawnBombReactionBlock(
        RoomLevelData level,
        Position16<RoomBlocks> position,
        BombableReaction bombable,
        SamusProjectileType projectileType)
    {
        Ensure.NotNull(level, nameof(level));
        // Invalid arguments are rejected before Spawn, so a bad call never leaves a place spawned
        // and unused.
        if (bombable is BombableReaction.Inert)
        {
            throw new ArgumentOutOfRangeException(
                nameof(bombable), "Bomb-reaction behaviour must be one of the bomb-block breaks or the empty reaction.");
        }

        // The family selects which break table applies. An unlisted family throws before any place
        // is spawned.
        if (!WeaponBlockReactionDefinitions.BombedBlockBreaks.TryGetValue(
                projectileType.Family, out IReadOnlyDictionary<BombableReaction, BlockReactionChange>? changes))
        {
            throw new ArgumentOutOfRangeException(
                nameof(projectileType), "Bomb-reaction setup accepts only normal-bomb or power-bomb projectile families.");
        }

        if (_places.Spawn() is not { } place)
        {
            return;
        }

        RoomCollisionBlock block = level.GetCollisionBlock(position);
        place.Block = position;
        // Handled before the family table lookup, so the empty reaction need not be listed in any
        // family's changes.
        if (bombable is BombableReaction.Nothing)
        {
            // The empty reaction spawns a lasting object and writes no terrain.
            place.Become(new LastingBlockReactionObject(LastingBlockReactionChange.MadeAtSpawn));
            return;
        }

        RoomTerrainBlock terrain = block.Terrain.WithAppearance(
            _drawing.SetupBlock(RoomObjectSetupBlock.BombBlockParent));
        // The change comes from the chosen family's table, keyed by the bomb reaction.
        place.Become(new BlockReactionObject(Ensure.Listed(changes, bombable, nameof(bombable)), terrain));

        // The room shows the object's terrain, deactivated.
        level.SetTerrain(position, terrain.Deactivated());
    }

    // The shot-block spawns by reaction, called by TrySpawnProjectileShotBlock
    // once a place has been spawned for the block.
    private IdentityTable<
        ShotBlockReaction,
        Func<RoomLevelData, Position16<RoomBlocks>, ShootableReaction, ShotBlockReaction,
            SamusProjectileFamily, RoomObjectPlace, RoomCollisionBlock, bool>>
        TrySpawnProjectileShotBlockForShotBlockReaction =>
        field ??= new(new Dictionary<
            ShotBlockReaction,
            Func<RoomLevelData, Position16<RoomBlocks>, ShootableReaction, ShotBlockReaction,
                SamusProjectileFamily, RoomObjectPlace, RoomCollisionBlock, bool>>
        {
            // The collision probe: no terrain write.
            [ShotBlockReaction.CollisionProbe] = (_, _, _, _, _, place, _) =>
            {
                // Spawns an object that draws nothing and lasts.
                place.Become(new LastingBlockReactionObject(LastingBlockReactionChange.MadeAtSpawn));
                return true;
            },

            // The respawning break, restored as the shot-block parent.
            [ShotBlockReaction.RespawningBreak] = (level, position, shootable, _, _, place, block) =>
            {
                RestoreAsParent(
                    level, place, block, RoomObjectSetupBlock.ShotBlockParent,
                    BlockReactionChanges.RespawningShot(shootable));
                return true;
            },

            // The permanent break: a lasting object and only the deactivation
            // swap of the collision.
            [ShotBlockReaction.PermanentBreak] = (level, position, shootable, _, _, place, block) =>
            {
                place.Become(new LastingBlockReactionObject(BlockReactionChanges.PermanentShot(shootable)));
                // Only the collision changes; the block's appearance stays as it was.
                level.SetCollision(position, block.Terrain.Deactivated().Collision);
                return true;
            },

            // The power-bomb-only and super-missile-only breaks resolve through
            // their weapon tables.
            [ShotBlockReaction.RespawningPowerBombBreak] = (level, _, _, reaction, family, place, block) =>
                TrySpawnWeaponShotBlock(level, reaction, family, place, block),
            [ShotBlockReaction.PermanentPowerBombBreak] = (level, _, _, reaction, family, place, block) =>
                TrySpawnWeaponShotBlock(level, reaction, family, place, block),
            [ShotBlockReaction.RespawningSuperMissileBreak] = (level, _, _, reaction, family, place, block) =>
                TrySpawnWeaponShotBlock(level, reaction, family, place, block),
            [ShotBlockReaction.PermanentSuperMissileBreak] = (level, _, _, reaction, family, place, block) =>
                TrySpawnWeaponShotBlock(level, reaction, family, place, block),

            // No reaction: a lasting object, no terrain write.
            [ShotBlockReaction.Nothing] = (_, _, _, _, _, place, _) =>
            {
                place.Become(new LastingBlockReactionObject(LastingBlockReactionChange.MadeAtSpawn));
                return true;
            },
        });

    // The weapon-only shot blocks: a weapon that shows the reveal spawns the
    // lasting reveal object; any other listed weapon breaks the block,
    // restored as the behaviour's parent.
    private bool TrySpawnWeaponShotBlock(
        RoomLevelData level,
        ShotBlockReaction reaction,
        SamusProjectileFamily projectileFamily,
        RoomObjectPlace place,
        RoomCollisionBlock block)
    {
        // The caller has already checked that the family is in behaviour.Weapons, so this lookup
        // and the one below resolve for any strike that got this far.
        WeaponShotBlock behaviour = Ensure.Listed(
            WeaponBlockReactionDefinitions.WeaponShotBlocks, reaction, nameof(reaction));
        if (Ensure.Listed(
                behaviour.Weapons, projectileFamily, nameof(projectileFamily))
            is ShotBlockWeaponEffect.ShowsReveal)
        {
            place.Become(new LastingBlockReactionObject(behaviour.Reveal));
            return true;
        }

        RestoreAsParent(level, place, block, behaviour.Parent, behaviour.Break);
        return true;
    }

    // A projectile strike on a shot block: checks the reaction's solidity
    // condition and weapon table, then spawns the reaction's object. Returns
    // whether an object was spawned; a room whose object places are exhausted
    // leaves the block intact.
    public bool TrySpawnProjectileShotBlock(
        RoomLevelData level, Position16<RoomBlocks> position, ShotBlock shot, BlockStrike strike, bool solidBlock)
    {
        Ensure.NotNull(level, nameof(level));
        ShotBlockReaction reaction = Ensure.NotNull(shot, nameof(shot)).Response;

        // Some reactions set off only in solid blocks.
        if (shot.Reaction.SetsOffOnlyInSolidBlocks && !solidBlock)
        {
            return false;
        }

        // A weapon the reaction's weapon table does not list neither spawns an
        // object nor breaks the block.
        SamusProjectileFamily family = strike.Family;
        // Reactions without a weapon table entry skip this filter. It runs before Spawn so that an
        // unlisted weapon uses up no place.
        if (WeaponBlockReactionDefinitions.WeaponShotBlocks.TryGetValue(reaction, out WeaponShotBlock? behaviour)
            && !behaviour.Weapons.ContainsKey(family))
        {
            return false;
        }

        if (_places.Spawn() is not { } place)
        {
            return false;
        }

        RoomCollisionBlock block = level.GetCollisionBlock(position);
        // Set before the table call: RestoreAsParent writes the room terrain at place.Block, not
        // at the position argument.
        place.Block = position;
        // Index with the reaction read from the shot. Every ShotBlockReaction the table lists has
        // an entry, and the table is built on first use and then kept for the lifetime of this
        // object.
        return TrySpawnProjectileShotBlockForShotBlockReaction[reaction](
            level, position, shot.Reaction, reaction, family, place, block);
    }

    // An animal-reaction strike, answered by the escape reaction.
    public bool TrySpawnAnimalEscape(RoomLevelData level, Position16<RoomBlocks> position, BlockStrike strike)
    {
        return _escapeAnimals.TrySpawnCrittersEscapeReaction(level, position, strike);
    }

    // A bomb blast on a special block: a family that sets off special blocks
    // spawns the special reaction's lasting object; the block stays intact
    // when the place list is exhausted.
    public void SpawnBombedSpecialBlock(
        RoomLevelData level, Position16<RoomBlocks> position, SpecialBlockReaction special, SamusProjectileType projectileType)
    {
        Ensure.NotNull(level, nameof(level));
        // Families missing from the table throw; a listed family with false returns quietly below.
        if (!WeaponBlockReactionDefinitions.SetsOffSpecialBlocks.TryGetValue(
                projectileType.Family, out bool afterCopy))
        {
            throw new ArgumentOutOfRangeException(
                nameof(projectileType), "The bomb-special setup accepts only normal-bomb and Power-Bomb families.");
        }

        // A family that does not set off special blocks leaves the block intact.
        if (!afterCopy)
        {
            return;
        }

        // An exhausted room leaves the block intact, mirroring the other reaction spawns.
        LastingBlockReactionChange change = BombSpecialBlockReactions.ChangeFor(special);
        if (_places.Spawn() is not { } place)
        {
            return;
        }

        // The block's terrain is neither read nor written; only the lasting object records the
        // change.
        place.Block = position;
        place.Become(new LastingBlockReactionObject(change));
    }

    // Remembers whether a block currently displays its open tile.
    internal void RecordImageShown(Position16<RoomBlocks> block, BlockReactionImage image)
    {
        // Only a drawn breakup frame whose Frame.BreaksOpen is set counts. Any other image,
        // including a non-drawn one, clears the block's entry.
        bool brokenOpen = image is BlockReactionImage.Drawn
        {
            Draw: RoomObjectFrameDraw<ShotBlockObjectDraws.BreakupDraw> draw
        } && draw.Frame.BreaksOpen;
        if (brokenOpen)
        {
            _brokenOpenBlocks.Add(block);
        }
        else
        {
            // Removing an absent block does nothing, so non-open images can be recorded
            // repeatedly.
            _brokenOpenBlocks.Remove(block);
        }
    }

    // Whether the block's live object last showed a broken-open frame.
    internal bool IsBrokenOpen(Position16<RoomBlocks> block) => _brokenOpenBlocks.Contains(block);

    // Spawns a restoring object with the parent's appearance and writes that
    // terrain, deactivated, to the room.
    private void RestoreAsParent(
        RoomLevelData level, RoomObjectPlace place, RoomCollisionBlock block,
        RoomObjectSetupBlock parent, BlockReactionChange change)
    {
        RoomTerrainBlock terrain = block.Terrain.WithAppearance(_drawing.SetupBlock(parent));
        place.Become(new BlockReactionObject(change, terrain));
        // Relies on the caller having set place.Block; the terrain goes to that block.
        level.SetTerrain(place.Block, terrain.Deactivated());
    }
}

internal interface ICrittersEscapeReaction
{
    // Spawn the counter-reaction object the arrival's strike asks for, if any,
    // and brand the escape; repeated strikes of a spawned block spawn nothing.
    bool TrySpawnCrittersEscapeReaction(RoomLevelData level, Position16<RoomBlocks> position, BlockStrike strike);
}

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The room's ordinary enemy collision: Samus's shots, bombs and power bombs against each enemy,
/// and Samus's touch. Each species takes part through the reaction interfaces its entity
/// implements; what no species claims takes the common route: damage by the enemy's
/// vulnerabilities, the hurt flash and sound, freezing, and the generic death.
/// </summary>
internal sealed partial class EnemyCollision
{
    /// <summary>Updates an enemy stays frozen after a freezing hit.</summary>
    internal const int FreezeUpdates = 400;

    /// <summary>Samus is safe from enemy touch this long after one hurts her.</summary>
    internal const int TouchInvincibilityUpdates = 96;

    /// <summary>Updates a touch throws Samus back for.</summary>
    internal const int TouchKnockbackUpdates = 5;

    /// <summary>The weapon damage of Samus's damaging body contact before the enemy's factor.</summary>
    internal const int BodyAttackDamage = 2000;

    /// <summary>The weapon damage a power bomb blast deals before the enemy's factor.</summary>
    internal const int PowerBombDamage = 200;

    private readonly IEnemyLifecycle _lifecycle;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEffectActors _effectActors;

    /// <summary>The places the running power bomb blast has already hit; a blast hits each once.</summary>
    private readonly HashSet<RoomEnemyPlace> _powerBombHits = [];

    internal EnemyCollision(EnemyCollisionDependencies dependencies)
    {
        Ensure.NotNull(dependencies, nameof(dependencies));
        _lifecycle = Ensure.NotNull(dependencies.Lifecycle, nameof(dependencies.Lifecycle));
        _audio = Ensure.NotNull(dependencies.Audio, nameof(dependencies.Audio));
        _deathsAndDrops = Ensure.NotNull(dependencies.DeathsAndDrops, nameof(dependencies.DeathsAndDrops));
        _projectiles = Ensure.NotNull(dependencies.Projectiles, nameof(dependencies.Projectiles));
        _effectActors = Ensure.NotNull(dependencies.EffectActors, nameof(dependencies.EffectActors));
    }

    /// <summary>The error of an enemy whose frame has no collision data.</summary>
    internal static InvalidDataException UncoveredFrame(RoomEnemyPlace enemy) =>
        new($"Enemy place {Ensure.NotNull(enemy, nameof(enemy)).Ordinal} shows frame {enemy.Frame?.ToString() ?? "none"}, which has no collision hitboxes.");

    /// <summary>Whether two boxes, each given by its centre and radii, overlap.</summary>
    internal static bool Overlaps(
        Position16<RoomPixels> first, Extent16<RoomPixels> firstRadius,
        Position16<RoomPixels> second, Extent16<RoomPixels> secondRadius) =>
        Math.Abs(first.X - second.X) < firstRadius.X + secondRadius.X
        && Math.Abs(first.Y - second.Y) < firstRadius.Y + secondRadius.Y;

    /// <summary>
    /// Samus stands on the enemy when her last downward contact was this enemy, or, given a bias,
    /// when she overlaps it across and her feet are within the bias above its top.
    /// </summary>
    internal static bool IsSamusStandingOn(RoomEnemyPlace place, SamusState samus)
    {
        Ensure.NotNull(place, nameof(place));
        return Ensure.NotNull(samus, nameof(samus)).Kinematics.SolidEnemyContactsByDirection
            .TryGetValue(SamusCollisionDirection.Down, out ISolidEnemy? below) && ReferenceEquals(below, place);
    }

    internal static bool IsSamusStandingOn(RoomEnemyPlace place, SamusState samus, int bias)
    {
        if (IsSamusStandingOn(place, samus))
        {
            return true;
        }

        int gap = place.Position.Y.Whole - place.Radius.Y - (samus.Position.Y.Whole + samus.Kinematics.Radius.Y);
        return Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) < place.Radius.X + samus.Kinematics.Radius.X
            && gap >= 0 && gap <= bias;
    }

    /// <summary>The species' own answer to a probe of its frame hitboxes, or null where it keeps none.</summary>
    internal static EnemyHitboxContact? FindFrameHitboxContact(
        RoomEnemyPlace enemy, Position16<RoomPixels> position, Extent16<RoomPixels> radius, HitboxContactKind kind) =>
        Ensure.NotNull(enemy, nameof(enemy)).Entity is IEnemyFrameHitboxes frames
            ? frames.FindHitboxReaction(EnemyHitboxProbe.Around(position, radius, kind))
            : null;

    /// <summary>How the enemy fares against a projectile of the given type.</summary>
    internal static EnemyWeaponVulnerability ReadProjectileVulnerability(RoomEnemyOccupant enemy, SamusProjectileType type)
    {
        EnemyVulnerabilities vulnerabilities = EnemyVulnerabilities.Of(Ensure.NotNull(enemy, nameof(enemy)).Definition!);
        return type.Family switch
        {
            SamusProjectileFamily.Beam or SamusProjectileFamily.BeamExplosion => type.IsChargedBeam
                ? vulnerabilities.ChargedBeam
                : vulnerabilities.ForBeam(type.BeamCombination),
            SamusProjectileFamily.Missile or SamusProjectileFamily.MissileExplosion => vulnerabilities.Ordnance.Missile,
            SamusProjectileFamily.SuperMissile => vulnerabilities.Ordnance.SuperMissile,
            SamusProjectileFamily.Bomb => vulnerabilities.Ordnance.Bomb,
            SamusProjectileFamily.PowerBomb => vulnerabilities.Ordnance.PowerBomb,
            _ => throw new ArgumentOutOfRangeException(nameof(type), type.Family, "Undefined projectile family."),
        };
    }

    /// <summary>Hurts Samus by an enemy's touch and throws her away from the enemy's X.</summary>
    internal static void ApplyOrdinaryTouchDamage(SamusState samus, int damage, int enemyX)
    {
        Ensure.NotNull(samus, nameof(samus));
        SamusSuitDamage.Hurt(samus, damage);
        samus.RequestKnockback(
            TouchInvincibilityUpdates,
            TouchKnockbackUpdates,
            samus.Position.X.Whole < enemyX ? KnockbackHorizontalDirection.TowardLowerX : KnockbackHorizontalDirection.TowardHigherX);
    }

    /// <summary>
    /// Damages the enemy by a shot through its vulnerability. A shot that deals nothing freezes the
    /// enemy when it freezes, or else clinks off as a dud; a damaging shot starts the hurt flash and
    /// sound, and also freezes an enemy it leaves alive when it freezes.
    /// </summary>
    internal NormalShotOutcome ApplyNormalShotDamage(
        RoomEnemyOccupant struck, SamusProjectileOccupant held, SamusProjectileType type, int damage, AreaId area)
    {
        Ensure.NotNull(held, nameof(held));
        EnemyWeaponVulnerability vulnerability = ReadProjectileVulnerability(struck, type);
        int lost = vulnerability.DamageFrom(damage);
        if (lost == 0)
        {
            if (vulnerability.Freezes)
            {
                Freeze(struck.Place);
                return new NormalShotOutcome(NormalShotHit.Froze, 0);
            }

            _projectiles.CreateEnemyProjectileDudShot(held);
            return new NormalShotOutcome(NormalShotHit.Dud, 0);
        }

        lost = Hurt(struck, lost);
        if (vulnerability.Freezes && struck.Place.Health > 0)
        {
            Freeze(struck.Place);
            return new NormalShotOutcome(NormalShotHit.HurtFrozen, lost);
        }

        return new NormalShotOutcome(NormalShotHit.HurtUnfrozen, lost);
    }

    /// <summary>Damages the enemy by a bomb through its vulnerability; a bomb that deals nothing is a dud.</summary>
    internal void ApplyNormalBombDamage(RoomEnemyOccupant enemy, SamusBombOccupant bomb)
    {
        Ensure.NotNull(bomb, nameof(bomb));
        int lost = ReadProjectileVulnerability(enemy, bomb.Type).DamageFrom(bomb.Damage);
        if (lost == 0)
        {
            _projectiles.CreateBombDudShot(bomb.Bomb);
            return;
        }

        Hurt(enemy, lost);
    }

    /// <summary>
    /// Every live shot that reaches the enemy goes through the enemy's shot reaction: its stages
    /// before the super missile quake, before and after the impact and before the vulnerability,
    /// then the common damage and, when the shot leaves the enemy at no health, its death.
    /// </summary>
    internal void ResolveOrdinaryProjectileHit(
        SamusProjectileSystem projectiles, SamusBombProjectileSystem bombs, AreaId area, SamusState samus,
        RoomEnemyOccupant occupant, Position16<RoomPixels> camera)
    {
        Ensure.NotNull(projectiles, nameof(projectiles));
        RoomEnemyPlace place = Ensure.NotNull(occupant, nameof(occupant)).Place;
        IEnemyEntity? entity = place.Entity;
        if (entity is IEnemyShotAdmission admission && !admission.AdmitsShots())
        {
            return;
        }

        EnemyShotReaction reaction = entity is IEnemyShotReaction own ? own.ShotReaction : EnemyCommonParticipation.CommonShot;
        if (reaction.SkipsEnemy?.Invoke(place) == true)
        {
            return;
        }

        foreach (SamusProjectile projectile in projectiles.Pool.InUpdateOrder)
        {
            if (place.IsFree)
            {
                return;
            }

            if (projectile.Occupant is not { IsSpent: false } held
                || (held.Type.Family.IsBombOrExplosion && !reaction.AdmitsBombFamilies)
                || !TryStrike(occupant, held.Position.Whole, held.Radius, HitboxContactKind.Shot,
                    EnemyCapabilities.ProjectileFrameHitboxes, occupant.Definition!.Shot, out bool usesFrameHitboxes, out EnemyReaction struck))
            {
                continue;
            }

            ResolveShot(reaction, new EnemyShotContext(occupant, held, projectiles, samus, held.Type, held.Damage,
                held.Direction, held.Type.Family, usesFrameHitboxes, struck, camera) { Froze = place.IsFrozen }, bombs, area);
        }
    }

    private void ResolveShot(EnemyShotReaction reaction, EnemyShotContext context, SamusBombProjectileSystem bombs, AreaId area)
    {
        if (reaction.BeforeSuperMissileQuake?.Invoke(in context) == true
            || reaction.AfterSuperMissileQuake?.Invoke(in context) == true
            || reaction.BeforeImpact?.Invoke(in context) == true)
        {
            return;
        }

        RoomEnemyPlace place = context.Enemy;
        context.Projectiles.EnemyImpacts.TryStartEnemyImpact(bombs, context.Shot, place.Contact.HasAny(EnemyContact.BlocksPlasmaBeam));
        if (reaction.EndsWithoutImpact)
        {
            return;
        }

        reaction.AfterImpact?.Invoke(context);
        if (reaction.BeforeVulnerability?.Invoke(in context) == true)
        {
            return;
        }

        if (context.HitboxShot.IsDud)
        {
            _projectiles.CreateEnemyProjectileDudShot(context.Shot);
            return;
        }

        if (!context.HitboxShot.IsOrdinary
            && !(place.Entity is IEnemyPrivateShotReaction claims && claims.OwnsPrivateShotReaction(context.HitboxShot)))
        {
            return;
        }

        int healthBefore = place.Health;
        NormalShotOutcome outcome = ApplyNormalShotDamage(context.Occupant, context.Shot, context.ProjectileType,
            context.ProjectileDamage, area);
        var hit = new EnemyShotHitContext(context, healthBefore);
        if (outcome.HealthLost > 0 && reaction.ShowsHitBurst(hit))
        {
            ShowHitBurst(context.Shot.Position.Whole);
        }

        if (healthBefore > 0 && place.Health == 0)
        {
            EnemyShotLethal lethal = reaction.Lethal;
            if (ReferenceEquals(lethal, EnemyShotLethal.Generic))
            {
                StartDeath(context.Occupant, EnemyDeathsAndDrops.ShotKillExplosion(context.Occupant, context.ProjectileType), context.Samus);
            }
            else if (lethal is EnemyShotLethal.AfterStage after)
            {
                after.Stage(hit);
                StartDeath(context.Occupant, EnemyDeathsAndDrops.ShotKillExplosion(context.Occupant, context.ProjectileType), context.Samus);
            }
            else if (lethal is EnemyShotLethal.Replaced replaced && !replaced.Death(hit))
            {
                StartDeath(context.Occupant, EnemyDeathsAndDrops.ShotKillExplosion(context.Occupant, context.ProjectileType), context.Samus);
            }
        }

        reaction.AfterCommon?.Invoke(hit);
    }

    /// <summary>
    /// Every exploding bomb that reaches the enemy: the species may take the bomb whole, replace the
    /// common damage or reject it; otherwise the common damage runs, the bomb stops at the enemy,
    /// and an enemy it leaves at no health dies.
    /// </summary>
    internal void ResolveOrdinaryBombHit(
        SamusBombProjectileSystem bombs, SamusProjectileSystem projectiles, SamusState samus,
        RoomEnemyOccupant occupant, Position16<RoomPixels> camera)
    {
        Ensure.NotNull(bombs, nameof(bombs));
        RoomEnemyPlace place = Ensure.NotNull(occupant, nameof(occupant)).Place;
        foreach (SamusBomb bomb in bombs.Bombs)
        {
            if (place.IsFree)
            {
                return;
            }

            if (bomb.Occupant is not { IsSpent: false, Kind: SamusBombKind.Bomb } placed || !bomb.HasBurnedOut
                || (place.Entity is IEnemyNormalBombAdmission admission && !admission.AdmitsNormalBombs(place.CollidesByFrameHitboxes))
                || !TryStrike(occupant, placed.Position.Whole, placed.Radius, HitboxContactKind.Shot,
                    EnemyCapabilities.ProjectileFrameHitboxes, occupant.Definition!.Shot, out bool usesFrameHitboxes, out EnemyReaction struck))
            {
                continue;
            }

            var context = new EnemyBombContext(occupant, placed, projectiles, samus, struck, usesFrameHitboxes, camera);
            IEnemyBombReaction? species = place.Entity as IEnemyBombReaction;
            if (species?.TryReactToBomb(context) == true)
            {
                continue;
            }

            EnemyBombReaction reaction = species?.CommonBombDamageReaction(context) ?? EnemyBombReaction.PlainCommon;
            if (reaction.Rejects?.Invoke(context) == true)
            {
                continue;
            }

            int healthBefore = place.Health;
            var hit = new EnemyBombHitContext(context, healthBefore);
            reaction.BeforeCommon?.Invoke(hit);
            if (species?.TryReplaceCommonBombDamage(context) != true)
            {
                ApplyNormalBombDamage(occupant, placed);
            }

            placed.Spend();
            if (place.Health < healthBefore && reaction.ShowsHitBurst(hit))
            {
                ShowHitBurst(placed.Position.Whole);
            }

            if (reaction.RunsGenericDeath && healthBefore > 0 && place.Health == 0)
            {
                StartDeath(occupant, occupant.Definition.DeathExplosion, samus);
            }

            reaction.AfterCommon?.Invoke(hit);
        }
    }

    /// <summary>
    /// The power bomb blast hits every interactive enemy it reaches, once per blast: an enemy's own
    /// reaction may skip it or replace the common damage; the common damage kills an enemy it
    /// leaves at no health by the reaction's lethal rule. A blast of no radius has ended.
    /// </summary>
    internal void ResolveOrdinaryPowerBombHits(
        Position16<RoomPixels> position, int radius, RoomLevelData level, Position16<RoomPixels> camera, SamusState samus)
    {
        if (radius <= 0)
        {
            _powerBombHits.Clear();
            return;
        }

        var blast = new Extent16<RoomPixels>(radius, radius);
        foreach (RoomEnemyOccupant occupant in _lifecycle.InteractiveEnemies.ToArray())
        {
            RoomEnemyPlace place = occupant.Place;
            if (place.IsFree || _powerBombHits.Contains(place)
                || !Overlaps(position, blast, place.Position.Whole, place.Radius))
            {
                continue;
            }

            _powerBombHits.Add(place);
            EnemyPowerBombReaction reaction = place.Entity is IEnemyPowerBombReaction own
                ? own.PowerBombReaction
                : EnemyCommonParticipation.CommonPowerBomb;
            if (reaction.SkipsEnemy?.Invoke(place) == true)
            {
                continue;
            }

            var context = new EnemyPowerBombContext(occupant, samus, level, camera);
            if (reaction.ReplacesCommon is { } replaces)
            {
                replaces(context);
                continue;
            }

            int healthBefore = place.Health;
            int lost = ReadProjectileVulnerability(occupant, SamusProjectileType.Of(SamusProjectileFamily.PowerBomb)).DamageFrom(PowerBombDamage);
            if (lost > 0)
            {
                Hurt(occupant, lost);
            }

            if (healthBefore > 0 && place.Health == 0)
            {
                EnemyPowerBombLethal lethal = reaction.Lethal;
                if (ReferenceEquals(lethal, EnemyPowerBombLethal.Generic))
                {
                    StartDeath(occupant, occupant.Definition!.DeathExplosion, samus);
                }
                else if (lethal is EnemyPowerBombLethal.AfterStage after)
                {
                    after.Stage(context);
                    StartDeath(occupant, occupant.Definition!.DeathExplosion, samus);
                }
                else if (lethal is EnemyPowerBombLethal.Replaced replaced)
                {
                    replaced.Death(context);
                }
            }

            reaction.AfterCommon?.Invoke(context);
        }
    }

    /// <summary>
    /// Samus touching the enemy: an enemy that ignores Samus, or whose species resolves her touch
    /// itself, is skipped; otherwise the enemy's touch reaction runs when Samus reaches it.
    /// </summary>
    internal void ResolveOrdinarySamusContact(
        SamusState samus, PseudoScrewCharge pseudoScrew, GameplayAction controllerInput, RoomLevelData level,
        RoomEnemyOccupant occupant, Position16<RoomPixels> camera)
    {
        RoomEnemyPlace place = Ensure.NotNull(occupant, nameof(occupant)).Place;
        if (place.Contact.HasAny(EnemyContact.IgnoresSamus)
            || place.Entity is IEnemyContactHooks { OwnsSamusTouch: true }
            || place.Entity is not IEnemyTouchReaction { ReactsToTouch: true } touch
            || !TryStrike(occupant, samus.Position.Whole, samus.Kinematics.Radius, HitboxContactKind.Touch,
                EnemyCapabilities.SamusFrameHitboxes, occupant.Definition!.Touch, out bool usesFrameHitboxes, out EnemyReaction struck))
        {
            return;
        }

        touch.ReactToTouch(new EnemyTouchContext(occupant, samus, pseudoScrew, controllerInput, level, usesFrameHitboxes, struck, camera));
    }

    internal void ResolveOrdinaryTouch(EnemyTouchContext context, TouchDeathAnimation death) =>
        ResolveOrdinaryTouch(context.Occupant, context.Samus, context.PseudoScrew, death);

    /// <summary>
    /// The ordinary touch: Samus's damaging body contact hurts the enemy by its contact
    /// vulnerability, and kills it with its death explosion when asked to play it; any other touch
    /// hurts Samus by the enemy's damage, unless she is still invincible from an earlier hurt.
    /// </summary>
    internal void ResolveOrdinaryTouch(RoomEnemyOccupant occupant, SamusState samus, PseudoScrewCharge pseudoScrew, TouchDeathAnimation death)
    {
        Ensure.NotNull(samus, nameof(samus));
        RoomEnemyPlace place = Ensure.NotNull(occupant, nameof(occupant)).Place;
        RoomEnemyDefinition definition = occupant.Definition!;
        if (BodyAttack(samus, definition.Vulnerability.Contact) is { } attack)
        {
            if (samus.HorizontalSpeed.BodyAttack == SamusBodyAttack.PseudoScrew)
            {
                pseudoScrew.Spend(samus);
            }

            int lost = attack.DamageFrom(BodyAttackDamage);
            if (lost > 0)
            {
                int healthBefore = place.Health;
                Hurt(occupant, lost);
                if (death == TouchDeathAnimation.Play && healthBefore > 0 && place.Health == 0)
                {
                    StartDeath(occupant, definition.DeathExplosion, samus);
                }

                return;
            }
        }

        if (!samus.InvincibilityTimer.IsZeroOrNegative || definition.Damage == 0)
        {
            return;
        }

        ApplyOrdinaryTouchDamage(samus, definition.Damage, place.Position.X.Whole);
    }

    /// <summary>The contact vulnerability Samus's body attacks with, or null when her body deals no damage.</summary>
    private static EnemyWeaponVulnerability? BodyAttack(SamusState samus, EnemyContactVulnerability contact) =>
        samus.HorizontalSpeed.BodyAttack switch
        {
            SamusBodyAttack.SpeedBooster or SamusBodyAttack.Shinespark => contact.SpeedBooster,
            SamusBodyAttack.PseudoScrew => contact.PseudoScrew,
            _ when (samus.EquippedItems & SamusEquipmentFlags.ScrewAttack) != 0
                && SamusPoseMetadata.ReadMovementType(samus) is SamusMovementType.SpinJumping or SamusMovementType.WallJumping
                => contact.ScrewAttack,
            _ => null,
        };

    /// <summary>
    /// Whether something at the given position reaches the enemy: through the species' frame
    /// hitboxes when it keeps them for this contact, which also name the reaction struck, or else
    /// through the enemy's own radii, striking its definition's reaction.
    /// </summary>
    private static bool TryStrike(
        RoomEnemyOccupant occupant, Position16<RoomPixels> position, Extent16<RoomPixels> radius, HitboxContactKind kind,
        EnemyCapabilities capability, EnemyReaction definitionReaction, out bool usesFrameHitboxes,
        [NotNullWhen(true)] out EnemyReaction? struck)
    {
        RoomEnemyPlace place = occupant.Place;
        usesFrameHitboxes = place.Entity is IEnemyFrameHitboxes
            && (place.CollidesByFrameHitboxes || place.Entity.Capabilities.HasFlag(capability));
        if (usesFrameHitboxes)
        {
            struck = FindFrameHitboxContact(place, position, radius, kind) is EnemyHitboxContact.StruckHitbox hitbox ? hitbox.Reaction : null;
            return struck is not null;
        }

        struck = Overlaps(place.Position.Whole, place.Radius, position, radius) ? definitionReaction : null;
        return struck is not null;
    }

    /// <summary>Takes health from the enemy, no more than it has, and starts its hurt flash and sound.</summary>
    private int Hurt(RoomEnemyOccupant enemy, int damage)
    {
        RoomEnemyPlace place = enemy.Place;
        int lost = Math.Min(damage, place.Health);
        place.Health -= lost;
        place.HurtFlash.Restart(place.HurtFlashFrames);
        place.MarkHurt();
        if (enemy.Definition?.HurtSoundEffect is { } sound)
        {
            _audio.QueueEnemySound(sound);
        }

        return lost;
    }

    private static void Freeze(RoomEnemyPlace place)
    {
        place.Freeze.Restart(FreezeUpdates);
        place.MarkFrozen();
    }

    private void ShowHitBurst(Position16<RoomPixels> position) =>
        _effectActors.SpawnRoomEffectActor(position, RoomEffectActorKind.HitBurst, SpriteGraphics.SharedStandard);

    private void StartDeath(RoomEnemyOccupant occupant, EnemyDeathExplosion explosion, SamusState samus) =>
        _deathsAndDrops.StartGenericEnemyDeath(occupant, explosion, samus);
}

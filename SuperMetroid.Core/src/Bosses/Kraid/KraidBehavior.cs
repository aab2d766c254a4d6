using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

// PLM $C7E8 arms Kraid after footing at $A7:AE1B, then main $A7:AE6B and
// collision $A7:AEC4 run in this species' own owning entity.
// `KraidBehavior.OfferCreations` offers the whole boss as one cluster: Kraid's body
// spawns through `Spawns`; his parts are offered through `Joins`. Those offers are
// the structure — the body and its parts are not independent placements, and no
// definition spawns one without its siblings.
internal sealed partial class KraidBehavior :
	IEnemySpecies,
	IEnemySpawnFactory<EnemySpawnSettings>,
	IEnemyEntityFactory
{
	private readonly EnemyPartOffers _partOffers;
	private readonly BossArtworkBinding _bossArtwork;

	[field: NonSerialized]
	public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = new EnemyDefinitionId[]
	{
		EnemyDefinitionId.Kraid,
	};

	public void OfferCreations(EnemySpeciesRegistrar registrar)
	{
		// NotNull returns the registrar, which lets the Spawns call chain directly onto it.
		Ensure.NotNull(registrar, nameof(registrar))
			.Spawns<EnemySpawnSettings>(Definitions, Create);
		registrar.Joins(
			EnemyDefinitionId.KraidArm,
			EnemyDefinitionId.KraidFoot,
			EnemyDefinitionId.KraidLintBottom,
			EnemyDefinitionId.KraidLintMiddle,
			EnemyDefinitionId.KraidLintTop,
			EnemyDefinitionId.KraidFirstNail,
			EnemyDefinitionId.KraidSecondNail);
	}

	// The body's encounter must exist before any of its parts do — a part's entity
	// joins that encounter — so the cluster is opened first and its parts offered behind it.
	//
	// `JoinedParts.Place` already touched every part once, idle, while compiling; that
	// listing proves the cluster is complete and gives each part its room geometry. What is
	// added here is the behaviour: compiling offers the cluster, and compiling is construction
	// only, so the behaviour rides the offer rather than being offered itself. A listed part
	// whose definition is never joined has no behaviour here and runs its listed stance forever.
	internal KraidEnemyState BeginKraid(RoomEnemyPlace body)
	{
		// The body's state is created before any part factory is offered, because every part
		// factory below captures this encounter.
		KraidEnemyState encounter = Rise.InitializeKraidBody(body);
		var parts = new PartJoining(this, encounter);

		// Each offer here hands over a factory bound to this one encounter, so parts created after
		// a later BeginKraid call would join that later encounter instead.
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidArm, parts.CreateArm);
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidFoot, parts.CreateFoot);
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidLintTop, parts.CreateTopLint);
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidLintMiddle, parts.CreateMiddleLint);
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidLintBottom, parts.CreateBottomLint);
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidFirstNail, parts.CreateFirstNail);
		_partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.KraidSecondNail, parts.CreateSecondNail);
		return encounter;
	}

	/// <summary>
	/// This creates the body's entity only; the parts come from the factories offered in
	/// BeginKraid.
	/// </summary>
	public EnemyOccupant Create(
		RoomEnemyOccupant occupant,
		EnemySpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common)
		=> EnemyOccupant.Running(new KraidBodyEntity(this, occupant, place, common));

	internal KraidBodyLayer BodyLayer { get; }

	private KraidRise Rise { get; }

	internal KraidEncounterAccess Access { get; }

	internal KraidBackground Background { get; }

	internal KraidHead Head { get; }

	internal KraidDeath Death { get; }

	internal KraidLimbs Limbs { get; }

	internal KraidProjectiles Projectiles { get; }

	internal KraidCombat Combat { get; }

	/// <summary>
	/// Construction order follows the dependencies. Projectiles must be set before Background and
	/// Head, which take its rocks. Background comes before Head, and both come before Rise and
	/// Death, which receive them.
	/// </summary>
	internal KraidBehavior(KraidBehaviorDependencies dependencies)
	{
		_bossArtwork = dependencies.Presentation.Artwork;
		_partOffers = dependencies.PartOffers;
		Access = dependencies.Access;
		BodyLayer = new KraidBodyLayer(_bossArtwork);
		Projectiles = dependencies.KraidProjectiles;
		Background = new KraidBackground(
			dependencies.Projectiles,
			dependencies.Presentation.Surfaces,
			Access,
			_bossArtwork,
			Projectiles.Rocks);
		Head = new KraidHead(
			dependencies.Room,
			dependencies.Projectiles,
			Access,
			Background,
			Projectiles.SpitRock);
		Rise = new KraidRise(new KraidRiseDependencies
		{
			PassEvents = dependencies.PassEvents,
			Room = dependencies.Room,
			Projectiles = dependencies.Projectiles,
			Earthquake = dependencies.Earthquake,
			Places = dependencies.Places,
			Presentation = dependencies.Presentation.Surfaces,
			CameraDistance = dependencies.CameraDistance,
			Access = Access,
			Background = Background,
			Head = Head,
			BodyLayer = BodyLayer,
		});
		Death = new KraidDeath(new KraidDeathDependencies
		{
			PassEvents = dependencies.PassEvents,
			Room = dependencies.Room,
			Earthquake = dependencies.Earthquake,
			Presentation = dependencies.Presentation.Surfaces,
			DeathsAndDrops = dependencies.DeathsAndDrops,
			CameraDistance = dependencies.CameraDistance,
			Access = Access,
			Background = Background,
			Head = Head,
		});
		Limbs = new KraidLimbs(dependencies.Room, dependencies.Earthquake, Access);
		Combat = dependencies.Combat;
	}

	internal void RunKraidBodyMain(
		RoomEnemyOccupant kraid,
		KraidEnemyState state,
		SamusState samus,
		PseudoScrewCharge pseudoScrew,
		Position16<RoomPixels> camera,
		SamusProjectileSystem samusProjectiles,
		SamusBombProjectileSystem samusBombs)
	{
		RoomEnemyPlace body = kraid.Place;
		// The pass list is built once and shared by the mouth and body checks, so both see the
		// same projectiles this frame.
		IReadOnlyList<KraidPassProjectile> passes = TestedByShotPasses(samusProjectiles, samusBombs);

		// Order matters: mouth hits, hurt colours, body hits, contact, then the stage step. Each
		// step reads state that the earlier steps may have changed this frame.
		Combat.ResolveKraidMouthProjectileHits(kraid, state, passes);
		Head.RunKraidHurtColours(body, state);
		Combat.ResolveKraidBodyProjectileHits(body, state, passes);
		// Pseudo Screw's A1700 contacts only the enemy collided in this AI case. The
		// mouth sees it as the red-door staging state, not as an ordinary ground circle.
		Combat.ResolveKraidBodyContact(kraid, state, samus, pseudoScrew);
		RunKraidBodyStage(body, state, camera.X, samus);
	}

	internal void RunKraidMainAi(
		RoomEnemyOccupant kraid,
		KraidEnemyState state,
		IEnemyAiFrame frame)
	{
		_ = kraid.Place;
		RunKraidBodyMain(
			kraid,
			state,
			frame.Samus,
			frame.PseudoScrew,
			frame.Camera,
			frame.SamusProjectiles,
			frame.SamusBombs);
	}

	/// <summary>
	/// Gathers every live shot plus only the first bomb. The pool count is passed separately from
	/// the shot list; with no shots the list is empty and the bomb is still tested.
	/// </summary>
	internal static IReadOnlyList<KraidPassProjectile> TestedByShotPasses(
		SamusProjectileSystem projectiles,
		SamusBombProjectileSystem bombs)
	{
		Ensure.NotNull(projectiles, nameof(projectiles));
		Ensure.NotNull(bombs, nameof(bombs));

		int pool = projectiles.Pool.ShotCount.Count;
		var passes = new List<KraidPassProjectile>();
		passes.AddRange(projectiles.Shots.Select(shot => new KraidPassProjectile.Shot(shot)));
		return KraidShotPassReach.Tested<KraidPassProjectile>(
			pool,
			[.. passes],
			new KraidPassProjectile.Bomb(bombs.FirstBomb));
	}

	internal void RunKraidBodyStage(
		RoomEnemyPlace body,
		KraidEnemyState state,
		int cameraX,
		SamusState samus)
	{
		// RunWith dispatches on the current stage type to the matching Run overload below.
		Ensure.NotNull(state, nameof(state)).BodyState.Run.RunWith(
			new StageRunner(this, body, state, cameraX, samus));
	}

	// Kraid's rare-command table: `thinkingCounter` waits, `commandWaitTimer` spins,
	// mouth-open and other command watchdogs count down, then `pickExecuteCommand`
	// runs the chosen command at `$CF:F5DC`. The prompt can open the mouth; the two
	// seldom eye-glow waits exist but their selector arm is absent in the released
	// data, so those signed values read "not yet" and redraw forever.
	internal void RunKraidFightPhase(RoomEnemyPlace body, KraidEnemyState state, KraidStageRun.Fighting fight)
	{
		switch (fight.Phase)
		{
			case KraidFightPhase.FirstPhaseThinking:
			{
				// This phase only waits. When the thinking wait runs out, the mouth-open attack
				// begins, and the roar starts on the same frame.
				if (state.ThinkingWait.StepRunsOut())
				{
					fight.Phase = KraidFightPhase.MainAttackWithMouthOpen;
					fight.Head.Start(KraidHeadSegment.Roar, state.HeadHold);
				}

				break;
			}

			case KraidFightPhase.MainAttackWithMouthOpen:
			{
				Head.RunKraidMouthOpenAttack(body, state, fight);
				break;
			}

			case KraidFightPhase.MouthOpenReaction:
			{
				Head.RunKraidMouthOpenReaction(state, fight);
				break;
			}

			case KraidFightPhase.InitializeEyeGlow:
			{
				Head.InitializeKraidEyeGlow(state, fight);
				break;
			}

			case KraidFightPhase.GlowEye:
			{
				Head.GlowKraidEye(state, fight);
				break;
			}

			case KraidFightPhase.UnglowEye:
			{
				Head.UnglowKraidEye(body, state, fight);
				break;
			}

			case KraidFightPhase.WaitBeforeEyeGlow:
			{
				// This uses the body's phase wait, not the thinking wait used by the first phase.
				if (state.BodyState.PhaseWait.StepRunsOut())
				{
					fight.Phase = KraidFightPhase.InitializeEyeGlow;
				}

				break;
			}

			case KraidFightPhase.HeadAnimationBeforeGrowth:
			{
				// The head keeps animating on every frame of this phase, including the frame the
				// wait runs out.
				Head.AdvanceKraidHeadAnimation(state, fight.Head);
				if (state.BodyState.PhaseWait.StepRunsOut())
				{
					// Replacing Run leaves the fight stage, so the next frame dispatches to the
					// growth handler. The head animation state is handed over so it carries on
					// there.
					state.BodyState.Run = new KraidStageRun.Growing(KraidGrowthPhase.ReleaseCamera, fight.Head);
				}

				break;
			}

			case KraidFightPhase.SecondPhaseThinking:
			{
				KraidLimbs.RunKraidSecondPhaseThinking(state, fight);
				break;
			}

			default:
			{
				// An undefined enum value is treated as corrupt state and stops the frame instead
				// of being skipped.
				throw new InvalidDataException($"Undefined {nameof(KraidFightPhase)} {fight.Phase}.");
			}
		}
	}

	// One per offered part: the entity factory the registrar joins is an instance
	// member, and the factory needs the encounter this boss behaviour opened. The
	// instance exists only for its cluster's offer (`BeginKraid`), which compiles
	// once, so it takes the place of making the factory a method on the behaviour.
	private sealed partial class PartJoining : IStateGraphNode
	{
		private readonly KraidBehavior species;
		private readonly KraidEnemyState encounter;

		public PartJoining(KraidBehavior species, KraidEnemyState encounter)
		{
			this.species = species;
			this.encounter = encounter;
		}

		/// <summary>
		/// Each factory first confirms that the spawned place is the one the body listed for that
		/// part, then sets the part up against the shared encounter.
		/// </summary>
		internal EnemyOccupant CreateArm(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidArmEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidArm, encounter.Parts.Arm, place),
				common,
				encounter));

		internal EnemyOccupant CreateFoot(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidFootEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidFoot, encounter.Parts.Foot, place),
				common,
				encounter));

		internal EnemyOccupant CreateTopLint(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidLintEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidLintTop, encounter.Parts.TopLint, place),
				common,
				KraidLintPart.Top,
				encounter));

		internal EnemyOccupant CreateMiddleLint(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidLintEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidLintMiddle, encounter.Parts.MiddleLint, place),
				common,
				KraidLintPart.Middle,
				encounter));

		internal EnemyOccupant CreateBottomLint(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidLintEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidLintBottom, encounter.Parts.BottomLint, place),
				common,
				KraidLintPart.Bottom,
				encounter));

		internal EnemyOccupant CreateFirstNail(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidNailEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidFirstNail, encounter.Parts.FirstNail, place),
				common,
				KraidNailPart.First,
				encounter));

		internal EnemyOccupant CreateSecondNail(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
			=> EnemyOccupant.Running(KraidNailEntity.SetUp(
				species,
				occupant,
				Listed(EnemyDefinitionId.KraidSecondNail, encounter.Parts.SecondNail, place),
				common,
				KraidNailPart.Second,
				encounter));

		private static RoomEnemyPlace Listed(EnemyDefinitionId part, RoomEnemyPlace listed, RoomEnemyPlace place)
		{
			// This is an identity check, not a value check: the place must be the very object the
			// body lists for this part, so a matching ordinal on a different object still throws.
			if (!ReferenceEquals(place, listed))
			{
				throw new InvalidDataException($"Kraid's {part} set up as enemy {place.Ordinal}, but his body lists enemy {listed.Ordinal} as it.");
			}

			return place;
		}
	}

	/// <summary>
	/// The private constructor limits this hierarchy to the nested Shot and Bomb records.
	/// </summary>
	internal abstract record KraidPassProjectile
	{
		private KraidPassProjectile()
		{
		}

		/// <summary>
		/// This is null when nothing is live behind the pass, so passes can be listed before it is
		/// known which of them still exist.
		/// </summary>
		public abstract KraidHeldPassProjectile? Held { get; }

		internal sealed record Shot : KraidPassProjectile
		{
			private readonly SamusProjectile _shot;

			internal Shot(SamusProjectile shot)
			{
				_shot = Ensure.NotNull(shot, nameof(shot));
			}

			/// <summary>
			/// Shots are never placed bombs.
			/// </summary>
			public override KraidHeldPassProjectile? Held
				=> _shot.Occupant is not { } live
					? null
					: new KraidHeldPassProjectile(
						new KraidCollisionShot(
							live.Position.Whole,
							live.Radius,
							live.Type,
							live.Damage,
							IsPlacedBomb: false),
						live.Spend);
		}

		internal sealed record Bomb : KraidPassProjectile
		{
			private readonly SamusBomb _bomb;

			internal Bomb(SamusBomb bomb)
			{
				_bomb = Ensure.NotNull(bomb, nameof(bomb));
			}

			/// <summary>
			/// A bomb counts as placed only while it has no spread flight; a spread bomb in flight
			/// is treated as thrown.
			/// </summary>
			public override KraidHeldPassProjectile? Held
				=> _bomb.Occupant is not { } live
					? null
					: new KraidHeldPassProjectile(
						new KraidCollisionShot(
							live.Position.Whole,
							live.Radius,
							live.Type,
							live.Damage,
							IsPlacedBomb: live.SpreadFlight is null),
						live.Spend);
		}
	}

	internal readonly record struct KraidCollisionShot(
		Position16<RoomPixels> Position,
		Extent16<RoomPixels> Radius,
		SamusProjectileType Type,
		int Damage,
		bool IsPlacedBomb);

	/// <summary>
	/// MarkCollision is the projectile's own Spend action, so calling it uses up that shot or bomb.
	/// </summary>
	internal readonly record struct KraidHeldPassProjectile(
		KraidCollisionShot Shot,
		Action MarkCollision);

	/// <summary>
	/// This is built fresh on every stage step and carries that frame's body, state, camera X and
	/// Samus into whichever stage handler runs.
	/// </summary>
	private sealed class StageRunner : IKraidStageRunner
	{
		private readonly KraidBehavior behavior;
		private readonly RoomEnemyPlace body;
		private readonly KraidEnemyState state;
		private readonly int cameraX;
		private readonly SamusState samus;

		public StageRunner(
			KraidBehavior behavior,
			RoomEnemyPlace body,
			KraidEnemyState state,
			int cameraX,
			SamusState samus)
		{
			this.behavior = behavior;
			this.body = body;
			this.state = state;
			this.cameraX = cameraX;
			this.samus = samus;
		}

		public void Run(KraidStageRun.Rising rising)
			=> behavior.Rise.RunKraidRisePhase(body, state, rising, samus);

		public void Run(KraidStageRun.Fighting fight)
			=> behavior.RunKraidFightPhase(body, state, fight);

		public void Run(KraidStageRun.Growing growth)
			=> behavior.Rise.RunKraidGrowthPhase(body, state, growth);

		public void Run(KraidStageRun.Dying dying)
			=> behavior.Death.RunKraidDeathPhase(body, state, dying, samus);

		public void Run(KraidStageRun.Sunk sunk)
			=> behavior.Death.RunKraidSunkPhase(body, state, sunk, cameraX);
	}
}

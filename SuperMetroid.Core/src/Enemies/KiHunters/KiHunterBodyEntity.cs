/*
 * The Ki Hunter body enemy keeps its per-instance data in a KiHunterBodyState and forwards main AI
 * and animation ticks to the shared KiHunterBehavior species object. When the definition's shot,
 * or a bomb's selected shot, is KiHunterReactions.Shot, hits go to lazily built reactions that
 * call DetachWings. DetachWings passes the hit enemy and this body's state to
 * KiHunterBehavior.ResolveKiHunterShotAfterCommon. Any other shot uses the base class reactions.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.KiHunters;

internal sealed partial class KiHunterBodyEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
	private KiHunterBehavior species;
	private EnemyShotReaction? m_OwnKiHunterShotReaction;
	private EnemyBombReaction? m_OwnKiHunterBombReaction;

	public KiHunterBodyEntity(KiHunterBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, KiHunterBodyState state)
		: base(occupant, place, common)
	{
		this.species = species;
		State = state;
	}

	/// <summary>
	/// Builds the state from spawn settings and place via species.InitializeKiHunter, then chains
	/// to the main constructor so State is set exactly once.
	/// </summary>
	internal KiHunterBodyEntity(KiHunterBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, KiHunterSpawnSettings settings)
		: this(species, occupant, place, common, species.InitializeKiHunter(settings, place))
	{
	}

	/// <summary>
	/// The reaction is created on first use and cached in the field, so each entity keeps a single
	/// reaction bound to its own DetachWings.
	/// </summary>
	private EnemyShotReaction OwnKiHunterShotReaction => m_OwnKiHunterShotReaction ??= KiHunterBehavior.KiHunterShotReaction(DetachWings);

	private EnemyBombReaction OwnKiHunterBombReaction => m_OwnKiHunterBombReaction ??= KiHunterBehavior.KiHunterBombReaction(DetachWings);

	internal KiHunterBodyState State { get; }

	internal void DetachWings(EnemyShotHitContext context)
	{
		KiHunterBehavior.ResolveKiHunterShotAfterCommon(Ensure.NotNull(context).Enemy, State);
	}

	internal void DetachWings(EnemyBombHitContext context)
	{
		KiHunterBehavior.ResolveKiHunterShotAfterCommon(Ensure.NotNull(context).Enemy, State);
	}

	public void RunMainAi(IEnemyAiFrame frame)
	{
		species.RunKiHunterBodyMainAi(Place, State, frame);
	}

	public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
	{
		species.AdvanceKiHunterBodyTypedAnimation(Occupant, Place, State);
	}

	/// <summary>
	/// Only the Ki Hunter shot definition gets the private reaction; any other definition falls
	/// back to the base class reaction.
	/// </summary>
	public override EnemyShotReaction? ShotReaction => Occupant.Definition.Shot == KiHunterReactions.Shot ? OwnKiHunterShotReaction : base.ShotReaction;

	public override EnemyBombReaction? CommonBombDamageReaction(EnemyBombContext context)
	{
		// Mirrors ShotReaction but tests the bomb context's selected shot instead of the
		// occupant's definition.
		return context.SelectedShot == KiHunterReactions.Shot ? OwnKiHunterBombReaction : base.CommonBombDamageReaction(context);
	}

	/// <summary>
	/// Reports ownership of exactly the reaction that ShotReaction and CommonBombDamageReaction
	/// treat as private.
	/// </summary>
	public bool OwnsPrivateShotReaction(EnemyReaction reaction)
	{
		return reaction == KiHunterReactions.Shot;
	}
}

public sealed partial class KiHunterBodyState
{
	/// <summary>
	/// Starts ended, so no wait is pending until AI code sets a countdown.
	/// </summary>
	public UpdateCountdown WaitTimer { get; internal set; } = UpdateCountdown.Ended();

	internal KiHunterBodyState(KiHunterAction action, RoomEnemyPlace wings)
	{
		Action = action;
		Wings = Ensure.NotNull(wings);
	}

	// Wings is reachable in State Studio because it is persistent enemy body state. It is not a
	// node-level producer: the save graph must capture the atomic wing instance and its children.
	internal RoomEnemyPlace Wings { get; }

	internal AnimationPlayback<KiHunterSegment> Playback { get; set; }

	public KiHunterAction Action { get; internal set; }

	public int SwoopTargetX { get; internal set; }

	public int SwoopOriginY { get; internal set; }

	/// <summary>
	/// Recomputed from Heading on every read: Right gives the right swoop change angle, and any
	/// other heading gives the left one.
	/// </summary>
	public RotationAngle SwipeAngle => Heading == HorizontalDirection.Right ? KiHunterMotionDefinitions.RightSwoopAnimationChangeAngle : KiHunterMotionDefinitions.LeftSwoopAnimationChangeAngle;

	public RotationAngle SwoopAngle { get; internal set; }

	public AngularSpeed AngularVelocity { get; internal set; }

	public int UpperPatrolY { get; internal set; }

	public int LowerPatrolY { get; internal set; }

	public Position16<RoomPixels> SpawnPosition { get; internal set; }

	public Extent16<RoomPixels> SwoopRadius { get; internal set; }

	public HorizontalDirection Heading { get; internal set; }

	public int HorizontalSpeed { get; internal set; }

	/// <summary>
	/// Derived on every read from HorizontalSpeed and Heading through TowardDirection.Toward, then
	/// converted from whole pixels, so it is never stored.
	/// </summary>
	public SignedSixteenSixteen HorizontalVelocity => SignedSixteenSixteen.FromWholePixels(TowardDirection.Toward(HorizontalSpeed, Heading));

	public SignedSixteenSixteen VerticalVelocity { get; internal set; }

	/// <summary>
	/// True only while the current Action is in the Flying set.
	/// </summary>
	public bool Flies => KiHunterActionDefinitions.Flying.Contains(Action);
}

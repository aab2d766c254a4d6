/*
 * Shared base for the Magdollite parts. When the occupant's definition uses the Magdollite touch
 * or shot reaction objects, it sends touch, shot and bomb handling to species-specific reactions;
 * otherwise it falls back to the common enemy behavior. Power bomb handling goes to the species
 * when LeavesPowerBombToSpecies is set. Each of the three reaction objects is built on first use
 * and cached per entity. After a hit, PassFateOn hands the enemy and the follow-up places given at
 * construction to the species' combat resolution, while subclasses supply the AI, animation and
 * partner set.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal abstract partial class MagdollitePartEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
	[StateGraphArgument] [StateGraphIgnore] private MagdolliteBehavior species;

	private EnemyShotReaction? shotReaction;

	private EnemyBombReaction? bombReaction;

	private EnemyPowerBombReaction? powerBombReaction;

	private protected MagdolliteBehavior Species => species;
	private IReadOnlyList<RoomEnemyPlace> FollowUpRecipients { get; }

	/// <summary>
	/// Built on first read and stored in the field, so later reads return the same reaction object
	/// for this entity.
	/// </summary>
	private EnemyShotReaction OwnShot => shotReaction ??= MagdolliteBehavior.MagdolliteShotReaction(this);
	private EnemyBombReaction OwnBomb => bombReaction ??= MagdolliteBehavior.MagdolliteBombReaction(this);
	private EnemyPowerBombReaction OwnPowerBomb => powerBombReaction ??= MagdolliteBehavior.MagdollitePowerBombReaction(this);

	internal abstract MagdollitePartners Partners { get; }

	protected MagdollitePartEntity(MagdolliteBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, IReadOnlyList<RoomEnemyPlace> followUpRecipients)
		: base(occupant, place, common)
	{
		this.species = species;
		FollowUpRecipients = followUpRecipients;
	}

	public abstract void RunMainAi(IEnemyAiFrame frame);

	public abstract void AdvanceTypedAnimation(EnemyAnimationCueContext context);

	internal void PassFateOn(EnemyShotHitContext context)
	{
		// The follow-up places are the list passed to the constructor, so every hit from this part
		// resolves against the same recipients; a null context is rejected.
		MagdolliteBehavior.ResolveMagdolliteCombatAfterCommon(Ensure.NotNull(context, "context").Enemy, FollowUpRecipients);
	}

	internal void PassFateOn(EnemyBombHitContext context)
	{
		MagdolliteBehavior.ResolveMagdolliteCombatAfterCommon(Ensure.NotNull(context, "context").Enemy, FollowUpRecipients);
	}

	internal void PassFateOn(EnemyPowerBombContext context)
	{
		MagdolliteBehavior.ResolveMagdolliteCombatAfterCommon(context.Enemy, FollowUpRecipients);
	}

	public override bool ReactsToTouch
	{
		get
		{
			RoomEnemyOccupant occupant = Occupant;
			// Reference identity, not equality: only the shared Magdollite touch object enables
			// this, and otherwise the base decision applies.
			return ReferenceEquals(occupant.Definition.Touch, MagdolliteReactions.Touch) || base.ReactsToTouch;
		}
	}

	public override void ReactToTouch(EnemyTouchContext context)
	{
		RoomEnemyOccupant occupant = Occupant;
		if (ReferenceEquals(occupant.Definition.Touch, MagdolliteReactions.Touch))
		{
			Species.ReactToMagdolliteTouch(context, FollowUpRecipients);
		}
		else
		{
			base.ReactToTouch(context);
		}
	}

	public override EnemyShotReaction ShotReaction
	{
		get
		{
			RoomEnemyOccupant occupant = Occupant;
			EnemyReaction shot = occupant.Definition.Shot;
			// Only the exact Magdollite shot object selects the cached species reaction; any other
			// definition keeps the common shot reaction.
			return ReferenceEquals(shot, MagdolliteReactions.Shot) ? OwnShot : base.ShotReaction;
		}
	}

	public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
	{
		// Unlike the shot case, the choice comes from the bomb context's selected shot, so it is
		// made again for each bomb hit.
		return ReferenceEquals(context.SelectedShot, MagdolliteReactions.Shot) ? OwnBomb : base.CommonBombDamageReaction(context);
	}

	public override EnemyPowerBombReaction PowerBombReaction => LeavesPowerBombToSpecies ? OwnPowerBomb : base.PowerBombReaction;

	/// <summary>
	/// Uses the same identity test as ShotReaction, so a reaction is privately owned only when it
	/// is the shared Magdollite shot object.
	/// </summary>
	public bool OwnsPrivateShotReaction(EnemyReaction reaction)
	{
		return ReferenceEquals(reaction, MagdolliteReactions.Shot);
	}
}

/*
 * Defines the Ceres version of the Ridley enemy. Each instance keeps one CeresRidleyState that is
 * built when it is constructed and passed to the Ceres behavior, flight and hit helpers for main
 * AI, lift-off, fireball cutoff and bomb reactions. Samus contact resolution and drawing before
 * the body fall through to the base class only while the Ceres escape status is None. The entity
 * also declines enemy shot admission.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class CeresRidleyEntity : RidleyEntity, IEnemyShotAdmission
{
	private CeresRidleyBehavior ceres;

	private ICeresEscapeStatus escape;

	private readonly CeresRidleyState encounter;

	/// <summary>
	/// Builds the encounter state with ceres.Flight.InitializeCeresRidley from the place and room
	/// warning, then chains to the private constructor that stores it in the readonly field.
	/// </summary>
	internal CeresRidleyEntity(
		CeresRidleyBehavior ceres,
		ICeresEscapeStatus escape,
		RoomWarning warning,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common) : this(ceres, escape, occupant, place, common, ceres.Flight.InitializeCeresRidley(place, warning))
	{
	}

	private CeresRidleyEntity(
		CeresRidleyBehavior ceres,
		ICeresEscapeStatus escape,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		CeresRidleyState encounter) : base(ceres.Body, occupant, place, common)
	{
		this.ceres = ceres;
		this.escape = escape;
		this.encounter = encounter;
	}

	internal override CeresRidleyState Encounter => encounter;

	public override void RunMainAi(IEnemyAiFrame frame) =>
		ceres.RunCeresRidleyMain(Place, Encounter, frame.Samus, frame.SamusProjectiles);

	public override void LiftOff() =>
		CeresRidleyFlight.LiftOff(Encounter);

	public override RidleyBodySegment? CutFireballingShort(SamusState samus) =>
		CeresRidleyFlight.CutFireballingShort(Encounter, samus);

	public override void ResolveAfterSamusContact(
		SamusState samus,
		PseudoScrewCharge pseudoScrew)
	{
		// Once the escape has started, contact with Samus is not resolved.
		if (escape.CeresStatus == CeresEscapeStatus.None)
			base.ResolveAfterSamusContact(samus, pseudoScrew);
	}

	public override void DrawBeforeBody(
		SpriteFrameBuffer sprites,
		Position16<RoomPixels> camera)
	{
		if (escape.CeresStatus == CeresEscapeStatus.None)
			base.DrawBeforeBody(sprites, camera);
	}

	public override bool TryReactToBomb(EnemyBombContext context)
	{
		// Only the Ridley shot selection goes to the Ceres hit handler, which then reports the
		// bomb as handled; any other shot uses the base reaction.
		if (context.SelectedShot != RidleyReactions.Shot)
			return base.TryReactToBomb(context);
		CeresRidleyHits.ResolveCeresRidleyShotAfterCollision(Place, Encounter);
		return true;
	}

	public bool AdmitsShots() =>
		false;
}

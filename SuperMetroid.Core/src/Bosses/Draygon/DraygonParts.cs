using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Draygon;
/// <summary>
/// Draygon's four cooperating parts. ROM keeps each part's animation,
/// collision, colour, and effect work in its own routine because the part
/// handler runs after that part's OAM bookkeeping. These methods therefore
/// respect each part's animation clock and collision slot.
/// </summary>
internal sealed partial class DraygonParts : IStateGraphNode
{
	private readonly SuperMetroid.Core.Enemies.EnemyRoomBinding _room;
	private readonly SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine _projectiles;
	private readonly SuperMetroid.Core.Fx.RoomEarthquake _earthquake;
	private readonly SuperMetroid.Core.Enemies.EffectActors.RoomEffectActors _effectActors;
	private readonly SuperMetroid.Core.Enemies.EnemyPresentation _presentation;
	private readonly SuperMetroid.Core.Enemies.EnemyFrameContext _frameContext;
	private readonly SuperMetroid.Core.Enemies.EnemyAudioQueue _audio;
	private readonly DraygonShots _shots;
	private readonly SuperMetroid.Core.Enemies.EnemyPlaces _places;
	internal DraygonParts(DraygonPartsDependencies dependencies)
	{
		_room = dependencies.Room;
		_projectiles = dependencies.Projectiles;
		_earthquake = dependencies.Earthquake;
		_effectActors = dependencies.EffectActors;
		_presentation = dependencies.Presentation;
		_frameContext = dependencies.FrameContext;
		_audio = dependencies.Audio;
		_shots = dependencies.Shots;
		_places = dependencies.Places;
	}
	/// <summary>
	/// Steps the body's animation clock once, requests a full sweep, links the
	/// eye, tail, and arm partners, and attaches the body with its shading.
	/// </summary>
	internal DraygonEnemyState InitializeDraygonBody(
		SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant)
	{
		var body = occupant.Place;
		// The body's clock steps once before its first object frame, matching the joining parts.
		body.AnimationClock.StepOnNextUpdate();
		// A full sweep is requested because four parts join in this frame.
		_frameContext.RequestFullSweep();
		var state = new DraygonEnemyState(
			occupant,
			Partner(body, SuperMetroid.Core.Enemies.EnemyDefinitionId.DraygonBody, SuperMetroid.Core.Enemies.EnemyDefinitionId.DraygonEye),
			Partner(body, SuperMetroid.Core.Enemies.EnemyDefinitionId.DraygonBody, SuperMetroid.Core.Enemies.EnemyDefinitionId.DraygonTail),
			Partner(body, SuperMetroid.Core.Enemies.EnemyDefinitionId.DraygonBody, SuperMetroid.Core.Enemies.EnemyDefinitionId.DraygonArms));
		// The body is attached before shading is shown, and the body sprite copies the same
		// colours the eye-less parts copy at their own init.
		_presentation.AttachBossBody(new PlacedBossBody(state.BodyParts, state));
		_presentation.BossShadings.Show(
			SuperMetroid.Core.Enemies.BossShadingLayer.Draygon,
			state.Colours);
		body.Shading = state.Colours.Sprites;
		return state;
	}
	private SuperMetroid.Core.Enemies.RoomEnemyPlace Partner(
		SuperMetroid.Core.Enemies.RoomEnemyPlace member,
		SuperMetroid.Core.Enemies.EnemyDefinitionId memberRole,
		SuperMetroid.Core.Enemies.EnemyDefinitionId role) =>
		SuperMetroid.Core.Enemies.EnemyCompositeListing.Member(
			_places, member, DraygonPartListingDefinitions.Listing, memberRole, role);
	// The eye, tail, and arm InitPtrs both adopt their composite body and step
	// every animation clock once before their first object frame.
	private static DraygonPart JoiningPart(
		SuperMetroid.Core.Enemies.RoomEnemyPlace place,
		DraygonPart joined)
	{
		place.AnimationClock.StepOnNextUpdate();
		return joined;
	}
	/// <summary>
	/// DraygonEye_Init links the eye to its main Draygon state and steps its
	/// animation clock once.
	/// </summary>
	internal static DraygonPart InitializeDraygonEye(
		SuperMetroid.Core.Enemies.RoomEnemyPlace eye,
		DraygonEnemyState draygon)
	{
		// Ensure.NotNull runs before JoiningPart, so a null state fails before the eye's clock is
		// stepped.
		return JoiningPart(eye, Ensure.NotNull(draygon, nameof(draygon)).EyePart);
	}
	/// <summary>
	/// The tail joins the main Draygon and copies that main's sprite shading
	/// into the new tail slot.
	/// </summary>
	internal static DraygonPart InitializeDraygonTail(
		SuperMetroid.Core.Enemies.RoomEnemyPlace tail,
		DraygonEnemyState draygon)
	{
		var joined = JoiningPart(tail, Ensure.NotNull(draygon, nameof(draygon)).TailPart);
		// The tail's sprite shading is copied from the main state's colours so all parts draw with
		// the same set.
		tail.Shading = draygon.Colours.Sprites;
		return joined;
	}
	/// <summary>
	/// The arms copy the main RTL shading, draw in front of Samus, and join
	/// after the same animation advance their ROM initialiser performs.
	/// </summary>
	internal static DraygonPart InitializeDraygonArms(
		SuperMetroid.Core.Enemies.RoomEnemyPlace arms,
		DraygonEnemyState draygon)
	{
		var joined = JoiningPart(arms, Ensure.NotNull(draygon, nameof(draygon)).ArmsPart);
		arms.Shading = draygon.Colours.Sprites;
		arms.Stacking =
			SuperMetroid.Core.Enemies.EnemyStacking.InFrontOfSamus;
		return joined;
	}
	private static void Track(
		DraygonEyeState eye,
		SuperMetroid.Core.Spatial.HorizontalDirection facing) =>
		eye.TrackingFacing = facing;
	internal void RunDraygonEyeMain(DraygonEnemyState state, SuperMetroid.Core.Samus.SamusState samus)
	{
		// The eye follows Samus only after a tracking cue has set a facing; until then it keeps
		// its current animation.
		if (state.EyeTracking.TrackingFacing is { } facing)
			TrackSamusWithDraygonEye(state, samus, facing);
	}
	internal void AdvanceDraygonPartAnimation(DraygonPart running, SuperMetroid.Core.Samus.SamusState samus)
	{
		var part = running.Place;
		var state = running.Draygon;
		// Nothing advances or is shown until the part's clock expires, so each part keeps its own
		// frame timing.
		if (!part.AnimationClock.Expire())
			return;
		var playback = running.Playback;
		// Split into locals because PlayToNextFrame advances both by ref; cues fire during that
		// call, before the write-back below.
		var (animation, place) = playback;
		var shown = DraygonAnimations.Segments.PlayToNextFrame(
			ref animation,
			ref place,
			cue =>
			{
				ApplyDraygonCue(state, samus, cue);
				return null;
			});
		// Local copies are written back only while the animation runs on; an Ended result leaves
		// the stored playback as it was before this advance.
		if (shown is not AnimationShown<DraygonSegment, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>.Ended)
			running.Playback = new AnimationPlayback<DraygonSegment>(animation, place);
		SuperMetroid.Core.Enemies.EnemyAnimationPlayback.Show(
			part,
			shown,
			frame => frame);
	}
	/// <summary>
	/// Every cue goes through one static reaction table; the context carries the state, Samus and
	/// this instance so the table needs no captures.
	/// </summary>
	private void ApplyDraygonCue(Bosses.Draygon.DraygonEnemyState state, SuperMetroid.Core.Samus.SamusState samus, Bosses.Draygon.DraygonCue cue) =>
		cue.React(ApplyDraygonCueReactions, new ApplyDraygonCueContext(state, samus, this));
	private static DraygonCueReactions<ApplyDraygonCueContext> ApplyDraygonCueReactions { get; } =
		new(
			(start, context) =>
			{
				context.State.BodyPart.SetAnimation(start.Body);
				context.State.EyePart.SetAnimation(start.Eye);
				context.State.TailPart.SetAnimation(start.Tail);
				context.State.ArmsPart.SetAnimation(start.Arms);
				// Stepping all four clocks makes every part change frame on its next update, so
				// the new animations start in step.
				context.State.Arms.AnimationClock.StepOnNextUpdate();
				context.State.Tail.AnimationClock.StepOnNextUpdate();
				context.State.Eye.AnimationClock.StepOnNextUpdate();
				context.State.Body.AnimationClock.StepOnNextUpdate();
			},
			(track, context) => Track(context.State.EyeTracking, track.Facing),
			(shift, context) => context.State.BodyPictureShift = shift.Shift,
			(sound, context) => context.Owner.RequestDraygonSound(sound.Sound),
			(dying, context) =>
				context.Owner.SpawnRandomDyingDraygonEffect(context.State, dying.Kind),
			(_, context) =>
			{
				// Held tail and arms cannot damage during the queued suit-grab
				// pause; both tables finish at Rest and stand until release.
				context.State.TailPart.StartAnimation(DraygonSegment.Rest);
				context.State.ArmsPart.StartAnimation(DraygonSegment.Rest);
			},
			(_, context) =>
				context.State.Body.Contact = context.State.Body.Contact.With(SuperMetroid.Core.Enemies.EnemyContact.IgnoresSamus),
			(_, context) => context.State.Step = DraygonPhaseSteps.ReleaseSamus(),
			(_, context) =>
				context.Owner.ApplyDraygonTailWhipHit(context.State, context.Samus),
			(goop, context) => context.Owner.SpawnDraygonGoop(context.State, goop.Direction)
		);
	private void RequestDraygonSound(
		SuperMetroid.Core.Audio.SoundEffectId sound) =>
		_audio.QueueEnemySound(sound, SuperMetroid.Core.Compatibility.SoundRequestPriority.Normal);
	internal void RequestDraygonMusic(
		SuperMetroid.Core.Audio.MusicRequest request) =>
		_audio.QueueEnemyMusic(new SuperMetroid.Core.Audio.DelayedMusicRequest(
			request,
			SuperMetroid.Core.Audio.MusicQueueDelay.Shortest));
	/// <summary>
	/// Offsets are written for a right-facing Draygon; a left-facing one mirrors X, e.g. (24, -32)
	/// becomes (-24, -32).
	/// </summary>
	internal static Spatial.Offset16<Spatial.RoomPixels> TowardFacing(
		Spatial.Offset16<Spatial.RoomPixels> facingRight,
		Spatial.HorizontalDirection facing) =>
		facing == Spatial.HorizontalDirection.Right
			? facingRight
			: facingRight.MirroredX();
	/// <summary>
	/// Spawns breath bubbles on the eye's cadence, 24px in the facing
	/// direction and 32px up, then turns the eye toward Samus whenever the
	/// aim angle from that point changes.
	/// </summary>
	internal void TrackSamusWithDraygonEye(
		DraygonEnemyState state,
		SuperMetroid.Core.Samus.SamusState samus,
		SuperMetroid.Core.Spatial.HorizontalDirection facing)
	{
		var eye = state.Eye;
		// The breath point also serves as the aim origin below, so bubbles and eye tracking share
		// one reference point.
		var breath = TowardFacing(
			new Spatial.Offset16<Spatial.RoomPixels>(24, -32),
			facing);
		if (DraygonCadenceDefinitions.EyeBreathBubble.IsDue(
			eye.FrameCounter))
			_projectiles.SpawnDustOrExplosion(
				new Spatial.Position16<
					Spatial.RoomPixels>(
					OffRoomPlaces.Place(eye.Position.X.Whole + breath.X),
					OffRoomPlaces.Place(eye.Position.Y.Whole + breath.Y)),
				SuperMetroid.Core.Enemies.Projectiles.DustExplosionAnimation.LongDraygonBreathBubbles);
		var eyePosition = eye.Position.Whole + breath;
		var angle = EnemyMath.CalculateAimAngle(
			samus.Position.Whole - eyePosition);
		var tracking = state.EyeTracking;
		// The look animation restarts only when the angle changes, so an unchanged angle leaves
		// the running animation alone.
		if (angle != tracking.LookAngle)
		{
			tracking.LookAngle = angle;
			// The angle is snapped to the nearest straight direction; EyeLooks covers Up, Right,
			// Down and Left.
			var looks = EyeLooks[angle.NearestStraightDirection()];
			DraygonSegment segment = facing == Spatial.HorizontalDirection.Right
				? looks.FacingRight
				: looks.FacingLeft;
			state.EyePart.StartAnimation(segment);
		}
	}
	private void SpawnRandomDyingDraygonEffect(
		Bosses.Draygon.DraygonEnemyState state,
		SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind kind)
	{
		// One random value feeds both scatter axes, so X and Y are not drawn independently.
		var random = _room.Random.Generate();
		// Subtracting 64 centres the scatter on the body, e.g. a scatter value of 0 places the
		// effect 64px left of or above the body, and 64 places it on the body.
		var offset = new Spatial.Offset16<Spatial.RoomPixels>(
			DraygonRandomDefinitions.DyingScatterX.Of(random) - DraygonArenaDefinitions.DyingScatterReach,
			DraygonRandomDefinitions.DyingScatterY.Of(random) - DraygonArenaDefinitions.DyingScatterReach);
		_effectActors.SpawnRoomEffectActor(
			state.Body.Position.Whole + offset, kind, SuperMetroid.Core.Enemies.SpriteGraphics.SharedStandard);
	}
	private void ApplyDraygonTailWhipHit(
	Bosses.Draygon.DraygonEnemyState state,
	SuperMetroid.Core.Samus.SamusState samus)
	{
		// Every path that damages Samus also restores the swoop speed; setting
		// the baseline here reproduces that restored value on contact.
		state.SwoopAcceleration =
			DraygonSwoopDefinitions.InitialAcceleration;
		// Only the suit reduction and hurt animation are reachable. Samus_Hurt
		// discards three visible inputs and starts the same invincibility and
		// flash timers; the remaining physics results do not escape the routine.
		SuperMetroid.Core.Samus.SamusSuitDamage.Hurt(
			samus, state.BodyOccupant.Definition.Damage);
		// This is the only Draygon path into the shared Fx_Screenshake_Start:
		// typed amplitude and phase replace its packed parameter, while its
		// strong vertical 32-block room scan stays the cited ROM topology.
		_earthquake.Start(new SuperMetroid.Core.Earthquakes.EarthquakeShake(
			SuperMetroid.Core.Earthquakes.EarthquakeStrength.Strong,
			SuperMetroid.Core.Earthquakes.EarthquakeDirection.Vertical,
			SuperMetroid.Core.Earthquakes.EarthquakeReach.RoomBlocks),
			32);
		// The dust cloud appears at Samus's X and 16px below her position.
		_effectActors.SpawnRoomEffectActor(
			new Spatial.Position16<Spatial.RoomPixels>(
				samus.Position.X.Whole,
				samus.Position.Y.Whole + DraygonArenaDefinitions.TailHitDustBelowSamus),
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind.BigDustCloud,
			SuperMetroid.Core.Enemies.SpriteGraphics.SharedStandard);
	}
	internal void SpawnDraygonGoop(
		SuperMetroid.Core.Bosses.Draygon.DraygonEnemyState state,
		SuperMetroid.Core.Spatial.HorizontalDirection direction)
	{
		var goop = _projectiles.AllocateEnemyProjectile(
			SuperMetroid.Core.Enemies.RoomEnemyProjectileKind.DraygonGoop,
			_shots.Goop,
			SuperMetroid.Core.Enemies.SpriteGraphics.SharedIn(DraygonColours.Goop),
			new DraygonProjectileAnimation(_shots.Goop, DraygonProjectileSegment.Goop));
		// With no free projectile slot the shot is dropped, and because the random value is drawn
		// after this check, a failed allocation leaves the room's random sequence untouched.
		if (goop is null)
			return;
		goop.Position =
			SuperMetroid.Core.Spatial.FixedPosition<SuperMetroid.Core.Spatial.RoomPixels>.FromWhole(
				state.Body.Position.Whole +
				(direction == SuperMetroid.Core.Spatial.HorizontalDirection.Right
					? DraygonArenaDefinitions.GoopSpawnMovingRight
					: DraygonArenaDefinitions.GoopSpawnMovingLeft));
		var randomValue = _room.Random.Generate();
		// A right-moving shot starts from HalfTurn plus QuarterTurn and a left-moving one from
		// HalfTurn; the random spread is added to either base.
		var angle =
			(direction == SuperMetroid.Core.Spatial.HorizontalDirection.Right
				? SuperMetroid.Core.Spatial.TrigonometryAngle.HalfTurn +
					SuperMetroid.Core.Spatial.TrigonometryAngle.QuarterTurn
				: SuperMetroid.Core.Spatial.TrigonometryAngle.HalfTurn) +
			new SuperMetroid.Core.Spatial.TrigonometryAngle(
				DraygonRandomDefinitions.GoopAngleSpread.Of(randomValue));
		// Goop always launches at speed 2; only the angle varies.
		SetDraygonProjectileVelocity(_shots.Goop, goop, angle, 2);
	}
	/// <summary>
	/// Starts the owner's angled flight for the projectile at the caller's
	/// angle and speed; no random angle is consumed.
	/// </summary>
	internal static void SetDraygonProjectileVelocity(
		DraygonShots.DraygonShotBehavior owner,
		EnemyProjectile projectile,
		TrigonometryAngle angle,
		int speed) =>
		Ensure.NotNull(owner, nameof(owner))
			.Flights.Start(projectile, AngledFlightState.Launch(angle, speed));
	private readonly record struct ApplyDraygonCueContext(
		Bosses.Draygon.DraygonEnemyState State,
		SuperMetroid.Core.Samus.SamusState Samus,
		DraygonParts Owner);
	private static readonly IdentityTable<StraightDirection, EyeLooksByFacing> EyeLooks = new(new Dictionary<StraightDirection, EyeLooksByFacing>
	{
		[StraightDirection.Up] = new(
			DraygonSegment.EyeFacingRightLookingUp,
			DraygonSegment.EyeFacingLeftLookingUp),
		[StraightDirection.Right] = new(
			DraygonSegment.EyeFacingRightLookingRight,
			DraygonSegment.EyeFacingLeftLookingRight),
		[StraightDirection.Down] = new(
			DraygonSegment.EyeFacingRightLookingDown,
			DraygonSegment.EyeFacingLeftLookingDown),
		[StraightDirection.Left] = new(
			DraygonSegment.EyeFacingRightLookingLeft,
			DraygonSegment.EyeFacingLeftLookingLeft),
	});
	private readonly record struct EyeLooksByFacing(
		DraygonSegment FacingRight,
		DraygonSegment FacingLeft);
}

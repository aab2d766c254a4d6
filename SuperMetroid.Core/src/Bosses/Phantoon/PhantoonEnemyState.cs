/*
 * Holds the whole state of the Phantoon boss: four parts for body, eye, tentacles and mouth, each
 * bound to a room place and to this state, plus the phase, its countdown and per-attack
 * sub-states. The body's hit area changes in two steps: ShowBody records the wanted area and
 * starts the body animation, and BodyPictureShown applies it afterwards. Through IBossBodyShowing
 * it reports the body's whole-pixel position and never reports the body hidden.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public sealed partial class PhantoonEnemyState : IBossBodyShowing
{
	internal BossBodyParts BodyParts { get; }

	/// <summary>
	/// Holds the mouth, tentacles and eye in that order, leaving out the body part.
	/// </summary>
	internal IReadOnlyList<PhantoonPart> CarriedParts { get; }

	internal PhantoonColours Colours { get; } = new PhantoonColours();

	public PhantoonPart BodyPart { get; }

	internal PhantoonBodyHitArea BodyHitArea { get; private set; }

	private PhantoonBodyHitArea RequestedBodyHitArea { get; set; }

	internal void ShowBody(PhantoonBodyHitArea area)
	{
		// Only the request is stored here, so the hit area keeps its old value until
		// BodyPictureShown copies this across.
		RequestedBodyHitArea = area;
		BodyPart.StartAnimation(PhantoonPartSegment.Body);
	}

	/// <summary>
	/// Called before any ShowBody, this copies the property's default value.
	/// </summary>
	internal void BodyPictureShown() => BodyHitArea = RequestedBodyHitArea;

	public PhantoonPart EyePart { get; }

	public PhantoonPart TentaclesPart { get; }

	public PhantoonPart MouthPart { get; }

	public RoomEnemyPlace Body => BodyPart.Place;

	public RoomEnemyOccupant BodyOccupant { get; }

	public RoomEnemyPlace Eye => EyePart.Place;

	public RoomEnemyPlace Tentacles => TentaclesPart.Place;

	public RoomEnemyPlace Mouth => MouthPart.Place;

	public PhantoonPhase Phase { get; internal set; } = PhantoonPhase.SpawnStartingFlames;

	public BossCountdown PhaseWait { get; } = new();

	public PhantoonPatternChoice NextPattern { get; internal set; }

	public PhantoonWindowEnd WindowEnd { get; internal set; }

	public PhantoonStartingFlamesState StartingFlames { get; } = new();

	public PhantoonFigureEightState FigureEight { get; } = new();

	public PhantoonSwoopState Swoop { get; } = new();

	public PhantoonRoundState Round { get; } = new();

	public PhantoonCasualFlameBurst CasualFlames { get; } = new();

	private int rageWaveCount;

	public int RageWaveCount
	{
		get => rageWaveCount;
		// Checked by Ensure.AtLeastZero before it is stored.
		internal set => rageWaveCount = Ensure.AtLeastZero(value, "value");
	}

	public PhantoonFadeProgress BodyFade { get; } = new();

	public PhantoonFadeProgress ShipPowerOn { get; } = new();

	public PhantoonWaveState Wave { get; } = new();

	public PhantoonBodyVisibilityRequest BodyVisibilityRequest { get; internal set; }

	public PhantoonDeathState Death { get; } = new();

	public bool Translucent { get; internal set; }

	/// <summary>
	/// Starts at the first entry of MaterializationSounds.
	/// </summary>
	public ListStep<SoundEffectId> NextMaterializationSound { get; internal set; } = ListStep<SoundEffectId>.FirstOf(PhantoonSoundDefinitions.MaterializationSounds);

	public bool BossDefeatPersisted { get; internal set; }

	public PhantoonBodyWaveEffect BodyWave { get; } = new();

	public PhantoonBodyVisibilityEffect BodyVisibility { get; } = new();

	internal PhantoonEnemyState(RoomEnemyOccupant bodyOccupant, RoomEnemyPlace body, RoomEnemyPlace eye, RoomEnemyPlace tentacles, RoomEnemyPlace mouth)
	{
		BodyOccupant = bodyOccupant;
		BodyPart = new PhantoonPart(this, body, PhantoonPartSegment.Body);
		// The eye starts closed and the mouth starts in its initial segment.
		EyePart = new PhantoonPart(this, eye, PhantoonPartSegment.EyeClosed);
		TentaclesPart = new PhantoonPart(this, tentacles, PhantoonPartSegment.Tentacles);
		MouthPart = new PhantoonPart(this, mouth, PhantoonPartSegment.MouthInitial);
		BodyParts = new BossBodyParts(BossBodyOwner.Phantoon);
		CarriedParts = [MouthPart, TentaclesPart, EyePart];
	}

	Position16<RoomPixels>? IBossBodyShowing.BodyPlacement => Body.Position.Whole;

	/// <summary>
	/// Phantoon's body is never reported hidden, even while it is translucent or faded.
	/// </summary>
	bool IBossBodyShowing.BodyHidden => false;
}

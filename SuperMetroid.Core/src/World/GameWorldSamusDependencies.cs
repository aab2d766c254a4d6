/*
 * Collects the services that Samus's per-frame phases read into one record, and builds a new
 * SamusState from injected services. SamusInitialization holds six services from its constructor.
 * Each Initialize call first notifies the yard-kick tracking distance and then creates the state.
 */
namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

internal sealed partial record SamusFramePhasesDependencies : IStateGraphNode
{
    /// <summary>
    /// Every property is required, so an object initializer that leaves any of them out does not
    /// compile.
    /// </summary>
    public required IAttractSamusInput AttractDemo { get; init; }
    public required GameplayActionInput PlayerActions { get; init; }
    public required GameplayTimeFreeze Freeze { get; init; }
    public required GameTimeState GameTime { get; init; }
    public required FrameClock Clock { get; init; }
    public required GameplayOptions Options { get; init; }
    public required ActiveAssists Assists { get; init; }
    public required SamusFrameState Player { get; init; }
    public required SharedGameState System { get; init; }
    public required DoorPassage DoorPassage { get; init; }
}

internal sealed partial class SamusInitialization : IStateGraphNode
{
	/// <summary>
	/// The constructor only stores the services, and nothing is recorded or built until Initialize
	/// runs.
	/// </summary>
	public SamusInitialization(GameplayAudioRequests audioRequests, SamusOverreadServices overreads, UnauthoredBoostCadence unauthoredBoostCadence, BeamChargeState beamCharge, SamusArtworkBinding artwork, YardKickTrackingDistance yardKickDistance)
	{
		_audioRequests = audioRequests;
		_overreads = overreads;
		_unauthoredBoostCadence = unauthoredBoostCadence;
		_beamCharge = beamCharge;
		_artwork = artwork;
		_yardKickDistance = yardKickDistance;
	}

	internal SamusState Initialize()
	{
		// The notification comes before the state is built, so it is counted on every call,
		// including calls whose result is never used.
		_yardKickDistance.RecordSamusInitialization();
		// Each call gets new compatibility settings from ForNewSamus, but it passes the same
		// stored service objects, and only FramesBeyondAnimation is taken from the overread
		// services.
		return new SamusState(_audioRequests, _overreads.FramesBeyondAnimation, _unauthoredBoostCadence, SamusCompatibility.ForNewSamus(), _beamCharge, _artwork);
	}

    private SuperMetroid.Core.Audio.GameplayAudioRequests _audioRequests;

    private SuperMetroid.Core.Samus.SamusOverreadServices _overreads;

    private SuperMetroid.Core.Compatibility.UnauthoredBoostCadence _unauthoredBoostCadence;

    private SuperMetroid.Core.Samus.Projectiles.BeamChargeState _beamCharge;

    private SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding _artwork;

    private SuperMetroid.Core.Compatibility.YardKickTrackingDistance _yardKickDistance;
}

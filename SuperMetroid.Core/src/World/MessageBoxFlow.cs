using System.IO;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.World;

/// <summary>
/// What waits on a message-box close, and what closing it does. The outcome taken on
/// opening is kept until that box closes; the closed step — the answered choice or
/// absence — decides what the waited-on consequence becomes, and a choice that
/// waited on none stops here. Collectible text, save completions and the suit
/// pickup finish around the close machinery; a save-station choice
/// is resolved by <see cref="RoomObjectSystem"/>, whose answer is carried out
/// as this frame's persistence.
/// </summary>
internal sealed partial class MessageBoxFlow : IStateGraphNode
{
    private readonly GameplayTimeFreeze _freeze;
    private readonly HudState _hud;
    private readonly SamusSuitPickupState _suitPickup;
    private readonly SharedGameState _system;
    private readonly GameplayAudioRequests _audioRequests;
    private MessageBoxOutcome? _awaitingClose;
    private readonly List<SoundRequest> _sounds = [];

    internal MessageBoxFlow(MessageBoxFlowDependencies dependencies)
    {
        _freeze = dependencies.Freeze;
        _hud = dependencies.Hud;
        _suitPickup = dependencies.SuitPickup;
        _system = dependencies.System;
        _audioRequests = Ensure.NotNull(dependencies.AudioRequests, "dependencies.AudioRequests");
    }

    /// <summary>
    /// Holds the room until the message box this room opened closes, and says what
    /// closing it accomplishes. An outcome already waiting would be lost, so a
    /// second opening before a close is a fault, never a quiet replacement.
    /// </summary>
    internal void Await(MessageBoxOutcome outcome)
    {
        Ensure.NotNull(outcome, nameof(outcome));
        // An outcome still waiting is never overwritten, because losing it would drop what its
        // box's close should do.
        if (_awaitingClose is not null)
            throw new InvalidDataException($"{outcome} attempted to replace {_awaitingClose}, which still waits for its message box.");

        _awaitingClose = outcome;
    }

    /// <summary>The option cursor stepped inside an open save-station box.</summary>
    internal void SaveChoiceMoved()
        => _sounds.Add(new SoundRequest((SoundEffectId)SamusSound.MenuCursor, SoundRequestPriority.Normal));

    /// <summary>The Gunship's saving sound starts.</summary>
    internal void GunshipSavingSoundStarted()
    {
        _sounds.Add(new SoundRequest((SoundEffectId)SamusSound.Saving, SoundRequestPriority.Normal));
    }

    public IReadOnlyList<SoundRequest> TakeSounds()
    {
        // Copied before clearing, so each queued sound is handed out exactly once and the returned
        // list stays intact.
        var sounds = _sounds.ToArray();
        _sounds.Clear();
        return sounds;
    }

    /// <summary>
    /// The close a message box just completed, with what waited on it. On an answered
    /// close it returns the station save the answer earned, for the frame to persist.
    /// Otherwise it completes a waiting save station and the collectible message,
    /// updates the counters unless the frame is suspended, and begins a suit pickup
    /// that waited on the box over <paramref name="samus"/>.
    /// </summary>
    internal SaveStationPersistenceRequest? ResolveClosedMessageBox(MessageBoxStep.Closed closing, bool frameSuspended,
        RoomScope room, SamusState samus)
    {
        Ensure.NotNull(closing, nameof(closing));
        // Cleared before any check, so even a thrown mismatch leaves nothing waiting and the next
        // Await can proceed.
        var outcome = _awaitingClose;
        _awaitingClose = null;
        if (closing is MessageBoxStep.Answered answered)
        {
            // Only the two save outcomes accept an answer; any other waiting outcome, including
            // none, throws.
            return outcome switch
            {
                MessageBoxOutcome.GunshipSaveAnswer gunship => ResolveGunshipSaveAnswer(gunship.Prompt, answered.Choice),
                MessageBoxOutcome.SaveConfirmation saving => ResolveSaveConfirmation(room, saving.Station, answered.Choice),
                _ => throw new InvalidDataException($"The message box closed with {answered.Choice}, but what waited on it ('{outcome}') waits for no answer."),
            };
        }

        // Save prompts need an answer, so closing without one is a fault.
        if (outcome is MessageBoxOutcome.GunshipSaveAnswer or MessageBoxOutcome.SaveConfirmation)
            throw new InvalidDataException($"{outcome} waited for an answer its message box closed without.");
        if (outcome is MessageBoxOutcome.SaveCompletion activation)
            room.RoomObjects.Stations.CompleteSaveStation(activation.Station);
        // Runs on every unanswered close, even when nothing waited.
        room.RoomObjects.CollectibleObjects.CompleteCollectibleMessage(room.LevelData);
        // A suspended frame leaves the counters untouched.
        if (!frameSuspended)
            _hud.UpdateGameplayCounters(samus, _audioRequests, _freeze.TimeIsFrozen);
        if (outcome is MessageBoxOutcome.SuitTransformation suit)
        {
            // The elevator status is reset before the suit pickup begins at the camera's current
            // position.
            room.Enemies.Elevator.ResetStatus();
            _suitPickup.Begin(samus, room.Camera.PixelPosition, suit.Suit);
        }

        return null;
    }

    /// <summary>
    /// The Gunship's save choice was answered: the prompt takes the answer and the
    /// pad sound plays; a yes marks the Gunship's station used and asks for the save.
    /// </summary>
    private SaveStationPersistenceRequest? ResolveGunshipSaveAnswer(Enemies.Gunship.GunshipSavePrompt prompt, SaveChoice choice)
    {
        prompt.Answer();
        // The pad sound plays on any answer, yes or not.
        _sounds.Add(new SoundRequest((SoundEffectId)RoomSound.GunshipPadOpening, SoundRequestPriority.Normal));
        if (choice != SaveChoice.Yes)
            return null;

        // A yes always saves at the fixed Gunship station, not at one carried by the prompt.
        var station = LoadStationDefinitions.Gunship;
        _system.MarkSaveStationUsed(station);
        return new SaveStationPersistenceRequest(station);
    }

    /// <summary>
    /// The save-station choice a box closed with: a confirmed save spawns the
    /// station's electricity, marks the station used and asks for the save.
    /// </summary>
    private SaveStationPersistenceRequest? ResolveSaveConfirmation(RoomScope room, SaveStationActivation station, SaveChoice choice)
    {
        // A false result means no save: no electricity, no station marked, nothing persisted.
        if (!room.RoomObjects.Stations.ResolveSaveStationConfirmation(station, choice, room.LevelData))
            return null;

        room.Enemies.SaveStationElectricity.Spawn(station.Block);
        _system.MarkSaveStationUsed(station.SavesAt);
        return new SaveStationPersistenceRequest(station.SavesAt);
    }
}

/*
 * Runs Samus's death sequence over display, frame-boundary, sprite-buffer and player state
 * supplied by a dependencies record. Starting the sequence requires gameplay movement to be
 * enabled. Each per-frame method opens an accepted frame with the controller input, starts the
 * sprite buffer, draws at the room camera's pixel position and then finalizes the buffer.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime;

internal sealed partial class DeathSequenceRunner
{
    /// <summary>
    /// Lists the four fields by nameof, so a rename is picked up automatically.
    /// </summary>
    [StateGraphConstructor([nameof(_display), nameof(_frameBoundary), nameof(_sprites), nameof(_player)])]
    private partial DeathSequenceRunner(IStateGraphReader __reader, StateGraphRestore __restore);
    private readonly GameplayDisplayState _display;
    private readonly AcceptedFrameBoundary _frameBoundary;
    private readonly SpriteFrameBuffer _sprites;
    private readonly SamusFrameState _player;

    internal DeathSequenceRunner(DeathSequenceRunnerDependencies dependencies)
    {
        _display = dependencies.Display;
        _frameBoundary = dependencies.FrameBoundary;
        _sprites = dependencies.Sprites;
        _player = dependencies.Player;
    }

    public void BeginDeathSequenceAfterMusicWait(RoomScope room, SamusState samus)
    {
        // Fails loudly instead of starting the sequence when gameplay movement is off.
        if (!_player.GroundedSamusMovementEnabled)
        {
            throw new InvalidOperationException("Death sequence requires Samus's gameplay movement.");
        }

        // Hands the camera position at the moment the sequence starts to the sequence's Begin.
        samus.DeathSequence.Begin(samus, room.Camera.PixelPosition);
    }

    /// <summary>
    /// Draws the current Samus frame without flicker and never steps the sequence, so calling it
    /// leaves the death state unchanged.
    /// </summary>
    public void DrawFatalSamusFrame(ControllerButton controllerInput, RoomScope room, SamusState samus)
    {
        _frameBoundary.BeginAcceptedFrame(controllerInput);
        _sprites.BeginFrame();
        samus.Presentation.DrawWithoutFlicker(samus, _sprites, room.Camera.PixelPosition, _display.ActiveTurningFloor);
        _sprites.FinalizeFrame();
    }

    public SamusDeathSequenceStepResult StepDeathSequenceFrame(
        ControllerButton controllerInput,
        RoomScope room,
        SamusState samus,
        SamusDeathSequencePhase.Begun dying)
    {
        _frameBoundary.BeginAcceptedFrame(controllerInput);
        _sprites.BeginFrame();
        // Advances one frame with the player's colours and the artwork's death steps; the returned
        // draws are rendered next, and the result goes back to the caller.
        var result = samus.DeathSequence.Step(samus, dying, _player.Colours, samus.Artwork.Body.DeathSteps);
        samus.DeathSequence.Draw(result.Draws, samus, _sprites, room.Camera.PixelPosition, _display.ActiveTurningFloor);
        _sprites.FinalizeFrame();
        return result;
    }
}

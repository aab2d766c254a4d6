using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Steps the animation of each enemy that animates itself, and shows a boss part's selected frame
/// on its body once the part is drawn.
/// </summary>
internal sealed partial class EnemyAnimationPlayer : IStateGraphNode
{
    private readonly EnemyPresentation presentation;

    internal EnemyAnimationPlayer(EnemyPresentation presentation) =>
        this.presentation = Ensure.NotNull(presentation);

    /// <summary>
    /// An enemy whose entity animates with a cue context is stepped with this frame's Samus, level,
    /// camera and held input; any other enemy's frame is left to its own AI.
    /// </summary>
    internal static void AdvanceAnimation(
        RoomEnemyPlace place,
        SamusState samus,
        RoomLevelData level,
        Position16<RoomPixels> camera,
        GameplayAction controllerInput)
    {
        if (Ensure.NotNull(place).Entity is IEnemyTypedAnimation typed)
        {
            typed.AdvanceTypedAnimation(new EnemyAnimationCueContext
            {
                Samus = Ensure.NotNull(samus),
                Level = Ensure.NotNull(level),
                Camera = camera,
                ControllerInput = controllerInput,
            });
        }
    }

    /// <summary>
    /// A boss part drawn as a body picture shows the body frame that stands for the frame it
    /// displays; a frame outside the body's own frames shows nothing new.
    /// </summary>
    internal static void DrawBossBodyFrame(RoomEnemyPlace place, RoomEnemyOccupant occupant, EnemyFrameId displayFrame)
    {
        if (Ensure.NotNull(place).Entity is IBossBodyFrames body && body.FindBodyFrame(displayFrame) is { } frame)
            body.BodyParts.ShowSelected(Ensure.NotNull(occupant).DefinitionId, displayFrame, frame);
    }
}

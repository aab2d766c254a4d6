/*
 * Maps each tube piece to a one-beat animation that shows a single fixed frame, then wraps each
 * piece in a whole-segment animation that holds at its end. Callers get new playback for a piece
 * from Starting, which reads the table built from Segments.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Body pieces drawn by the moving tube wave.
/// </summary>
/// <remarks>ROM topics: `Tube_Handler`; Mother Brain tube and tail art routines.</remarks>
internal static partial class MotherBrainTubeAnimations
{
    /// <summary>
    /// Each of the five listed pieces has exactly one held beat, so its picture never changes while
    /// it plays.
    /// </summary>
    internal static AnimationSegments<MotherBrainTubePiece, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new (
            new Dictionary<MotherBrainTubePiece, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
            {
            {
                MotherBrainTubePiece.BottomLeft,
                [Show(EnemyFrameId.MotherBrainTubeBendRight)]
            },
            {
                MotherBrainTubePiece.BottomRight,
                [Show(EnemyFrameId.MotherBrainTubeBendLeft)]
            },
            {
                MotherBrainTubePiece.BottomMiddleLeft,
                [Show(EnemyFrameId.MotherBrainTubeStraightLeft)]
            },
            {
                MotherBrainTubePiece.BottomMiddleRight,
                [Show(EnemyFrameId.MotherBrainTubeStraightRight)]
            },
            {
                MotherBrainTubePiece.Main,
                [Show(EnemyFrameId.MotherBrainTubeColumn)]
            },
            });

    /// <summary>
    /// Built once from every defined enum value, so building it relies on Segments holding an entry
    /// for each piece; ending in Holds keeps the single frame on screen.
    /// </summary>
    internal static Dictionary<MotherBrainTubePiece, Animation<MotherBrainTubePiece>>
        StartingAt { get; } =
        Enum
            .GetValues<MotherBrainTubePiece>()
            .ToDictionary(
                piece => piece,
                piece => new Animation<MotherBrainTubePiece>(
                    [Segments.Whole(piece)],
                    AnimationEnd.Holds));

    /// <summary>
    /// Each call makes a new playback at the start of that piece's shared animation; a value
    /// outside the enum has no key, and the dictionary indexer throws.
    /// </summary>
    internal static AnimationPlayback<MotherBrainTubePiece> Starting(
        MotherBrainTubePiece piece) =>
        new AnimationPlayback<MotherBrainTubePiece>(
            StartingAt[piece],
            AnimationPlace.StartOfAnimation);

    /// <summary>
    /// Wraps the frame as a HeldFrame beat so each entry in Segments stays one short line.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);
}

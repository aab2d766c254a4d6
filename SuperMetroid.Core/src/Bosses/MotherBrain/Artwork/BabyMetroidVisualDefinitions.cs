/*
 * Maps each of the three baby metroid frames to the enemy frame drawn for it, running from the
 * dark nuclei to the bright ones.
 */
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

internal static partial class BabyMetroidVisualDefinitions
{
    internal static EnemyFrameTable<BabyMetroidFrame> ShownFrames { get; } = new()
    {
        { BabyMetroidFrame.Closed, EnemyFrameId.BabyMetroidNucleiDark },
        { BabyMetroidFrame.HalfOpen, EnemyFrameId.BabyMetroidNucleiGlowing },
        { BabyMetroidFrame.WideOpen, EnemyFrameId.BabyMetroidNucleiBright }
    };
}

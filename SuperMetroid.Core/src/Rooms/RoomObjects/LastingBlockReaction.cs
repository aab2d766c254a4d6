using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>One frame of a lasting block reaction: what the frame sequence puts back over the reaction's footprint, how many times that frame is drawn before the next one, and an effect queued as the frame is played. The bytes LAST_BLOCK_REACTION_TABLE indexes carry a pointer, a delay and an effect (placed_block_effect_processing_instr_list_entry_00E);
/// a negative delay holds that frame until the player stands on the block facing its blocked side (item_00E63D_DONE / player_standing_on_block).</summary>
internal readonly partial record struct LastingBlockReactionFrame(RoomObjectDraw Draw, int Updates, SoundEffectId? SoundBefore = null)
{
    /// <summary>
    /// Stays Normal unless a frame sets it when it is built.
    /// </summary>
    public SoundRequestPriority SoundPriority { get; init; } = SoundRequestPriority.Normal;
    /// <summary>
    /// Built once from Draw when the frame is made, so every replay of the frame reuses the same
    /// drawn image.
    /// </summary>
    internal BlockReactionImage Image { get; } = new BlockReactionImage.Drawn(Draw);
}

/// <summary>What a lasting block reaction puts back over its footprint, once per reaction. It has no dynamic slot and plays no frame before its first (item_00E5D1_layer_1_draw in placed_block_effect_processing_instr_list_entry_00E). The first frame has no delay of its own: the reaction is drawn and its table entered on the next pass. Frames are in play order, final image last. A load stamp is the reverse: the resting image in effect at the spawn is put back where the block took its countdown value, and nothing re-plays.</summary>
internal sealed partial record LastingBlockReactionChange(int FirstFrameDelay, IReadOnlyList<LastingBlockReactionFrame> Frames)
{
    /// <summary>
    /// A load stamp replays nothing, so it carries no frames; the delay of 1 is the same next-pass
    /// entry every reaction has.
    /// </summary>
    internal static LastingBlockReactionChange MadeAtSpawn { get; } = new(1, []);
}

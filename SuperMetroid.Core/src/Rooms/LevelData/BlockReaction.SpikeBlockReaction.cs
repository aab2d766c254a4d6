/*
 * Wraps a SpikeReaction as a BlockReaction case with the Spike family, a key from
 * SpikeReactionKeys.Installed, and a reacting behavior.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record BlockReaction
{
    public sealed partial record SpikeBlockReaction(SpikeReaction Reaction) : BlockReaction
    {
        public override BlockReactionFamily Family => BlockReactionFamily.Spike;
        public override string Key => SpikeReactionKeys.Installed.Of(Reaction);
        public override RoomBlockBehavior Behavior => RoomBlockBehavior.Reacting(Reaction);
    }
}

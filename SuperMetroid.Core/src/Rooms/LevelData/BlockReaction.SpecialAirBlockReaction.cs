/*
 * Wraps a SpecialAirReaction as a BlockReaction case with the SpecialAir family, a key from
 * SpecialAirReactionKeys.Installed, and a reacting behavior.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record BlockReaction
{
    public sealed partial record SpecialAirBlockReaction(SpecialAirReaction Reaction) : BlockReaction
    {
        public override BlockReactionFamily Family => BlockReactionFamily.SpecialAir;
        public override string Key => SpecialAirReactionKeys.Installed.Of(Reaction);
        public override RoomBlockBehavior Behavior => RoomBlockBehavior.Reacting(Reaction);
    }
}

/*
 * Wraps a ShootableReaction as a BlockReaction case with the Shootable family, a key from
 * ShootableReactionKeys.Installed, and a reacting behavior.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

public abstract partial record BlockReaction
{
    public sealed partial record ShootableBlockReaction(ShootableReaction Reaction) : BlockReaction
    {
        public override BlockReactionFamily Family => BlockReactionFamily.Shootable;
        public override string Key => ShootableReactionKeys.Installed.Of(Reaction);
        public override RoomBlockBehavior Behavior => RoomBlockBehavior.Reacting(Reaction);
    }
}

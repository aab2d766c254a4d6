namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>What happens to Botwoon's corridor wall: cleared at once, or crumbled away, which opens the passage to the right.</summary>
public enum BotwoonWallMutation
{
    Clear,
    Crumble,
    OpenedRightPassage = Crumble,
}

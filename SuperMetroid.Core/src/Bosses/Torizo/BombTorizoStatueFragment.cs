namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The pieces of the crumbling Bomb Torizo statue, by their place in the statue.</summary>
internal enum BombTorizoStatueFragment
{
    TopMiddle,
    TopRight,
    MiddleLeft,
    Centre,
    MiddleRight,
    BottomLeft,
    BottomMiddle,
    BottomRight,
}

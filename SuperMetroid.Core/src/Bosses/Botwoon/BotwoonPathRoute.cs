namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The two kinds of route between Botwoon's holes: across the open room, or inside the wall.</summary>
internal enum BotwoonPathRoute
{
    Open,
    InsideWall,
}

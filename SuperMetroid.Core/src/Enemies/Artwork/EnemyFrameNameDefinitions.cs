namespace SuperMetroid.Core.Enemies.Artwork;

[StateGraph]
internal static partial class EnemyFrameNameDefinitions
{
}

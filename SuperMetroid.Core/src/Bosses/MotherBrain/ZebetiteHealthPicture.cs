using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Each entry pairs a health threshold with the picture shown for it.
/// </summary>
internal readonly partial record struct ZebetiteHealthPicture(int MinimumHealth, EnemyFrameId Picture);

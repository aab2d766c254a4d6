using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>A boss part drawn as a body picture: the body frame that stands for a selected frame.</summary>
internal interface IBossBodyFrames
{
    /// <summary>Null for a frame outside the body's own frames.</summary>
    BossBodyFrame? FindBodyFrame(EnemyFrameId selected);

    /// <summary>The body the part's frames are shown on.</summary>
    BossBodyParts BodyParts { get; }
}

namespace SuperMetroid.AssetExtraction.Bosses;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core;

/// <summary>One owner's structural-body spritemap sheet + its frame lookup.</summary>
internal sealed partial record ComposedBossBodySheet(
    BossBodyOwner Owner,
    ComposedSpriteSheet Sheet,
    IReadOnlyDictionary<string, ComposedBossBodyFrame> Frames) : IStateGraphNode;

/// <summary>One structural-body spritemap picture and its depth.</summary>
internal sealed partial record ComposedBossBodyPicture(string Picture, BossBodyDepth Depth) : IStateGraphNode;

/*
 * Holds the assembled frames of extended-spritemap enemies. Each component pairs a screen offset
 * with spritemap parts. The catalog wraps its frames and their display-frame mapping in one
 * selection and hands lookups to EnemyExtendedFrames. The document record carries the installed
 * version and the frames by name.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// One extended-spritemap tile inside an independently assembled frame.
/// </summary>
[StateGraph]
internal readonly partial record struct EnemyExtendedDrawComponent(Offset16<ScreenPixels> Offset, EnemySpritemapParts Parts);

[StateGraph]
public sealed partial class EnemyExtendedFrameCatalog
{
	internal readonly EnemyExtendedFrameSelection selection;

	internal EnemyExtendedFrameCatalog(Dictionary<EnemyFrameId, EnemyExtendedDrawComponent[]> frames, Dictionary<EnemyFrameId, EnemyFrameId> displayFrames)
	{
		selection = new EnemyExtendedFrameSelection(frames, displayFrames);
	}

	internal bool TryGetDisplay(EnemyFrameId frame, out ReadOnlyMemory<EnemyExtendedDrawComponent> components)
	{
		return EnemyExtendedFrames.TryGetDisplay(this, frame, out components);
	}
}

[StateGraph]
public sealed partial record EnemyExtendedFrameDocument
{
	public required int Version { get; init; }
	public required Dictionary<string, EnemyExtendedVisualComponent[]> Frames { get; init; }
	/// <summary>
	/// Unlike Version and Frames, this member is not required, so a document can be built without
	/// it.
	/// </summary>
	public Dictionary<string, string> DisplayFrames { get; init; }
}

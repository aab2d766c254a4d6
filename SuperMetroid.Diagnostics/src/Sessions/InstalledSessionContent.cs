using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend;

namespace SuperMetroid.Diagnostics.Sessions;

/// <summary>
/// Fully installed shell content: local artwork and audio assets.
/// </summary>
[StateGraph]
public sealed partial record InstalledSessionContent(
	[property: StateGraph]
	GameArtwork Artwork,
	[property: StateGraph]
	ClipAudioLibrary AudioClips) : IInstalledSessionContent;

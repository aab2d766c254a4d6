/*
 * Blend operations, colour channels and flags for the layers being blended.
 */
using System;

namespace SuperMetroid.Core.Assets;

public enum BlendOperation
{
	Add,
	Subtract,
}

/// <summary>
/// The values are powers of two, so Foreground|Actors is 5.
/// </summary>
[Flags]
public enum BlendedLayers
{
	Foreground = 1,
	Background = 2,
	Actors = 4,
	Backdrop = 8,
}

public enum ColorChannel
{
	Red,
	Green,
	Blue,
}

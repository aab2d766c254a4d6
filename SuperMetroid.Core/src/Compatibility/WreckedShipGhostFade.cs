using System.Collections.Immutable;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The Wrecked Ship ghost's sixteen-colour fade: the colours shown, the colours it fades toward, and which effect
/// last changed them.
/// </summary>
[StateGraphCatalog]
public readonly partial struct WreckedShipGhostFade
{
	/// <summary>The ghost's own sixteen colours.</summary>
	public static ImmutableArray<RgbColor> GhostColours => WreckedShipGhostFadeDefinitions.GhostColours;

	internal const int ColourCount = 16;

	readonly ImmutableArray<FadeLevelColour> shown;

	internal readonly ImmutableArray<FadeLevelColour> target;

	readonly Effect fade;

	/// <summary>
	/// One change is counted per channel moved, so a single step can count up to 48 changes.
	/// </summary>
	static readonly ColorChannel[] Channels = [ColorChannel.Red, ColorChannel.Green, ColorChannel.Blue];

	WreckedShipGhostFade(
		ImmutableArray<FadeLevelColour> shown,
		ImmutableArray<FadeLevelColour> target,
		Effect fade,
		Effect changedBy,
		int stepsChanged)
	{
		this.shown = shown;
		this.target = target;
		this.fade = fade;
		ChangedBy = changedBy;
		StepsChanged = stepsChanged;
	}

	/// <summary>The fade the ghost arrives in, dark on every one of its sixteen colours.</summary>
	public static WreckedShipGhostFade Dark { get; } =
		new(Black(), Black(), fade: Effect.Dark, changedBy: Effect.Dark, stepsChanged: 0);

	/// <summary>The colours the draw is given.</summary>
	public ImmutableArray<RgbColor> Shown => [.. shown.Select(static levels => levels.ToColour())];

	/// <summary>Which effect last changed a colour, or is running now; <see cref="Effect.Dark"/> for neither.</summary>
	public Effect ChangedBy { get; }

	/// <summary>How many steps the current <see cref="ChangedBy"/> has run for.</summary>
	public int StepsChanged { get; }

	/// <summary>
	/// Raises every colour whose red is below full by one level; colours already at full red are left as they are.
	/// </summary>
	public WreckedShipGhostFadeStep Brightened()
	{
		// MoveToImmutable throws unless the builder is filled to its capacity, so one entry is
		// added for every shown colour.
		var next = ImmutableArray.CreateBuilder<FadeLevelColour>(ColourCount);
		var changes = 0;
		foreach (var level in shown)
		{
			// 31 is the highest level a channel holds.
			if (level.Red >= 31)
			{
				next.Add(level);
				continue;
			}

			next.Add(RaisedOneLevel(level));
			changes++;
		}

		return Stepped(next.MoveToImmutable(), changes, Effect.Brightening);
	}

	/// <summary>
	/// Sets the ghost's own colours as the fade's target, with <see cref="Effect.Materializing"/> as the running fade.
	/// </summary>
	public WreckedShipGhostFade Materializing(IReadOnlyList<RgbColor> ownColours)
	{
		Ensure.NotNull(ownColours);
		// The target is read by index alongside the shown colours, so it must hold exactly
		// sixteen.
		if (ownColours.Count != ColourCount)
		{
			throw new ArgumentException(
				$"The Wrecked Ship ghost has {ColourCount} colours, not {ownColours.Count}.", nameof(ownColours));
		}

		// The shown colours and the step counter carry over; only the next step that changes a
		// colour records the new effect.
		return new(
			shown,
			[.. ownColours.Select(FadeLevelColour.Of)],
			Effect.Materializing,
			ChangedBy,
			StepsChanged);
	}

	/// <summary>
	/// Sets white on every colour as the fade's target, with <see cref="Effect.Vanishing"/> as the running fade.
	/// </summary>
	public WreckedShipGhostFade Vanishing() =>
		new(
			shown,
			[.. Enumerable.Repeat(FadeLevelColour.Of(RgbColor.White), ColourCount)],
			Effect.Vanishing,
			ChangedBy,
			StepsChanged);

	/// <summary>
	/// Moves each channel of each shown colour one level toward its target, counting every channel moved.
	/// </summary>
	public WreckedShipGhostFadeStep SteppedTowardTarget()
	{
		var next = ImmutableArray.CreateBuilder<FadeLevelColour>(ColourCount);
		var changes = 0;
		for (var index = 0; index < ColourCount; index++)
		{
			var colour = shown[index];
			var targetted = target[index];
			foreach (var channel in Channels)
			{
				var actual = colour[channel];
				var wanted = targetted[channel];
				if (actual == wanted)
				{
					continue;
				}

				// Each channel moves at most one level per step, so a channel ten levels from its
				// target needs ten steps.
				colour = colour.With(channel, actual + (actual > wanted ? -1 : 1));
				changes++;
			}

			next.Add(colour);
		}

		return Stepped(next.MoveToImmutable(), changes, fade);
	}

	/// <summary>
	/// A step that changes nothing returns this fade as it is, leaving the counter untouched;
	/// otherwise the count goes on only while the same effect keeps changing colours, and restarts
	/// at 1 when another takes over.
	/// </summary>
	WreckedShipGhostFadeStep Stepped(ImmutableArray<FadeLevelColour> next, int changes, Effect change) =>
		changes == 0
			? new(this, changes)
			: new(new(next, target, fade, change, stepsChanged: ChangedBy == change ? StepsChanged + 1 : 1), changes);

	static ImmutableArray<FadeLevelColour> Black() =>
		[.. Enumerable.Repeat(FadeLevelColour.Of(RgbColor.Black), ColourCount)];

	/// <summary>
	/// Raises each channel one level, red's overflow carrying into green and green's into blue, each wrapping at 32.
	/// </summary>
	static FadeLevelColour RaisedOneLevel(FadeLevelColour colour)
	{
		var red = colour.Red + 1;
		// Each channel rises by one plus the carry from the one before: red 30, green 31, blue 5
		// becomes red 31, green 0, blue 7.
		var green = colour.Green + 1 + red / 32;
		var blue = colour.Blue + 1 + green / 32;
		return new(red % 32, green % 32, blue % 32);
	}

	/// <summary>
	/// The effects that change the ghost's colours.
	/// </summary>
	public enum Effect
	{
		Dark,
		Brightening,
		Materializing,
		Vanishing,
	}
}

/// <summary>
/// The Wrecked Ship ghost's colour table.
/// </summary>
[StateGraphCatalog]
internal static partial class WreckedShipGhostFadeDefinitions
{
	/// <summary>
	/// The ghost's sixteen colours, in the order the draw lists them.
	/// </summary>
	internal static ImmutableArray<RgbColor> GhostColours { get; } =
	[
		new(0, 0, 115),
		new(255, 255, 173),
		new(189, 189, 132),
		new(74, 74, 16),
		new(41, 41, 0),
		new(214, 214, 156),
		new(173, 173, 107),
		new(132, 132, 74),
		new(115, 115, 57),
		new(255, 115, 0),
		new(255, 0, 0),
		new(198, 0, 0),
		new(82, 0, 0),
		new(206, 173, 8),
		new(82, 57, 0),
		new(41, 16, 0),
	];
}

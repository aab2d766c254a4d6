/*
 * Decides and checks which picture a colour effect's frames are overlaid on. OfGameplay picks one
 * of the shared targets from the colour group in the effect's definition. Each target's Accept
 * throws InvalidOperationException when a definition's colours do not belong to what that target
 * shows. Owner targets also have Show, which adds a shown frame to the matching list in
 * ColourEffectFramesOnOwners. Room and screen targets have no Show.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>Where a colour effect's fragment is overlaid.</summary>
[StateGraph]
internal abstract partial record ColourEffectTarget
{
	/// <summary>
	/// The four parameterless targets are single shared instances, so callers can hand them out
	/// without building new ones.
	/// </summary>
	internal static ColourEffectTarget RoomPictures { get; } = new OnRoomPictures();

	internal static ColourEffectTarget ScreenPictures { get; } = new OnScreenPictures();

	internal static ColourEffectTarget SamusSuit { get; } = new OnSamusSuit();

	internal static ColourEffectTarget EscapeShutters { get; } = new OnEscapeShutters();

	internal abstract void Accept(ColourEffectId effect, ColourEffectDefinition definition);

	/// <summary>
	/// The private constructor means only the nested records can derive, which keeps the set of
	/// targets closed.
	/// </summary>
	private ColourEffectTarget()
	{
	}

	/// <summary>
	/// The checks run in order: room colours, then suit colours, then the shutters. A group found
	/// in both the room and suit sets therefore yields RoomPictures. ScreenPictures is never
	/// returned from here.
	/// </summary>
	internal static ColourEffectTarget OfGameplay(ColourEffectId effect)
	{
		ColourEffectColours colours = ColourEffectAnimations.Definition(effect).Colours;

		if (ColourEffectRoomColourDefinitions.RoomColours.Contains(colours))
		{
			return RoomPictures;
		}

		if (ColourEffectSamusColourDefinitions.SuitColours.Contains(colours))
		{
			return SamusSuit;
		}

		if (colours == ColourEffectColours.TourianShutters)
		{
			return EscapeShutters;
		}

		// Enemy colours are refused rather than mapped, because an enemy target needs the enemy
		// itself, which this method is never given.
		throw new InvalidOperationException(
			ColourEffectEnemyColourDefinitions.EnemyColours.Contains(colours)
				? $"Colour effect {effect} shows on an enemy, which its start must hand it."
				: $"Colour effect {effect} shows {colours}, which no gameplay picture shows."
		);
	}

	/// <summary>
	/// Returns quietly when the definition's colours are in the shown set, and throws otherwise.
	/// The message names the target through the record's generated ToString.
	/// </summary>
	private void AcceptColours(ColourEffectId effect, ColourEffectDefinition definition, IReadOnlySet<ColourEffectColours> shown)
	{
		if (!Ensure.NotNull(shown, nameof(shown)).Contains(Ensure.NotNull(definition, nameof(definition)).Colours))
		{
			throw new InvalidOperationException($"Colour effect {effect} shows {definition.Colours}, which {this} does not show.");
		}
	}

	/// <summary>
	/// Static because the enemy colour set does not depend on which enemy target calls it.
	/// </summary>
	private static void AcceptOnEnemy(ColourEffectId effect, ColourEffectDefinition definition)
	{
		if (!ColourEffectEnemyColourDefinitions.EnemyColours.Contains(Ensure.NotNull(definition, nameof(definition)).Colours))
		{
			throw new InvalidOperationException($"Colour effect {effect} shows on no enemy, but its start handed it one.");
		}
	}

	[StateGraph]
	private sealed partial record OnRoomPictures : ColourEffectTarget
	{
		internal override void Accept(ColourEffectId effect, ColourEffectDefinition definition)
			=> AcceptColours(effect, definition, ColourEffectRoomColourDefinitions.RoomColours);
	}

	[StateGraph]
	private sealed partial record OnScreenPictures : ColourEffectTarget
	{
		internal override void Accept(ColourEffectId effect, ColourEffectDefinition definition)
			=> AcceptColours(effect, definition, ColourEffectScreenColourDefinitions.FrontendScreenGroups);
	}

	[StateGraph]
	internal abstract partial record OnOwner : ColourEffectTarget
	{
		private protected OnOwner()
		{
		}

		/// <summary>
		/// Only owner targets take part in showing, each adding to its own list in owners.
		/// </summary>
		internal abstract void Show(ShownColourEffectFrame shown, ColourEffectFramesOnOwners owners);
	}

	[StateGraph]
	private sealed partial record OnSamusSuit : OnOwner
	{
		internal override void Accept(ColourEffectId effect, ColourEffectDefinition definition)
			=> AcceptColours(effect, definition, ColourEffectSamusColourDefinitions.SuitColours);

		/// <summary>
		/// The suit keeps the whole shown frame, while the shutter and enemy targets below keep
		/// only its Frame.
		/// </summary>
		internal override void Show(ShownColourEffectFrame shown, ColourEffectFramesOnOwners owners)
			=> Ensure.NotNull(owners, nameof(owners)).Suit.Add(shown);
	}

	[StateGraph]
	private sealed partial record OnEscapeShutters : OnOwner
	{
		internal override void Accept(ColourEffectId effect, ColourEffectDefinition definition)
		{
			if (Ensure.NotNull(definition, nameof(definition)).Colours != ColourEffectColours.TourianShutters)
			{
				throw new InvalidOperationException($"Colour effect {effect} shows {definition.Colours}, not the escape's shutters' colours.");
			}
		}

		internal override void Show(ShownColourEffectFrame shown, ColourEffectFramesOnOwners owners)
			=> Ensure.NotNull(owners, nameof(owners)).ShutterFlash.Add(shown.Frame);
	}

	[StateGraph]
	internal sealed partial record OnGlowingEnemy(IGlowingEnemy Enemy) : OnOwner
	{
		/// <summary>
		/// The property is redeclared so the primary constructor's argument passes through
		/// Ensure.NotNull when the record is built.
		/// </summary>
		public IGlowingEnemy Enemy { get; } = Ensure.NotNull(Enemy, nameof(Enemy));

		internal override void Accept(ColourEffectId effect, ColourEffectDefinition definition)
		{
			AcceptOnEnemy(effect, definition);

			// Effects that end when a Torizo dies must use OnLitTorizo, the only target that holds
			// a Torizo.
			if (definition.Condition is ColourEffectCondition.EndsWhenTorizoDies)
			{
				throw new InvalidOperationException($"Colour effect {effect} watches for a Torizo's defeat, but its start handed it no Torizo.");
			}
		}

		internal override void Show(ShownColourEffectFrame shown, ColourEffectFramesOnOwners owners)
			=> Ensure.NotNull(owners, nameof(owners)).Glows.Add(new ShownEnemyGlow(Enemy, shown.Frame));
	}

	[StateGraph]
	internal sealed partial record OnLitTorizo(ILitTorizo Torizo) : OnOwner
	{
		public ILitTorizo Torizo { get; } = Ensure.NotNull(Torizo, nameof(Torizo));

		internal override void Accept(ColourEffectId effect, ColourEffectDefinition definition)
			=> AcceptOnEnemy(effect, definition);

		internal override void Show(ShownColourEffectFrame shown, ColourEffectFramesOnOwners owners)
			=> Ensure.NotNull(owners, nameof(owners)).Glows.Add(new ShownEnemyGlow((IGlowingEnemy)Torizo, shown.Frame));
	}
}

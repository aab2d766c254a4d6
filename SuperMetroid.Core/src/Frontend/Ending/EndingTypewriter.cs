/*
 * Reveals one ending text screen character by character by driving an AnimationPlayer whose frames
 * carry a typed count. The constructor copies the screen's characters and builds the animation
 * segments from how many there are. Each Step advances the player and runs any cue it reaches
 * through CarryOut, which may store the item percentage or mark completion. Shown turns the typed
 * count and the stored percentage into glyph and digit placements. BindText swaps in replacement
 * text while the player keeps its position.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Paces one ending text screen with the source per-character delay.</summary>
internal sealed partial class EndingTypewriter : IStateGraphNode
{
    /// <summary>
    /// Read only when the ShowPercentage cue fires, to compute the percentage once.
    /// </summary>
    private readonly EndingInventorySnapshot inventory;
    private readonly TextLanguage language;
    private readonly EndingTextSequence sequence;
    private readonly AnimationPlayer<EndingTextSequence, EndingTypewriterTyping, EndingTypewriterCue> typing;
    /// <summary>
    /// Null until the ShowPercentage cue runs. While it is null, Shown draws no digits.
    /// </summary>
    private int? shownPercentage;
    /// <summary>
    /// Built on first use by CarryOutForEndingTypewriterCue and reused after that.
    /// </summary>
    private IdentityTable<EndingTypewriterCue, Action>? cueActions;

    public EndingTypewriter(EndingTypewriterSetup setup, EndingTextSequence sequence)
    {
        Ensure.NotNull(setup, nameof(setup));
        inventory = setup.Inventory;
        language = setup.Language;
        this.sequence = sequence;
        // Copied here, as the text hands out a span of its own characters.
        Characters = Ensure.NotNull(setup.Text, "setup.Text").CharactersOf(sequence).ToArray();
        var segments = EndingTypewriterAnimations.Segments(sequence, Characters);
        // The player and its animation are built from the same segments. TypedCount stays 0 until
        // the player shows a frame.
        typing = AnimationPlayer<EndingTextSequence, EndingTypewriterTyping, EndingTypewriterCue>.Starting(segments, EndingTypewriterAnimations.Typing(segments, sequence));
    }

    /// <summary>Number of deterministic text characters currently typed.</summary>
    private int TypedCount => typing.Shown?.Characters ?? 0;

    /// <summary>Whether every character has typed and the closing cue ran.</summary>
    public bool Completed { get; private set; }

    /// <summary>Whether this sequence draws the item-percentage digits.</summary>
    internal bool TypesItemPercentage => EndingTextSequenceDefinitions.HoldingPercentage.Contains(sequence);

    /// <summary>
    /// BindText replaces this array. Shown indexes it up to TypedCount, so it must hold at least
    /// that many entries.
    /// </summary>
    private EndingTextCharacter[] Characters { get; set; }

    /// <summary>Rebinds the characters to replacement text while keeping the typed progress.</summary>
    public void BindText(EndingTypewriterText value)
    {
        Characters = Ensure.NotNull(value, nameof(value)).CharactersOf(sequence).ToArray();
        // Example: a save with 40 characters typed, rebound to text that has only 30 characters,
        // throws here instead of leaving Shown to read past the end.
        if (TypedCount > Characters.Length)
        {
            throw new InvalidDataException($"Saved ending-text typed count {TypedCount} exceeds the rebound text.");
        }

        var segments = EndingTypewriterAnimations.Segments(sequence, Characters);
        typing.Rebind(segments, EndingTypewriterAnimations.Typing(segments, sequence));
    }

    /// <summary>
    /// Each call advances the player by one step. Cues reached during the step run synchronously
    /// through CarryOut.
    /// </summary>
    public void Step() => typing.Step(CarryOut);

    /// <summary>Actions run for each typewriter cue.</summary>
    private IdentityTable<EndingTypewriterCue, Action> CarryOutForEndingTypewriterCue =>
        cueActions ??= new IdentityTable<EndingTypewriterCue, Action>(new Dictionary<EndingTypewriterCue, Action>
        {
            [EndingTypewriterCue.ShowPercentage] = () => shownPercentage = ItemPercentage(),
            [EndingTypewriterCue.Complete] = () => Completed = true,
        });

    /// <summary>Carries one animation cue into typewriter state.</summary>
    private void CarryOut(EndingTypewriterCue cue) => CarryOutForEndingTypewriterCue[cue].Invoke();

    /// <summary>Returns text and number glyphs the current typing state displays.</summary>
    internal IEnumerable<EndingShownText> Shown()
    {
        // Role color affects which source symbol is uploaded, not its on-screen tilemap position.
        var typed = Characters;
        // Only the first TypedCount characters are walked, in reveal order. Spaces use up a reveal
        // frame but draw nothing.
        for (var index = 0; index < TypedCount; index++)
        {
            var character = typed[index];
            if (character.Character != ' ')
            {
                yield return new EndingShownText(EndingPictureNames.Glyph(character.Style, character.Character), EndingResultTextLayout.GlyphCorner(character.Column, character.Row));
            }
        }

        if (shownPercentage is not { } percentage)
        {
            yield break;
        }

        // The percentage is clamped to 0 to 100, so it splits into three places. Example: 100
        // gives 1, 0, 0 and draws all three digits. 7 gives 0, 0, 7 and draws only the units
        // digit, which leaves the hundreds and tens places blank.
        var hundreds = percentage / 100;
        var tens = (percentage / 10) % 10;
        var units = percentage % 10;
        if (hundreds != 0)
        {
            yield return new EndingShownText(EndingPictureNames.PercentDigit(hundreds), PercentageCorner(0));
        }
        // Tens is drawn when it is nonzero or when hundreds is drawn. That way 100 keeps its
        // middle zero and 5 gets no leading zero.
        if (tens != 0 || hundreds != 0)
        {
            yield return new EndingShownText(EndingPictureNames.PercentDigit(tens), PercentageCorner(1));
        }

        // Units and the percent sign always take places 2 and 3, so the number stays
        // right-aligned.
        yield return new EndingShownText(EndingPictureNames.PercentDigit(units), PercentageCorner(2));
        yield return new EndingShownText("PercentSign", PercentageCorner(3));
        // The Japanese subtitle shows only between the ShowPercentage cue and the Complete cue.
        if (language == TextLanguage.Japanese && !Completed)
        {
            yield return new EndingShownText("JapaneseSubtitle", EndingResultTextLayout.JapaneseSubtitleCorner);
        }
    }

    /// <summary>Computes the committed gameplay completion-rate percentage clamped to 100.</summary>

    private int ItemPercentage() =>
        Math.Clamp(
            inventory.MaxHealth / 100 +
            inventory.MaxReserveEnergy / 100 +
            inventory.MaxMissiles / 5 +
            inventory.MaxSuperMissiles / 5 +
            inventory.MaxPowerBombs / 5 +
            (inventory.CollectedItems & (SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.SpringBall | SamusEquipmentFlags.MorphBall | SamusEquipmentFlags.ScrewAttack | SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots | SamusEquipmentFlags.SpaceJump | SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope)).Count() +
            (inventory.CollectedBeams & (SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma | SamusBeamFlags.Charge)).Count(), 0, 100);

    /// <summary>
    /// Places sit 8 pixels apart from the hundreds corner on one row: 0 is hundreds, 1 is tens, 2
    /// is units and 3 is the percent sign.
    /// </summary>
    private static Position16<ScreenPixels> PercentageCorner(int place)
        => new Position16<ScreenPixels>(EndingResultTextLayout.PercentageHundredsCorner.X + place * 8,
            EndingResultTextLayout.PercentageHundredsCorner.Y);
}

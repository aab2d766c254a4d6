using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// The game-defined outcome of collecting one placement -- behaviour, not data. Provides <see cref="Nothing"/>,
/// <see cref="ShowsEquippedBeams"/> and the runtime <see cref="TransformsSuit"/> factory.
/// </summary>
[StateGraphCatalog]
public abstract partial record CollectiblePickupConsequence
{
    /// <summary>
    /// Only derived types in this assembly can call this, so no consequence kind can be defined
    /// from outside it.
    /// </summary>
    private protected CollectiblePickupConsequence()
    {
    }

    /// <summary>
    /// Each kind performs its effect by calling into the supplied handler; callers outside this
    /// assembly cannot trigger it.
    /// </summary>
    internal abstract void Apply(ICollectiblePickupConsequences consequences);

    /// <summary>Collected; no additional game action.</summary>
    [StateGraph]
    public static CollectiblePickupConsequence Nothing { get; } = new NoChange();

    /// <summary>Shows the equipped beam colours when collected.</summary>
    [StateGraph]
    public static CollectiblePickupConsequence ShowsEquippedBeams { get; } = new EquippedBeams();

    /// <summary>The pickup awaits a suit transformation of the given kind.</summary>
    public static CollectiblePickupConsequence TransformsSuit(SamusSuitPickupKind suit)
        => new SuitTransformation(suit);

    /// <summary>Source-level catalogue member backing <see cref="Nothing"/>.</summary>
    [StateGraph]
    private sealed partial record NoChange : CollectiblePickupConsequence
    {
        protected override Type EqualityContract
            => typeof(NoChange);

        /// <summary>
        /// Collecting has no further effect, so the handler is never touched and is not checked
        /// here.
        /// </summary>
        internal override void Apply(ICollectiblePickupConsequences consequences)
        {
        }
    }

    /// <summary>Source-level catalogue member backing <see cref="ShowsEquippedBeams"/>.</summary>
    [StateGraph]
    private sealed partial record EquippedBeams : CollectiblePickupConsequence
    {
        protected override Type EqualityContract
            => typeof(EquippedBeams);

        internal override void Apply(ICollectiblePickupConsequences consequences)
            => Ensure.NotNull(consequences, nameof(consequences)).ShowEquippedBeamColours();
    }

    [StateGraph]
    private sealed partial record SuitTransformation([StateGraphArgument] SamusSuitPickupKind Suit) : CollectiblePickupConsequence
    {
        /// <summary>
        /// Equality compares this contract and Suit, so two TransformsSuit calls with the same kind
        /// are equal even as separate instances.
        /// </summary>
        protected override Type EqualityContract
            => typeof(SuitTransformation);

        internal override void Apply(ICollectiblePickupConsequences consequences)
            => Ensure.NotNull(consequences, nameof(consequences)).AwaitSuitTransformation(Suit);
    }
}

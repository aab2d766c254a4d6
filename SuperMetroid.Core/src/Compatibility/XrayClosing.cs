namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The few updates a closing spends with the scope's beam still drawn over the picture, counted here rather than
/// in the game's own variable (see <see cref="UpdatesLeft"/>).
/// </summary>
[StateGraphCatalog]
public readonly partial record struct XrayClosing
{
	/// <summary>How many updates a freshly started closing runs for.</summary>
	internal const int Updates = 2;

	/// <summary>
	/// Private, so a clock only holds 2 from Started, 0 from Over, or one less than a running clock
	/// through Spend; Started then one Spend gives 1, with no beam, and a second Spend gives 0,
	/// over.
	/// </summary>
	XrayClosing(int updatesLeft)
	{
		UpdatesLeft = updatesLeft;
	}

	/// <summary>A closing's clock that is not running.</summary>
	public static XrayClosing Over => default;

	/// <summary>A freshly started closing's clock.</summary>
	public static XrayClosing Started { get; } = new(Updates);

	/// <summary>How many updates this closing still holds the scope's beam off the picture for.</summary>
	internal int UpdatesLeft { get; }

	/// <summary>Whether this closing is no longer running.</summary>
	public bool IsOver => UpdatesLeft == 0;

	/// <summary>
	/// Whether the scope's beam is drawn over the picture this update: true on the closing's first update only, and
	/// false for a closing that is not running at all.
	/// </summary>
	public bool ShowsBeam => UpdatesLeft == Updates;

	/// <summary>
	/// The closing one update on; a closing that is already over cannot be spent.
	/// </summary>
	public XrayClosing Spend() =>
		!IsOver
			? new XrayClosing(UpdatesLeft - 1)
			: throw new InvalidOperationException("X-ray's closing is already over.");
}

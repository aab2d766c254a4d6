using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// Where the arm cannon is drawn relative to the body, or whether it is hidden.
/// </summary>
public enum SamusArmCannonDrawOrder
{
    Hidden,
    BeforeBody,
    AfterBody,

    // The names the extraction reads the cartridge's draw flags by.
    BeforeSamus = BeforeBody,
    AfterSamus = AfterBody,
    InFrontOfSamus = AfterBody,
}

/// <summary>
/// The text keys of the arm cannon drawing orders.
/// </summary>
internal static partial class SamusArmCannonDrawOrderKeys
{
    /// <summary>
    /// These strings are what the JSON converter reads and writes, so renaming one stops existing
    /// text from reading back.
    /// </summary>
    internal static InstalledKeys<SamusArmCannonDrawOrder> Installed { get; } = new(
        new Dictionary<SamusArmCannonDrawOrder, string>
        {
            [SamusArmCannonDrawOrder.Hidden] = "Hidden",
            [SamusArmCannonDrawOrder.BeforeBody] = "BeforeBody",
            [SamusArmCannonDrawOrder.AfterBody] = "AfterBody",
        });
}

/// <summary>
/// This converter ties the JSON form of the draw order to the installed keys above.
/// </summary>
internal sealed partial class SamusArmCannonDrawOrderJsonConverter : InstalledKeyJsonConverter<SamusArmCannonDrawOrder>
{
    public SamusArmCannonDrawOrderJsonConverter() : base(SamusArmCannonDrawOrderKeys.Installed) { }
}

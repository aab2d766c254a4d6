using SuperMetroid.Core.Progression;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// The inventory as written into the save file, under the record's own property names:
/// a missing item or beam byte is a loud load error, an unknown property is tolerated.
/// </summary>
/// <remarks>
/// An item or beam byte is carried as the typed flags enum, so a byte with a bit no
/// flag names is a loud <see cref="System.Text.Json.JsonException" />.
/// </remarks>
/// <param name="CollectedItems">The collected-item byte. Required.</param>
/// <param name="EquippedItems">The equipped-item byte. Required.</param>
/// <param name="CollectedBeams">The collected-beam byte. Required.</param>
/// <param name="EquippedBeams">The equipped-beam byte. Required.</param>
public sealed partial record SaveInventoryJsonDocument(
    [property: JsonRequired]
    [property: JsonPropertyOrder(0)]
    SamusEquipmentFlags CollectedItems,

    [property: JsonRequired]
    [property: JsonPropertyOrder(1)]
    SamusEquipmentFlags EquippedItems,

    [property: JsonRequired]
    [property: JsonPropertyOrder(2)]
    SamusBeamFlags CollectedBeams,

    [property: JsonRequired]
    [property: JsonPropertyOrder(3)]
    SamusBeamFlags EquippedBeams);

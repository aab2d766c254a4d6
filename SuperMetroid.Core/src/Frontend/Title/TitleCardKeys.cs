using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>The value-to-JSON-key map of a <see cref="TitleCard" />.</summary>
internal static partial class TitleCardKeys
{
    /// <summary>Gets the keys that title cards are installed under.</summary>
    internal static InstalledKeys<TitleCard> Installed { get; } = new (new Dictionary<TitleCard, string>
    {
        [TitleCard.Year] = "Year",
        [TitleCard.Nintendo] = "Nintendo",
        [TitleCard.Presents] = "Presents",
        [TitleCard.MetroidThree] = "MetroidThree",
    });
}

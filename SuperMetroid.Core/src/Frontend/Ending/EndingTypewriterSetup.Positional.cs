using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Source text and percentage-capable inventory for typewriter creation.</summary>
public sealed partial record EndingTypewriterSetup(EndingInventorySnapshot Inventory, TextLanguage Language, EndingTypewriterText Text);

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>The colours Crocomire's body shows: the room's, its fight colours, or the hurt flash. White names the flash and Violet the fight colours it returns to.</summary>
internal enum CrocomireBodyColours
{
    Room,
    Fight,
    HurtFlash,
    White = HurtFlash,
    Violet = Fight,
}

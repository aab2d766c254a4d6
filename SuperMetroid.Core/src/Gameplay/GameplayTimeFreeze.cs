using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Derived fact from <see cref="GameplayTimeFrozen"/> and player x-ray
/// <see cref="XrayState.TimeIsFrozen"/>.
/// </summary>
internal sealed partial class GameplayTimeFreeze
{
    private readonly SamusFrameState _player;

    internal GameplayTimeFreeze(SamusFrameState player)
    {
        _player = player;
    }

    public bool GameplayTimeFrozen { get; set; }

    /// <summary>
    /// Either source freezes time, so clearing GameplayTimeFrozen leaves time frozen while x-ray
    /// holds it.
    /// </summary>
    public bool TimeIsFrozen => GameplayTimeFrozen || _player.Samus.Xray.TimeIsFrozen;
}

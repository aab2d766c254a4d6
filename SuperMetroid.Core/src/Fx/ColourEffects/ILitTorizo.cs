namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>A Torizo whose belly glows until it is defeated.</summary>
public interface ILitTorizo
{
    bool IsDefeated { get; }
}

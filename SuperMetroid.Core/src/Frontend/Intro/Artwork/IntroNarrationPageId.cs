namespace SuperMetroid.Core.Frontend.Intro.Artwork;

/// <summary>
/// There are six pages, and the first is the default value, so an unset page id reads as
/// ZebesBattle.
/// </summary>
public enum IntroNarrationPageId
{
    /// <summary>Mother Brain battle, evolution and Chozo sequestration warnings.</summary>
    ZebesBattle,
    /// <summary>Larva escape/capture and Emperor Ridley pursuit/takeover.</summary>
    HatchedLarva,
    /// <summary>Samus immobilised while Ridley carries the larva to Ceres.</summary>
    DeliveryToCeres,
    /// <summary>Scientist vivisection, skull/claw aggression and Ceres destruction.</summary>
    ScientistsFindings,
    /// <summary>Jupiter distress signal, departure and arrival at the box-line.</summary>
    DistressSignal,
    /// <summary>Return journey, Space Colony distress exchange and Ceres destruction.</summary>
    CeresUnderAttack,
}

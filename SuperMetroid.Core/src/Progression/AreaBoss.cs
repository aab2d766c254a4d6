namespace SuperMetroid.Core.Progression;

/// <summary>The bosses and mini-bosses whose defeat an area records.</summary>
public enum AreaBoss
{
    CeresRidley,
    Torizo,
    Kraid,
    SporeSpawn,
    Ridley,
    Crocomire,
    Phantoon,
    Draygon,
    Botwoon,
    MotherBrain,
}

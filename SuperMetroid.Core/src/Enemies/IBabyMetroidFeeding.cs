namespace SuperMetroid.Core.Enemies;

/// <summary>Whether a victim in the room has already been fed on by a Baby Metroid.</summary>
internal interface IBabyMetroidFeeding
{
    bool HasAlreadyFedOn(RoomEnemyPlace victim);
}

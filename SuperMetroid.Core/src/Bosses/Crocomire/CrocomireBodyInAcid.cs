namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>How much of Crocomire's body is left as it sinks in the acid.</summary>
internal enum CrocomireBodyInAcid
{
    Whole,
    MeltingFlesh,
    MeltingBareSkull,
}

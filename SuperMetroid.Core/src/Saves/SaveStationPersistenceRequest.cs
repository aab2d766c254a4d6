using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Saves;

// The station an objective save persists.
public readonly partial record struct SaveStationPersistenceRequest(LoadStation Station) : IStateGraphNode;

namespace SuperMetroid.Core.Enemies.Powamp;

[StateGraph]
internal sealed partial record PowampBodySpawnSettings(PowampContact Contact) :
    PowampSpawnSettings(Contact);

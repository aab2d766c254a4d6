namespace SuperMetroid.Core.Enemies.Powamp;

[GenerateStateGraph]
internal sealed partial record PowampBodySpawnSettings(PowampContact Contact) :
    PowampSpawnSettings(Contact);

namespace SuperMetroid.Core.Samus.Death;

public abstract partial record SamusDeathSequencePhase {

  public sealed partial record Inactive() : SamusDeathSequencePhase;

  public abstract partial record Begun : SamusDeathSequencePhase {

    public sealed partial record PreFlashing() : Begun;

    public sealed partial record Flashing() : Begun;

    public sealed partial record SuitExplosion() : Begun;

    public sealed partial record Complete() : Begun;
  }
}

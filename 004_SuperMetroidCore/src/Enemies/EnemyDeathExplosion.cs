namespace SuperMetroid.Core.Enemies;

public enum EnemyDeathExplosion
{
    Big,
    FakeKraid,
    FakeKraidBehavior,
    FakeKraidPostAnimation,
    Instant,
    Normal,
    NormalVisit,
    PhantoonBehavior,
    Small
}

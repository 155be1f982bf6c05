/// <summary>
/// What a fighter was hurt by.
/// </summary>
public enum DamageType : byte
{
    Other,
    Bullet,
    Punch,
    Explosion,
    Fall
}

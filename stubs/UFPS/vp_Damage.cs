// Stand-in for UFPS's damage types (the asset isn't available here): vp_DamageHandler keeps the health
// that hits lower; the game's own code reads it and decides what happens at zero.
using UnityEngine;

public class vp_DamageInfo
{
    public enum DamageType { Unknown, Bullet }

    public float Damage;
    public Transform Source;
    public DamageType Type;

    public vp_DamageInfo(float damage, Transform source, DamageType type = DamageType.Unknown)
    {
        Damage = damage;
        Source = source;
        Type = type;
    }
}

public class vp_DamageHandler : MonoBehaviour
{
    public float MaxHealth = 1f;
    public float CurrentHealth;

    void Awake() => CurrentHealth = MaxHealth;

    public void Damage(vp_DamageInfo info) => Damage(info.Damage);

    // Also the receiver of SendMessage("Damage", float). Health stops at zero; reaching it is logged once.
    public void Damage(float damage)
    {
        if (!enabled || CurrentHealth <= 0f) return;
        CurrentHealth = Mathf.Max(0f, CurrentHealth - damage);
        if (CurrentHealth <= 0f) Debug.Log(name + " vp_DamageHandler: health reached 0");
    }
}

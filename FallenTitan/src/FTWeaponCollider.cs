using UnityEngine;

using FallenTitan;
using ZalveFen;

public class FTWeaponCollider : MonoBehaviour
{
    public string Name
    {
        get { return this.m_Name; }
    }

    public Character owner;
    private string m_Name = string.Empty;

    public void init(string name)
    {
        this.m_Name = name;
    }

    void Update()
    {
    }

    void OnTriggerStay(Collider other)
    {
        this.OnTriggerStay_(other);
    }

    void OnTriggerEnter(Collider other)
    {
    }

    /// <summary>
    /// Runs on every physics step while contact lasts, so both hit callbacks fire repeatedly and
    /// any de-duplication is up to them. target may be null for objects that are not characters.
    /// </summary>
    private void OnTriggerStay_(Collider other)
    {
        var target = FTCharacterManager.GetManager().getCharacterByObj(other.gameObject);

        // Skips the weapon touching its own owner.
        if (this.owner == target) return;

        if (this.owner != null)
        {
            this.owner.OnWeaponCollisionTo(target);
        }

        if (target != null)
        {
             
            target.OnWeaponCollisionBy(this.owner);
        }
    }
}

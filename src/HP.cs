/*
 * Tracks hit points, reset to maxHP on Start; TakeDamage lowers them, scales an optional health
 * bar and plays hit feedback while alive, or on reaching zero marks death, plays death feedback,
 * disables any PlayerController and destroys the object after destroyAfterDeath seconds.
 */
using UnityEngine;

public class HP : MonoBehaviour
{
    public float maxHP = 5;
    public float currentHP;
    public float destroyAfterDeath = 5f;
    public bool isDead;

    public Animator animator;

    public AudioSource audioSource;

    [Range(0, 2)]
    public float deathVolume = 1;

    public AudioClip deathSound;

    [Range(0, 2)]
    public float hitVolume = 1;

    public AudioClip hitSound;

    public SpriteRenderer health;

    private void Start()
    {
        isDead = false;
        currentHP = maxHP;
    }

    public void TakeDamage(float damage)
    {
        if (isDead)
            return;

        // Zero damage returns before the hit animation and sound.
        if (damage == 0)
            return;

        // Negative damage heals, capped at maxHP; e.g. maxHP 5, currentHP 5, damage 2 gives 3 and
        // a bar scale of 0.6.
        currentHP = Mathf.Clamp(currentHP - damage, 0, maxHP);
        if (health)
            health.transform.localScale = new Vector2(currentHP / maxHP, 1);

        if (currentHP > 0)
        {
            if(animator)
                animator.SetTrigger("damage");
            if (audioSource && hitSound)
                audioSource.PlayOneShot(hitSound, hitVolume);
        }
        else if (!isDead)
        {
            // Set before the delayed destroy so further hits return early.
            isDead = true;
            Destroy(gameObject, destroyAfterDeath);
            if(animator)
                animator.SetTrigger("death");
            if (audioSource && deathSound)
                audioSource.PlayOneShot(deathSound, deathVolume);
            var controller = GetComponent<PlayerController>();
            if (controller)
                controller.enabled = false;
        }
    }
}

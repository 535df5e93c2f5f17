/*
 * When this object is destroyed, spawns the optional explosion effect and acts on every 2D
 * collider within blastRadius; destroying a chain-enabled explosive runs this same handler on it,
 * so blasts can cascade.
 */
using UnityEngine;

public class Explosive : MonoBehaviour
{
    public GameObject explosionPrefab;
    public float blastRadius;
    public float blastDamage;
    public bool chain;

    private void OnDestroy()
    {
        Vector3 position = transform.position;
        if(explosionPrefab)
            Instantiate(explosionPrefab, position, Quaternion.identity);
        var colliders = Physics2D.OverlapCircleAll(position, blastRadius);
        foreach (var col in colliders)
        {
            // Each collider gets at most one effect, checked in order: HP damage, then
            // DestroyOnCollide removal, then chain explosion; an explosive that also has HP only
            // takes damage.
            var hp = col.GetComponent<HP>();
            if (hp)
            {
                hp.TakeDamage(blastDamage);
                continue;
            }
            if (col.GetComponent<DestroyOnCollide>())
            {
                Destroy(col.gameObject);
                continue;
            }
            var expl = col.GetComponent<Explosive>();
            if (expl && expl.chain)
            {
                Destroy(col.gameObject);
                continue;
            }
        }
    }
}

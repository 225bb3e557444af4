using UnityEngine;

/// <summary>
/// Counts the enemy's misses; PlayerScript takes them off its efficiency.
/// </summary>
public class HitboxMissScript : MonoBehaviour
{
    public float enemyMissCount = 0;
}

using UnityEngine;

public class StopTrigger : MonoBehaviour
{
    public int m_triggerIndex;
    public bool m_canMove;

    void OnTriggerEnter2D(Collider2D col)
    {
        // Only colliders tagged Player or Player2 are affected; any other collider entering is
        // ignored.
        if (col.tag == "Player2" || col.tag == "Player")   
        {   
            // Overwrites the player's m_moveToPlayer with this trigger's m_canMove value on each
            // entry.
            col.GetComponent<PlayerController>().m_moveToPlayer = m_canMove;
        }
    }
}

/*
 * Holds only a public drop index and defines no behaviour of its own.
 */
using UnityEngine;

public class RockDropper : MonoBehaviour {
		public int m_dropIndex;
}

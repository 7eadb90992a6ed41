/*
 * Destroys its own GameObject lifetime seconds after Awake, 2 by default.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {

    public float lifetime = 2.0f;
    void Awake() {
        Destroy(gameObject, lifetime);
    }
}

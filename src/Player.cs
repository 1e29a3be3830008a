/*
 * Each frame copies the position into a static field other scripts read; Start resets
 * chave_counter.
 */
using UnityEngine;

public class Player : MonoBehaviour {
    public static Vector3 position;
    public static int chave_counter;
	void Start () {

        chave_counter = 0;

	}

    void Update() {
        position = this.transform.position;
        

    }

}

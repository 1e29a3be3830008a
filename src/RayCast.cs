/*
 * On each Fire1 press, casts a 10-unit ray forward from this object. An "Item" hit is destroyed,
 * raises IA_Enemy.velocity by 0.5 and increments Player.chave_counter, and the fifth such hit
 * loads the "CENA GAME OVER" scene.
 */
using UnityEngine;

public class RayCast : MonoBehaviour {

    public AudioClip Chaves;

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Fire1") == true)
        {
            RaycastHit hit;            
            Vector3 fwd = transform.TransformDirection(Vector3.forward);
            Debug.DrawRay(transform.position, fwd * 10, Color.green);

            if (Physics.Raycast(transform.position, fwd, out hit, 10) == true)
            {

                if (hit.collider.gameObject.tag == "Item")
                {
                    Destroy(hit.collider.gameObject); //destruição dos cubos caso eles sejam batidos             
                    IA_Enemy.velocity += 0.5f; //acréscimo da velocidade do inimigo
                    Player.chave_counter++;

                    // Enemy speed starts at 1, so this fifth item has raised it to 3.5.
                    if (Player.chave_counter == 5)
                        Application.LoadLevel("CENA GAME OVER");                        
                }
            }
        }
	}
}

using UnityEngine;

public class IA_Enemy : MonoBehaviour {

    /// <summary>
    /// Static, so every enemy shares one speed and RayCast can raise it; Start resets it to 1 on
    /// each scene load.
    /// </summary>
    public static float velocity;
    // Use this for initialization
    void Start()
    {
        velocity = 1.0f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(Player.position);


        // Steps move along the world axes, each toward the player's side on its axis; LookAt only
        // turns the enemy to face the player.
        if (Player.position.x >= this.transform.position.x)
            transform.Translate(velocity * Time.deltaTime, 0, 0, Space.World);
        else
            transform.Translate(-velocity * Time.deltaTime, 0, 0, Space.World);

        if (Player.position.z >= this.transform.position.z)
            transform.Translate(0, 0, velocity * Time.deltaTime, Space.World);
        else
            transform.Translate(0, 0, -velocity * Time.deltaTime, Space.World);


        // Absolute distance per axis, used to teleport the enemy back when it falls too far
        // behind.
        float dif_x = Player.position.x - transform.position.x;

        if (dif_x < 0)
            dif_x = dif_x * -1;

        float dif_z = Player.position.z - transform.position.z;

        if (dif_z < 0)
            dif_z = dif_z * -1;

        // Beyond 60 units on an axis, the enemy respawns 10 units above and 5 units offset from
        // the player.
        if (dif_x > 60)
            this.transform.position = new Vector3(Player.position.x - 5, Player.position.y + 10, Player.position.z);

        if (dif_z > 60)
            this.transform.position = new Vector3(Player.position.x, Player.position.y + 10, Player.position.z - 5);

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Requires the player to carry the "Player" tag and a collider that reports
            // collisions.
            Application.LoadLevel("CENA GAME OVER");
        }
    }
}

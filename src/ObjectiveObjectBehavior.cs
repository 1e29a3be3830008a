using UnityEngine;

public class ObjectiveObjectBehavior : MonoBehaviour {
    

    private GameController gameController;

	// Use this for initialization
	void Start () {
        // Cached in Start; Interact fails if no GameController exists in the scene.
        gameController = FindObjectOfType(typeof(GameController)) as GameController;
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Interact()
    {
        // Takes the collected objective off the count, which reaches 0 when all are collected.
        gameController.totalObjectives--;
        Destroy(gameObject);
    }
    
}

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
        // Raises the total rather than counting progress, so the total grows with each item
        // collected.
        gameController.totalObjectives++;
        Destroy(gameObject);
    }
    
}

using UnityEngine;

public class GameController : MonoBehaviour {

    public int totalObjectives;


	// Use this for initialization
	void Start () {
        ObjectiveObjectBehavior[] totalObjectivesInScene;
        // FindObjectsOfType returns only active objects, so this counts the objectives present
        // when the scene starts; zero if none.
        totalObjectivesInScene = FindObjectsOfType(typeof(ObjectiveObjectBehavior)) as ObjectiveObjectBehavior[];
        totalObjectives = totalObjectivesInScene.Length;
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public int GetTotalObjectives()
    {
        return totalObjectives;
    }
}

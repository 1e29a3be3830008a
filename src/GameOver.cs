/*
 * Draws a full-screen texture with CONTINUE, which loads the "PROJETOUNI" scene, and QUIT, which
 * closes the application; Start only assigns the Morte clip to the AudioSource without playing it.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
    public AudioClip Morte;
    public Texture texture;
	// Use this for initialization
	void Start () {
        audio.clip = Morte;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

 
    void OnGUI() 
    {
        GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), texture);
 
            // Screen.width / 3 is integer division: at 1920 wide this button is 640 wide, starting
            // at x 192.
            if(GUI.Button(new Rect(Screen.width * .1f, Screen.height * .8f,Screen.width / 3,Screen.height / 10), 
            "CONTINUE"))
            {
                Application.LoadLevel("PROJETOUNI");
                 
            }
 
            if(GUI.Button(new Rect(Screen.width * .6f, Screen.height * .8f,Screen.width / 3,Screen.height / 10), 
            "QUIT"))
            {
            Application.Quit();
            }
    }
}

/*
 * Main menu: draws a full-screen texture with a Play button that loads the "PROJETOUNI" scene and
 * a QUIT button that closes the application.
 */
using UnityEngine;

public class MENU_PRINCIPAL : MonoBehaviour {
    public Texture texture;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI() 
    {
        // Drawn before the buttons so they render on top of it.
        GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), texture);
 
            if(GUI.Button(new Rect(Screen.width * .1f, Screen.height * .8f,Screen.width / 3,Screen.height / 10), "Play"))
            {
                
               Application.LoadLevel("PROJETOUNI");
            }
 
            if(GUI.Button(new Rect(Screen.width * .6f, Screen.height * .8f,Screen.width / 3,Screen.height / 10), "QUIT"))
            {
            Application.Quit();
            }
    }
}

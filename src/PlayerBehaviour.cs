/*
 * Reads player input each frame: it toggles a spotlight, plays or stops a walk animation, and
 * picks walk or run footstep audio. It also scales CharacterMotor movement while Shift is held,
 * and on left click raycasts from the screen centre to collect objectives tagged "InteractObject".
 * Footstep audio plays only while the motor has a nonzero move direction.
 */
using UnityEngine;

public class PlayerBehaviour : MonoBehaviour {

    public Light spotLightFL;
    public Animation playerAnimation;
    public float speedRun;

    private Ray rayToInteract;
    private RaycastHit hitInteract;
    public float rangeInteract;
    
    public AudioClip walkIn, walkOut, runIn, runOut;
    private AudioClip walkSound, runSound;
    public AudioSource effectSound;
    public AudioClip paperSound;
    public AudioClip slenderSound;
	// Use this for initialization
	void Start () {

        walkSound = walkIn;
        runSound = runIn;
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(1) || Input.GetKeyDown(KeyCode.F))
        {
            spotLightFL.enabled = !spotLightFL.enabled;
        }

        if (Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
        {
            playerAnimation.CrossFade(playerAnimation.clip.name);
        }
        else
        {
            playerAnimation.Stop();
        }
       
        if (Input.GetKey(KeyCode.LeftShift))
        {

            audio.clip = runSound;
            // Multiplies the motor's move direction by speedRun; with speedRun 2, a unit direction
            // becomes length 2.
            this.GetComponent<CharacterMotor>().inputMoveDirection *= speedRun;

        }else
        {
            audio.clip = walkSound;
        }

        if (this.GetComponent<CharacterMotor>().inputMoveDirection != Vector3.zero)
        {
            // Starting only when idle keeps the clip from restarting every frame.
            if (!audio.isPlaying)
            {
                audio.Play();
            }
        }
        else
        {
            audio.Stop();

        }
        
        //interação
        if (Input.GetMouseButtonDown(0))
        {
            // The ray starts from the main camera and passes through the screen centre, so it hits
            // what the view points at.
            rayToInteract = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));

            if (Physics.Raycast(rayToInteract, out hitInteract, rangeInteract))
            {
                if (hitInteract.collider.tag == "InteractObject")
                {
                    hitInteract.collider.GetComponent<ObjectiveObjectBehavior>().Interact();
                
                }
               
            }
        }
        
            
        
	}
}

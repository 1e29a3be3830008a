// Stand-in for the engine's Standard Assets CharacterMotor: it holds the direction the player is
// asked to move in; the example moves the player by it.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
}

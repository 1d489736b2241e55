// A stand-in for Unity's standard character motor: FPSInputController only enables it.
using UnityEngine;

public class CharacterMotor : MonoBehaviour { }

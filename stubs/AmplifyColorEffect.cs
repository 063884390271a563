// Stands in for AmplifyColorEffect, the colour grading image effect: a plain component; nothing is rendered here.
using UnityEngine;

public class AmplifyColorEffect : MonoBehaviour {}

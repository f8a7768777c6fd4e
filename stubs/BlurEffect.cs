// Stand-in for the BlurEffect image effect: a component that a camera turns on; nothing is rendered here.
using UnityEngine;

public class BlurEffect : MonoBehaviour { }

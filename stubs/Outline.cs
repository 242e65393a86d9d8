// Stand-in for the outline asset's Outline component: it is on or off and draws nothing.
using UnityEngine;

public class Outline : MonoBehaviour
{
}

/*
 * Turns off the Outline component on each direct child when the scene starts; deeper descendants
 * are not visited.
 */
using UnityEngine;

public class OutlineDisabler : MonoBehaviour
{
    private void Start()
    {
        for (int i = 0; i < this.gameObject.transform.childCount; i++)
        {
            // Each direct child is expected to carry an Outline component.
            this.gameObject.transform.GetChild(i).GetComponent<Outline>().enabled = false;
        }
    }
}

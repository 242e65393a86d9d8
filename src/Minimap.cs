/*
 * Keeps the minimap object above the player each LateUpdate, copying x and z but keeping its own
 * height.
 */
using UnityEngine;

public class Minimap : MonoBehaviour
{
    public Transform player;

    void LateUpdate()
    {
        Vector3 newPosition = player.position;
        newPosition.y = transform.position.y;
        transform.position = newPosition;
    }
}

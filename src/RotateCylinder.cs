/*
 * Spins this object around the world Y axis at half a degree per second.
 */
using UnityEngine;

public class RotateCylinder : MonoBehaviour
{

    void Update()
    {
        transform.Rotate(0, 0.5f * Time.deltaTime, 0, Space.World);
    }
}

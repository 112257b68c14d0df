/*
 * Each left-button press moves this object a large fraction of the way toward the clicked world
 * point; holding the button does nothing more.
 */
using UnityEngine;

public class MoveShipOnClick : MonoBehaviour
{
    private void ChangePositionOnClick()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Zeroing z keeps the object on the 2D plane instead of taking the camera's depth.
            mousePosition.z = 0;
            // Lerp clamps t to 1, so at 60 fps t is about 0.92 and one click covers 92% of the
            // distance; below 55 fps it jumps the whole way.
            transform.position = Vector3.Lerp(
                                    transform.position,
                                    mousePosition,
                                    55f * Time.deltaTime
                                 );

        }
    }

    private void Update()
    {
        ChangePositionOnClick();
    }
}

/*
 * Zooms the main orthographic camera with the mouse wheel and, while scrolling, eases it toward
 * the cursor, kept inside the background sprite's bounds.
 */
using UnityEngine;

public class ScaleGame : MonoBehaviour
{
    public float zoomSpeed = 0.1f;
    public float cameraMinSize = 0.01f;
    public float cameraMaxSize = 5f;
    public float scrollSpeed = 6f;
    public SpriteRenderer background;

    private void ScaleByMouseScroll()
    {
        float scrollAmount = Input.GetAxis("Mouse ScrollWheel");
        // A positive wheel value shrinks orthographicSize and zooms in; for example 0.1 at
        // scrollSpeed 6 lowers the size by 0.6.
        float newCameraSize = Camera.main.orthographicSize - scrollAmount * scrollSpeed;
        newCameraSize = Mathf.Clamp(newCameraSize, cameraMinSize, cameraMaxSize);
        Camera.main.orthographicSize = newCameraSize;

        if (scrollAmount != 0)
        {
            Vector3 cameraPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Keeps the camera 10 units behind the z = 0 plane.
            cameraPosition.z = -10;
            Vector3 currentPosition = Camera.main.transform.position;

            Bounds bounds = background.bounds;
            float cameraVerticalExtent = Camera.main.orthographicSize;
            // Half-width equals half-height times the aspect ratio; size 3 on a 1920x1080 screen
            // gives about 5.33.
            float cameraHorizontalExtent = cameraVerticalExtent * Screen.width / Screen.height;
            float maxCameraX = bounds.max.x - cameraHorizontalExtent;
            float minCameraX = bounds.min.x + cameraHorizontalExtent;
            float maxCameraY = bounds.max.y - cameraVerticalExtent;
            float minCameraY = bounds.min.y + cameraVerticalExtent;

            // Clamping keeps the view inside the background while the view is smaller than it.
            cameraPosition.x = Mathf.Clamp(cameraPosition.x, minCameraX, maxCameraX);
            cameraPosition.y = Mathf.Clamp(cameraPosition.y, minCameraY, maxCameraY);

            // zoomSpeed is a per-frame fraction, not scaled by deltaTime: at 0.1 the camera covers
            // a tenth of the remaining distance each scrolling frame.
            Camera.main.transform.position = Vector3.Lerp(currentPosition, cameraPosition, zoomSpeed);
        }
    }

    private void Update()
    {
        ScaleByMouseScroll();
    }
}

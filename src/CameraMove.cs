/*
 * Pinch-zooms the camera on this object when exactly two touches are down and the shared UiControl
 * singleton's isCheckUI flag is false. Each frame it compares finger spacing now with spacing one
 * frame earlier, scales that difference by a zoom speed, and adds it to the orthographic size or
 * the field of view, then clamps the result.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
     private UiControl ui;

     Vector3 dragOrigin;
     bool cameraDragging = false;

     public float perspectiveZoomSpeed = 0.001f;
     public float orthoZoomSpeed = 0.001f;
     private float dragSpeed = 1f;
     private float outerLeft = -15f;
     private float outerRight = 17f;
	void Start ()
     {
          // The singleton is read once here, and Update dereferences it every frame, so it must
          // exist before this component starts.
          ui = Singleton<UiControl>.Instance;
	}

	void Update ()
     {
        if (!ui.isCheckUI)
        {
             if (Input.touchCount == 2)
             {
                  Touch touchZero = Input.GetTouch(0);
                  Touch touchOne = Input.GetTouch(1);

                  Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                  Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                  float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                  float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
                  // Positive when the fingers move closer, which enlarges the view; e.g. spacing
                  // 300 falling to 200 gives 100, times 0.001 adds 0.1 to the orthographic size.
                  float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

                  if (GetComponent<Camera>().orthographic)
                  {
                       GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
                       // Orthographic size stays between 2 and 5 however far the pinch goes.
                       GetComponent<Camera>().orthographicSize = Mathf.Clamp(GetComponent<Camera>().orthographicSize, 2f, 5f);
                  }
                  else
                  {
                       GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
                       // Field of view stays within 0.1 to 179.9 degrees.
                       GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 0.1f, 179.9f);
                  }
             }
        }
     }
}

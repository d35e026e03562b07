/*
 * Pans the camera with a one-finger drag and zooms it with a two-finger pinch. Panning runs only
 * while ui.isCheckUI is false, but zooming runs regardless. A drag starts on a frame where there
 * is exactly one touch and mouse button 0 goes down. That frame records the start point, and the
 * drag then continues each frame until the button is released.
 */
using DG.Tweening;
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    private UiControl ui;
    public float perspectiveZoomSpeed = 0.001f;
    public float orthoZoomSpeed = 0.001f;

    private Vector3 dragOrigin;
    private float dragSpeed = 1.5f;
    private float outerLeft = -15;
    private float outerRight = 17;
    // Use this for initialization
    private GameObject vitri4;
    void Start()
    {
        ui = Singleton<UiControl>.Instance;
        vitri4 = GameObject.Find("vitri4");
    }

    // Update is called once per frame
    private bool cameraDragging = false;
    void Update()
    {
        if (!ui.isCheckUI)
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetMouseButtonDown(0))
                {
                        cameraDragging = true;
                        dragOrigin = Input.mousePosition;
                        return;
                }
            }
            print(cameraDragging);
            if (cameraDragging)
            {
                if (!Input.GetMouseButton(0))
                {
                    cameraDragging = false;
                    return;
                }

                // The offset is measured from the drag start, not from the last frame, so each
                // frame's step grows with total distance. For example, on a 1000-pixel-wide
                // full-screen camera, dragging 200 px right gives viewport x 0.2 and a step of 0.3
                // per frame.
                Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
                Vector3 move = new Vector3(pos.x * dragSpeed, 0, 0);
                Vector3 move1 = new Vector3(0, pos.y * dragSpeed, 0);

                // The camera moves by -move so the scene follows the finger. A rightward drag
                // moves the camera left, which is allowed only while x is above -15. A leftward
                // drag needs x below 12.
                if (move.x > 0 )
                {
                    if (transform.position.x > outerLeft)
                    {
                        transform.Translate(-move, Space.World);

                    }
                }
                else
                {
                    if(transform.position.x < outerRight-5)
                    {
                        transform.Translate(-move, Space.World);

                    }
                }
                // Vertical panning reuses the horizontal limits, shifted. Moving down needs y
                // above -9, and moving up needs y below 16.
                if (move1.y > 0)
                {
                    if (transform.position.y > outerLeft + 6)
                    {
                        transform.Translate(-move1, Space.World);
                    }
                }
                else
                {
                    if(transform.position.y < outerRight-1)
                    {
                        transform.Translate(-move1, Space.World);
                    }
                    
                }


            }

        }

        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float currentMagnitude = (touchZero.position - touchOne.position).magnitude;

            // The difference is positive when the fingers close together. For example, a gap
            // shrinking from 300 to 250 gives 50, which raises the orthographic size by 0.05 at
            // the default speed.
            float difference = prevMagnitude - currentMagnitude;

            if (GetComponent<Camera>().orthographic)
            {
                GetComponent<Camera>().orthographicSize += difference * orthoZoomSpeed;

                // The orthographic size is kept between 2 and 5.
                GetComponent<Camera>().orthographicSize = Mathf.Clamp(GetComponent<Camera>().orthographicSize, 2f, 5);
            }
            else
            {
                GetComponent<Camera>().fieldOfView += difference * perspectiveZoomSpeed;

                GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 0.1f, 179.9f);
            }
        }

    }
}

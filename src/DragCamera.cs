/*
 * Drags the main camera with the left mouse button and returns it to its starting spot with the
 * right button, ignoring input while the UiControl singleton reports an open shop or check UI. On
 * the first frame of a press the world point under the cursor is stored; on each later frame the
 * camera is placed so that point stays under the cursor, then clamped to a box on x and y. Release
 * ends the drag.
 */
using UnityEngine;

public class DragCamera : Singleton<DragCamera>
{
	Vector3 ResetCamera;

	public bool Drag = false;
	Vector3 Origin;
     Vector3 Diference;
     Transform transCamera;
     float maxX = 30.91916f;
     float maxYUp = 21.42395f;
     float maxYDown = -11.60479f;
     float width = 1280;
     float height = 800;
	void Start()
     {
          // Saves the starting position for the right-click reset and forces the aspect to 1280 /
          // 800 = 1.6.
          ResetCamera = Camera.main.transform.position;

          transCamera = this.gameObject.transform;
          Camera.main.aspect = width / height;
     }
     void LateUpdate()
     {
          if (!Singleton<UiControl>.Instance.isOpenShop && !Singleton<UiControl>.Instance.isCheckUI)
          {

               transCamera = this.gameObject.transform;
			if(Input.GetMouseButton(0))
			{
				// Offset from the camera to the cursor's world point; subtracting it from Origin
				// puts the grabbed point back under the cursor.
				Diference = (Camera.main.ScreenToWorldPoint(Input.mousePosition)) - Camera.main.transform.position;
				if(Drag == false)
				{
					Drag = true;
					Origin = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				}
			}
			else
			{
				Drag = false;
			}
			if(Drag == true)
			{
				 Camera.main.transform.position = Origin - Diference;

                    if (Camera.main.transform.position.x > maxX)
                         Camera.main.transform.position = new Vector3(maxX, this.transform.position.y, this.transform.position.z);
                    if (Camera.main.transform.position.x < -maxX)
                         Camera.main.transform.position = new Vector3(-maxX, this.transform.position.y, this.transform.position.z);
                    if (Camera.main.transform.position.y >= maxYUp)
                         Camera.main.transform.position = new Vector3(this.transform.position.x, maxYUp, this.transform.position.z);

                    if (Camera.main.transform.position.y < maxYDown)
                         Camera.main.transform.position = new Vector3(this.transform.position.x, maxYDown, this.transform.position.z);



			}
			if (Input.GetMouseButton(1))
			{
				// Runs after the drag step, so holding both buttons leaves the camera at the reset
				// position each frame.
				Camera.main.transform.position = ResetCamera;
			}
          }

     }
}

/*
 * Turns this object about its Y axis as one tracked finger drags horizontally, and does nothing
 * while a UI element is pressed. The first touch that begins while no finger is tracked is
 * followed until it ends; other touches are ignored.
 */
using UnityEngine;

namespace TankUnity {
public class DepotInputController : MonoBehaviour
{
    public PlayerController mController = null;
    public CameraZoom mCameraZoom = null;
	private Vector2 mLastTouchPosition = Vector2.zero;
	/// <summary>
	/// -1 means no finger is being tracked.
	/// </summary>
	private int mLastTouchID = -1;

	void Update()
	{
        UpdateTankRotate();
    }

    private void UpdateTankRotate()
    {
        if (UICamera.sPressUI == true)
            return;

        float fRotateSpeed = 5;
        float fDeltaRotateOffset = 0;
        Vector2 movePos = Vector2.zero;

        foreach (Touch T in Input.touches)
        {

            Vector2 position = new Vector2(T.position.x, Screen.height - T.position.y);
            if (T.phase == TouchPhase.Began && mLastTouchID == -1)
            {
                mLastTouchID = T.fingerId;
                mLastTouchPosition = T.position;
            }

            if (mLastTouchID == T.fingerId)
            {
                if (T.phase == TouchPhase.Moved)
                {
                    movePos = T.position;
                    // Horizontal pixel movement since the last Moved event; a 10 pixel drag to the
                    // right gives 10.
                    fDeltaRotateOffset = movePos.x - mLastTouchPosition.x;
                    mLastTouchPosition = T.position;
                }
                else if (T.phase == TouchPhase.Ended)
                {
                    mLastTouchPosition = Vector3.zero;
                    mLastTouchID = -1;
                }
            }
        }


        Vector3 ea = transform.eulerAngles;
        // With offset 10 and speed 5 the target yaw is 50 degrees lower; at a delta time of 0.02
        // the lerp turns the object about 1 degree this frame.
        ea.y = Mathf.Lerp(ea.y, ea.y - fDeltaRotateOffset * fRotateSpeed, GameManager.GetDeltaTime());
        transform.eulerAngles = ea;
    }
} 

} // namespace TankUnity

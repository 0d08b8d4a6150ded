/*
 * Places a camera along a fixed diagonal from this object and aims it at a point offset from the
 * object. Start sets the distance once, from the largest bounding-box extent of any child mesh
 * named "tank_CheShen", with a floor of 4.6.
 */
using UnityEngine;

public class BestView : MonoBehaviour
{
    public Camera mCamera;
    public float mDistance = 1f;

    private Vector3 mOffset = new Vector3(-1.5f, -1.0f, 0.5f);
    
    /// <summary>
    /// Unit length, so mDistance is exactly the camera's distance from transform.position.
    /// </summary>
    private Vector3 mDir = new Vector3(2, 3, -2.5f).normalized;

    void Start()
    {
        MeshFilter[] lFilters = GetComponentsInChildren<MeshFilter>();
        float lLength = 0;
        for (int i = 0; i < lFilters.Length; ++i)
        {
            if (lFilters[i].name == "tank_CheShen")
            {
                Vector3 lMin = lFilters[i].sharedMesh.bounds.min;
                Vector3 lMax = lFilters[i].sharedMesh.bounds.max;

                float lDelta = Mathf.Abs(lMax.x - lMin.x);
                if (lDelta > lLength)
                {
                    lLength = lDelta;
                }

                lDelta = Mathf.Abs(lMax.y - lMin.y);
                if (lDelta > lLength)
                {
                    lLength = lDelta;
                }

                lDelta = Mathf.Abs(lMax.z - lMin.z);
                if (lDelta > lLength)
                {
                    lLength = lDelta;
                }
            }
        }
        // A matching mesh with extents 3 x 1.2 x 5.1 gives lLength 5.1. With no match, lLength
        // stays 0 and the distance becomes 4.6.
        mDistance = Mathf.Max(lLength, 4.6f);
    }

    void Update()
    {
        mCamera.transform.position = transform.position + mDistance * mDir;
        mCamera.transform.LookAt(transform.position + mOffset);
    }
}

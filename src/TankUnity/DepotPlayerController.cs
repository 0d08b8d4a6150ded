/*
 * Shows a tank in the depot as a PlayerController whose movement, firing and per-frame hooks do
 * nothing. Start reuses or adds a body BoxCollider, sets up the shadow and materials, and hides
 * all meshes unless m_CameraType was set true beforehand. When mTankPosition is assigned, Update
 * moves the tank to that object's position once, offset by the collider centre, and shows the
 * meshes. AddCameraZoom and AddCameraRotateControl attach camera helpers on demand, each only if
 * the camera lacks that component.
 */
using UnityEngine;
using PROTO_ARENA_LOGIC;

namespace TankUnity {
public class DepotPlayerController : PlayerController
{
    /// <summary>
    /// 缩放
    /// </summary>
    protected DepotInputController mInputController = null;

    protected CameraZoom mCameraZoom = null;
    protected RotateAroundController mRotateAround = null;

    public GameObject mTankPosition = null;
    protected BoxCollider mBodyCollider = null;

    /// <summary>
    /// Mirrors the last value passed to EnableMeshRenders; setting it true before Start makes the
    /// tank visible from the start.
    /// </summary>
    public bool m_CameraType = false;

    public void Start()
    {
        ProcessLod(gameObject);

        //////////////////////////////保存碰撞盒//////////////////////////////

        if (GetCachedTankBody().gameObject.GetComponent<BoxCollider>() == null)
        {
            // The existing collider is reused when the body already has one, so a second collider
            // is never stacked on it.
            mBodyCollider = GetCachedTankBody().gameObject.AddComponent<BoxCollider>();
        }
        else
        {
            mBodyCollider = GetCachedTankBody().gameObject.GetComponent<BoxCollider>();
        }

        //////////////////////////////设置阴影/////////////////////////////////

        InitTankShadow(1.15f);
        GetCachedAllMaterials(); // 缓存材质信息
        ResetMaterial(); // 刷新材质信息

        if (m_CameraType == false)
            EnableMeshRenders(false);
        else
        {
            // Enabling the meshes sets the flag true, so it is cleared again right after.
            EnableMeshRenders(true);
            m_CameraType = false; // 恢复重入
        }

        // When painting is open, a UI message asks the depot UI to equip the paint.
        if (OnPaintUpdateDate.sPaintOpen == true)
        {
            MessageObject msg = new MessageObject();
            msg.mType = (int)(MessageType.MT_UI_LOGIC);
            msg.mCmd = (int)(UIMessageType.UMT_DEPOT_EQUIP_PAINT);
            msg.mObj = null;
            GameManager.SendMessage(SendType.Send_Game, msg);
        }
    }

    public void EnableMeshRenders(bool Enable)
    {
        MeshRenderer[] MeshRenders = gameObject.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < MeshRenders.Length; i++)
        {
            MeshRenders[i].enabled = Enable;
        }

        // Kept in step with the renderer state so later Start calls know what was last shown.
        m_CameraType = Enable; 
    }


    /// <summary>
    /// 添加缩放控制
    /// </summary>
    public void AddCameraZoom()
    {
        /////////////////////////////////缩放控制/////////////////////////////////

        mInputController = gameObject.AddComponent<DepotInputController>();
        mInputController.mController = this;

        // Depth-only clearing lets this camera draw over what other cameras have already drawn.
        GetCachedCamera().clearFlags = CameraClearFlags.Depth;

        // If the camera already has a CameraZoom, mCameraZoom stays null and the input controller
        // gets no zoom reference.
        if (GetCachedCamera().gameObject.GetComponent<CameraZoom>() == null)
        {
            mCameraZoom = GetCachedCamera().gameObject.AddComponent<CameraZoom>();
            mCameraZoom.mTarget = transform; // 跟随坦克;
            mInputController.mCameraZoom = mCameraZoom;
        }
    }

    public void AddCameraRotateControl()
    {
        if (GetCachedCamera().gameObject.GetComponent<RotateAroundController>() == null)
        {
            mRotateAround = GetCachedCamera().transform.gameObject.AddComponent<RotateAroundController>();
            // FindChild looks only at direct children named "tank_PaoTa"; the pivot is null if
            // there is none.
            mRotateAround.m_RotateAroundPoint = transform.FindChild("tank_PaoTa");
        }
    }

    // Update is called once per frame
    private void Update()
    {
        //自己
        if (mTankPosition != null)
        {
            Vector3 Pos = mTankPosition.transform.position;
            // The collider centre's z is subtracted from the x position, shifting the tank along
            // world x.
            Pos.x -= mBodyCollider.center.z;
            transform.position = Pos;
            // Clearing the reference makes the placement happen once for each assignment.
            mTankPosition = null;
            EnableMeshRenders(true);
        } 
    }

    /// <summary>
    /// The depot tank takes no part in game movement or firing, so these overrides are left empty.
    /// </summary>
    protected override void OnUpdate()
    {
    }

    protected override void MoveClient(Vector3 Offset)
    {
        
    }
    protected override void MoveRemote()
    {

    }
    protected override void FireRotateClient(Vector2 Offset)
    {

    }
    protected override void FireRotateRemote()
    {

    }
}

}

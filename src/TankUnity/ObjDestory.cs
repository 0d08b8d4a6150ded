/*
 * Makes scenery destructible. In Start, each object registers under mID in the static BuildBroken
 * map, moves onto the terrain-block layer and gets a trigger collider. A bullet or parachute hit
 * for which a PlayerController is found either hides a DT_Boom object at once with a dust effect,
 * or starts a timed topple away from the hitter with a sound. Update rotates the object until it
 * is more than 85 degrees from its pre-hit facing, then marks it static and removes this
 * component. Setting fallDownRightNow forces the topple in a random direction instead.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity
{
public class ObjDestory : MonoBehaviour {

    public int mID = -1;

    /// <summary>
    /// Entries are keyed by mID, so two objects sharing an ID overwrite each other's entry in
    /// Start, and whichever is destroyed first removes the key.
    /// </summary>
    public static Dictionary<int, ObjDestory> BuildBroken = new Dictionary<int, ObjDestory>();

    Collider mColliderObject = null;
    bool bFallDown = false;
    Vector3 mFallDownDirection = Vector3.zero;
    Vector3 mCollierDirection = Vector3.zero;


    /// <summary>
    /// This is the Slerp factor per second for the timed topple. Update adds 0.1 to it every frame,
    /// so the fall speeds up.
    /// </summary>
    float mAcceleratedSpeed = 0.5f;
    /// <summary>
    /// This value is used directly as the Slerp factor when fallDownRightNow is set. Slerp clamps t
    /// to 1, so that rotation jumps straight to its target.
    /// </summary>
    float mMaxAcceleratedSpeed = 5.0f;
    public DestoryType mType = DestoryType.DT_Boom;


    bool bSource = false;
    public static AudioClip sTreeDestory = null;
    public static AudioClip sOtherDestory = null;
    public bool bShaBao = false;

    AudioSource mSource = null;
    public bool fallDownRightNow = false;
    private bool mStartAudio = false;
	// Use this for initialization
	void Start () {
        // 服务器按 mID 通知破坏（TSM_ARENA_BUILD_BROKEN），OnDestroy 时移除
        BuildBroken[mID] = this;
        GameUtil.SetLayer(gameObject, (int)TankUnity.GameLayers.Terrian_Block);

        mColliderObject = GetComponent<Collider>();
        if (mColliderObject == null)
        {
            mColliderObject = gameObject.AddComponent<BoxCollider>();
        }

        // The collider is a trigger, so projectiles raise OnTriggerEnter without being physically
        // blocked.
        mColliderObject.isTrigger = true;

        // The clips are static and shared, so only the first object that finds either clip unset
        // loads them.
        if(sTreeDestory == null || sOtherDestory == null)
        {
            sTreeDestory = ResourceManager.LoadResource<AudioClip>("Audio/BreakDown");
            sOtherDestory = ResourceManager.LoadResource<AudioClip>("Audio/Destory");
        }
	}

    void OnDestroy()
    {
        BuildBroken.Remove(mID);
    }

    public static void ClearAll()
    {
        BuildBroken.Clear();
    }

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.layer == (int)TankUnity.GameLayers.Bullet ||
            collision.gameObject.layer == (int)TankUnity.GameLayers.Tank_Parachute ||
            collision.gameObject.layer == (int)TankUnity.GameLayers.Bullet_Parachute)
        {
            bSource = true;

            // If GameUtil.GetComponentUp finds no PlayerController for the hitting object, the hit
            // is ignored.
            PlayerController controller = GameUtil.GetComponentUp<PlayerController>(collision.gameObject);

            if (controller != null)
            {
                // Every type except DT_Boom takes this path, but Update only rotates DT_BreakDown
                // objects.
                if (mType != DestoryType.DT_Boom)
                {
                    mSource = gameObject.AddComponent<AudioSource>();
                    mSource.minDistance = 3.0f;

                    if (GlobalConfig.GetConfigInt(GlobalConfig.Setting_Game_Sound_Check) != 0)
                    {
                        // The volume follows the background volume while game sound is on and is
                        // zero otherwise. The source is created either way, and Update requires
                        // mSource to be non-null before the topple rotates.
                        mSource.volume = MusicSetting.mBackGroundVolume;
                    }
                    else
                    {
                        mSource.volume = 0;
                    }
                    // Pointing from the hitter to this object makes it fall away from the hit.
                    // mCollierDirection keeps the pre-fall facing for the 85-degree check.
                    mFallDownDirection = transform.position - collision.gameObject.transform.position;
                    mCollierDirection = transform.forward;
                    bFallDown = true;

                    mSource.clip = sTreeDestory;

                    mSource.Play();

                    // Removing the collider stops further triggers, so an object topples only
                    // once.
                    Destroy(gameObject.GetComponent<Collider>());
                }
                else
                {
                    if (bShaBao)
                    {
                        ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_zhalanyanche/tk_fx_tongyong_shabaoyanchen", collision.transform.position);
                    }
                    else
                    {
                        ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_zhalanyanche/tk_fx_tongyong_zhalanyanche", collision.transform.position);
                    }
                    // DT_Boom objects are only deactivated, not destroyed, so their BuildBroken
                    // entry stays.
                    gameObject.SetActive(false);
                }
            }
        }
    }

    void RandomDirection()
    {
        // With int arguments, Random.Range excludes the upper bound, so Index is 0 to 3 and picks
        // forward, back, right or left.
        int Index = Random.Range(0, 4);

        if (Index == 0)
        {
            mFallDownDirection = transform.forward;
        }
        else if (Index == 1)
        {
            mFallDownDirection = -transform.forward;
        }
        else if (Index == 2)
        {
            mFallDownDirection = transform.right;
        }
        else if (Index == 3)
        {
            mFallDownDirection = -transform.right;
        }
    }
	// Update is called once per frame
	void Update () {

        if (fallDownRightNow)
        {
            // A new random direction is drawn every frame and the Slerp factor of 5 clamps to 1,
            // so the object snaps between the four facings until one is more than 85 degrees from
            // mCollierDirection.
            RandomDirection();
            Quaternion tempRot = Quaternion.LookRotation(mFallDownDirection, transform.up);

            transform.rotation = Quaternion.Slerp(transform.rotation, tempRot, mMaxAcceleratedSpeed);
            
            float ff = Vector3.Angle(mCollierDirection, transform.forward);
            if (ff > 85)
            {
                gameObject.isStatic = true;
                Destroy(gameObject.GetComponent<ObjDestory>());
            }
        }
        else if (bFallDown  && mSource != null && mType == DestoryType.DT_BreakDown)
        {

            Quaternion temp = Quaternion.LookRotation(mFallDownDirection, transform.up);

            // t is the speed times the frame time. For example, on the first frame at 0.02 seconds
            // it is 0.5 × 0.02 = 0.01, and it grows as 0.1 is added to the speed each frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, temp, mAcceleratedSpeed * GameManager.GetDeltaTime());
            
            
            
            float f = Vector3.Angle(mCollierDirection, transform.forward);
            // Only the component is removed, so the AudioSource added on the hit stays and can
            // finish playing.
            if (f > 85)//大约90度左右时，停止转动
            {
                bFallDown = false;
                gameObject.isStatic = true;
                Destroy(gameObject.GetComponent<ObjDestory>());
            }
            mAcceleratedSpeed += 0.1f;
        }
        else if (!bFallDown && mSource != null && mStartAudio)
        {
            if (!mSource.isPlaying)
            {
                Destroy(gameObject);
            }
        }
	}
}
}

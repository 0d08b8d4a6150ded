using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// One of a tank's three shot effects: the muzzle flash at the gun (OnInit), the hit on the
    /// tank (OnInitMingZhong) or the hit on the ground (OnInitGround). Effects come from the item
    /// paths (DataItemPath) or the fire type's default, through ParticleManager's pools.
    /// </summary>
    public class FireEffectController : MonoBehaviour
    {
        public const string DEFAULT_FIRE = "fire";
        public const string DEFAULT_HIT = "tank_fx_zhuangjihuoxing";
        public const string DEFAULT_GROUND = "tk_fx_yanchen";
        public const string DEFAULT_WALL = "tk_fx_yanchen_other";
        /// <summary>
        /// Seconds an effect stays before it goes back to its pool.
        /// </summary>
        public const float EFFECT_TIME = 2.0f;

        private FireType mFireType = FireType.FireType_0_Common;
        private string mPlayingPath = null;
        private GameObject mPlaying = null;
        private float mPlayTime = 0.0f;

        public void OnInit(FireType Type)
        {
            mFireType = Type;
        }

        public void OnInitMingZhong(FireType Type)
        {
            mFireType = Type;
        }

        public void OnInitGround(FireType Type)
        {
            mFireType = Type;
        }

        private static string PathOf(string Name, string Default)
        {
            return GameUtil.GetParticleByID(string.IsNullOrEmpty(Name) ? Default : Name);
        }

        private void Play(string Path, Vector3 Position, Quaternion Rotation)
        {
            StopPlayParticle();
            GameObject lEffect = ParticleManager.Instance().InstanceParticle(Path, Position);
            if (lEffect == null)
            {
                return;
            }
            lEffect.transform.rotation = Rotation;
            mPlaying = lEffect;
            mPlayingPath = Path;
            mPlayTime = EFFECT_TIME;
        }

        /// <summary>
        /// 开炮: the flame thrower's effect runs until StopPlayParticle, the others for
        /// EFFECT_TIME.
        /// </summary>
        public void FireEffectStart(DataItemPath Path)
        {
            Play(PathOf(Path != null ? Path.mPathKaiPao : null, DEFAULT_FIRE), transform.position, transform.rotation);
        }

        /// <summary>
        /// 命中: the hit effect on this tank, facing the shot's direction.
        /// </summary>
        public void FireMingZhongStart(DataItemPath Path, Vector3 Dir, bool IsGround)
        {
            Quaternion lRotation = Dir.sqrMagnitude > 0.0f ? Quaternion.LookRotation(Dir) : transform.rotation;
            Play(PathOf(Path != null ? Path.mPathMingZhong : null, IsGround ? DEFAULT_GROUND : DEFAULT_HIT), transform.position, lRotation);
        }

        public void FireEffectGround(Vector3 Pos, bool IsGround, bool IsWall)
        {
            Play(PathOf(null, IsWall ? DEFAULT_WALL : (IsGround ? DEFAULT_GROUND : DEFAULT_HIT)), Pos, Quaternion.identity);
        }

        public bool GetFirePlaying()
        {
            return mPlaying != null && mPlaying.activeSelf;
        }

        public void StopPlayParticle()
        {
            if (mPlaying != null)
            {
                ParticleManager.Instance().RecycleParticle(mPlayingPath, mPlaying);
            }
            mPlaying = null;
            mPlayingPath = null;
        }

        void Update()
        {
            if (mPlaying == null || mFireType == FireType.FireType_2_Penhuo)
            {
                return;
            }
            mPlayTime -= Time.deltaTime;
            if (mPlayTime <= 0.0f)
            {
                StopPlayParticle();
            }
        }
    }
}

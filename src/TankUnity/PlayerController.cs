/*
 * Base MonoBehaviour for an arena tank. It finds the tank's body, head, look-at and fire-position
 * children when first asked and caches them, along with their renderers, meshes and per-tank
 * material copies. From those caches it drives the tank's look (LOD meshes, gold, outline and hide
 * shaders, decals, brightness for death and revival), buffer particles, smoke, sounds and physics
 * setup. Update does nothing while mDie is set; otherwise it runs the overridable OnUpdate,
 * FireRotateRemote and the buffer-visibility check. Movement, firing and hit hooks are empty here
 * and filled in by derived classes. Static members hold shared caches: the scene and UI cameras,
 * pooled tank models, cubemaps, the shadow material, the dead UI and the error and quit panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TankUnity
{
	/// <summary>
	/// Abstract, so each tank kind supplies its own movement, firing and networking hooks; most
	/// caches below are filled on first request and reused afterward.
	/// </summary>
	public abstract class PlayerController : MonoBehaviour
	{
		/// <summary>
		/// EnableOutline picks between the base and outline shaders and appends Gold to the name
		/// when GoldTankType is positive; EnableHide applies the hide shader.
		/// </summary>
		public const string TANK_SHADER = "TankWar/TankDecal";
		public const string TANK_OUTLINE_SHADER = "TankWar/Outline";
		public const string TANK_HIDE_SHADER = "TankWar/DiffuseAlpha";
		/// <summary>
		/// ProcessLod matches TANK_BODY and TANK_HEAD as case-sensitive substrings of child names.
		/// </summary>
		protected static string TANK_HEAD = "tank_PaoTa";
		protected static string TANK_BODY = "tank_CheShen";
		protected static string TANK_TARGET = "Cam_D001";
		protected static string TANK_FIRE_POS = "FX_D001";
		protected static string TANK_DUMP_HEAD = "dump_tank_head";
		protected static string TANK_DUMP_TARGET = "dump_tank_lookat";
		protected static string TANK_DUMP_FIRE_POS = "dump_fire";
		/// <summary>
		/// Picks the fire clip in InitSound; StopFire and StopSoundFire do anything only for
		/// FireType_2_Penhuo.
		/// </summary>
		public FireType mFireType;
		public float mStartAngle;
		/// <summary>
		/// World-space distance from the scene camera beyond which UpdateSwitchLOD shows the LOD
		/// meshes.
		/// </summary>
		public const float LOD_DISTANCE = 35.0f;
		/// <summary>
		/// Both stay -1 until assigned; UpdateEffectVisibleStatus compares them with the local
		/// player's index and camp.
		/// </summary>
		public int mCamp = -1;
		public int mIndex = -1;
		/// <summary>
		/// HiddenTank and ShowTank set this even when they return early because a part is missing.
		/// </summary>
		public bool mShow = true;
		protected bool mShowWheelTrail;
		/// <summary>
		/// While true, Update does nothing and OnMove ignores input; SetReady, ReloadOnDie and
		/// OnRevive change it.
		/// </summary>
		public bool mDie;
		public MapSprite mMapSprite;
		public bool mMapSpriteDisplay = true;
		private static bool isOpenOtherVoice;
		private static bool bGameStart;

        //[exclude]
        public static bool IsOpenOtherVoice
        {
            get { return isOpenOtherVoice; }
            set
            {
                // Reading GetMDeadUI here instantiates the dead UI prefab if none exists yet, so
                // setting this flag always leaves a dead UI in the scene before UpdateMyVoice
                // runs.
                isOpenOtherVoice = value;
                if (GetMDeadUI() != null)
                {
                    GetMDeadUI().UpdateMyVoice();
                }
            }
        }

        //[exclude]
        public static bool sGameStart {
            get { return bGameStart; }
            set { bGameStart=value; }
        }

		/// <summary>
		/// Set through SetPlayer, which also links the player back to this controller;
		/// GetCachedPlayer creates a default one when empty.
		/// </summary>
		protected TankPlayerInfo mPlayer;
		//[exclude]
        public bool bReloadDie;
		//[exclude]
        public bool Moving;
		public bool mIsEnemy = true;

		//[exclude]
        protected Transform mTransform;
		//[exclude]
        protected Mesh mLODBody;
        //[exclude]
		protected Mesh mLODHead;
        //[exclude]
		protected Mesh mNormalBody;
        //[exclude]
		protected Mesh mNormalHead;
        //[exclude]
		protected MeshFilter mBodyMeshFilter;
        //[exclude]
		protected MeshFilter mHeadMeshFilter;
		//[exclude]
		protected Transform mTankBody;
		//[exclude]
		protected Transform mTankHead;
		//[exclude]
		protected Transform mLookAt;
		//[exclude]
		protected Transform mTankFirePos;

		/// <summary>
		/// Shared by every controller and filled by GetCachedCamera.
		/// </summary>
		protected static Camera mCamera = null;

		/// 缓存相机
        //[api]
        public static Camera GetCachedCamera()
		{
			// Unity's overloaded null check also treats a destroyed camera as null, so a camera
			// lost with its scene is searched for again.
			if (mCamera == null)
			{
				// Searches every loaded Camera, inactive ones included, and takes the first one
				// tagged MainCamera that is not on layer 13, the layer GetUICamera uses to find
				// the UI camera.
				UnityEngine.Object[] list = UnityEngine.Resources.FindObjectsOfTypeAll(typeof(Camera));
				foreach (Camera c in list)
				{
					if (c == null)
						continue;
					if (c.gameObject.layer == 13)
						continue;
					if (c.tag == "MainCamera")
					{
						mCamera = c as Camera;
						break;
					}
				}
				if (null == mCamera)
				{
					GameUtil.Log("-----------------> Create Main Camera", true);
					// With no match, a new camera is built and given the components and tag a main
					// camera carries, so later MainCamera lookups find it.
					GameObject mainCameraObj = new GameObject("Main Camera");
					mCamera = mainCameraObj.AddComponent<Camera>();
					mainCameraObj.AddComponent<GUILayer>();
					mainCameraObj.AddComponent<AudioListener>();
					mainCameraObj.tag = "MainCamera";
				}
				// These settings are applied only when the cache is refilled; changes other code
				// makes to the cached camera later are not undone here.
				mCamera.depth = -1;
				mCamera.fieldOfView = 45;
				mCamera.farClipPlane = 1500;
				mCamera.nearClipPlane = 1.5f;
			}
			return mCamera;
		}

		public SimpleBullet simpleBullet;
		//[exclude]
		private MeshRenderer mAMeshRender;
        //[api]
		public Transform GetTransform()
		{
			// Caches the transform after the first call and returns it on later calls.
			if (mTransform == null)
			{
				mTransform = transform;
			}
			return mTransform;
		}

        //[api]
		public bool IsDie()
		{
			return mDie;
		}
        //[api]
		public void ProcessLod(GameObject Root)
		{
			// GetComponentsInChildren returns a snapshot array, so destroying children inside the
			// loop does not disturb the iteration; Destroy also takes effect only after the
			// current update.
			foreach (Transform ChildTrans in Root.GetComponentsInChildren<Transform>())
			{
				// The lod test ignores case but the body and head tests do not. For example, a
				// child named tank_CheShen_LOD has its sharedMesh stored as mLODBody. Every child
				// containing lod is destroyed, even one that matches neither name, and a mesh kept
				// from it stays usable because it is a shared asset.
				if (ChildTrans.name.ToLower().Contains("lod"))
				{
					if (ChildTrans.name.Contains(TANK_BODY))
					{
						mLODBody = ChildTrans.GetComponent<MeshFilter>().sharedMesh;
					}
					else if (ChildTrans.name.Contains(TANK_HEAD))
					{
						mLODHead = ChildTrans.GetComponent<MeshFilter>().sharedMesh;
					}
					Destroy(ChildTrans.gameObject);
				}
			}
		}

        //[api]
        private float mLodDeltaTime = 1.0f;
        //[api]
		public virtual void UpdateSwitchLOD()
		{
			mLodDeltaTime -= GameManager.GetDeltaTime();
             mLodDeltaTime = 1f;
			// 进行LOD的切换
			Camera SceneCamera = GetCachedCamera();
			if (SceneCamera != null)
			{
				// Example: a camera at (0, 20, -30) and a tank at the origin are about 36.1 apart,
				// which is over 35, so the LOD meshes are shown.
				float Distance = (SceneCamera.transform.position - GetTransform().position).magnitude;
				if (Distance > LOD_DISTANCE)
				{
					// Only the body filter is compared, so body and head always switch together.
					// This needs GetCachedTankBody and GetCachedTankHead to have filled the
					// filters and normal meshes, and ProcessLod to have stored the LOD meshes.
					if (mBodyMeshFilter.sharedMesh != mLODBody)
					{
						mBodyMeshFilter.sharedMesh = mLODBody;
						mHeadMeshFilter.sharedMesh = mLODHead;
					}
				}
				else
				{
					if (mBodyMeshFilter.sharedMesh != mNormalBody)
					{
						mBodyMeshFilter.sharedMesh = mNormalBody;
						mHeadMeshFilter.sharedMesh = mNormalHead;
					}
				}
			}
		}
        //[api]
		public bool IsVisible()
		{
			// Renderer.isVisible is true when any camera, the scene view included, draws the body;
			// the body renderer is cached on the first call.
			if(mAMeshRender == null)
			{
				mAMeshRender = GetCachedTankBody().GetComponent<MeshRenderer>();
			}
			// Takes the renderer from GetCachedTankBody, so this also fills the body caches that
			// the LOD switch uses.
			return mAMeshRender.isVisible;
		}

        //[api]
		public virtual int MoveDir()
		{
			return 1;
		}

        //[api]
		protected List<Renderer> mRenders = new List<Renderer>();
		/// <summary>
		/// Last shader name applied by EnableOutline or EnableHide; EnableOutline swaps shaders
		/// only when the wanted name differs from this one.
		/// </summary>
		private string CurShaderName = TANK_SHADER;

		//[api]
		public List<Renderer> GetCachedAllRenders()
		{
			// Cached once it is non-empty; if no renderer matches, the children are scanned again
			// on every call.
			if (mRenders.Count == 0)
			{
                MeshRenderer[] meshes = this.gameObject.GetComponentsInChildren<MeshRenderer>();

                for (int i = 0; i < meshes.Length; i++) 
                {
                    // Keeps only renderers on objects whose names start with lowercase tank; the
                    // test is case-sensitive.
                    if (meshes[i].gameObject.name.StartsWith("tank"))
                    {
                        mRenders.Add(meshes[i]);
                    }
                }
				
			}
			return mRenders;
		}
        //[api]
		public void SetReady(bool Ready)
		{
			// MapSprite.mFightWaiting is static, so the last controller to call this sets it for
			// every map sprite.
			mDie = !Ready;
			if (mDie) {
				MapSprite.mFightWaiting = true;
			} else {
				MapSprite.mFightWaiting = false;
			}		
		}

        //[api]
        protected List<Material> mMaterials = new List<Material>();

		public List<Material> GetCachedAllMaterials()
		{
			// Built once from the cached renderers; after that it is returned as is, even if the
			// renderers change.
			if (mMaterials.Count == 0)
			{
				List<Renderer> AllRenders = GetCachedAllRenders();
				for (int i = 0; i < AllRenders.Count; ++i)
				{
					Renderer render = AllRenders[i];
                    // Renderers named TankShadow are skipped so the shadow keeps its shared
                    // material.
                    if (AllRenders[i].name != "TankShadow")
                    {
                        // Reading Renderer.materials gives this renderer its own material copies,
                        // so later shader, texture and float changes made through this list affect
                        // only this tank and not others built from the same source materials.
                        render.materials = render.sharedMaterials;
                        render.material = render.sharedMaterial;
                        mMaterials.AddRange(render.materials);
                    }
				}
			}
			return mMaterials;
		}
        //[api]
		public void ResetMaterial()
		{
			// Sets _TankBright back to 1, first on each renderer's current material copies and
			// then on every material in the cached list; both passes skip null entries.
			List<Renderer> AllRenders = GetCachedAllRenders();
			for(int i = 0; i < AllRenders.Count; i++)
			{
				Renderer render = AllRenders[i];
				if(render != null)
				{
					foreach(Material mat in render.materials)
					{
						mat.SetFloat("_TankBright",1f);
					}
				}
			}
			List<Material> AllMaterials = GetCachedAllMaterials();
			for (int i = 0; i < AllMaterials.Count; ++i)
			{
				Material mat = AllMaterials[i];
				if (mat != null)
				{
					mat.SetFloat("_TankBright",1f);
				}
			}
		}

        //[api]
		protected int GoldTankType = 0;
        //[api]
		protected int TestGoldType;

        //[api]
		public void SetGoldTank(int Gold)
		{
			// Stores the finish and reapplies the non-outline shader right away. In EnableOutline,
			// values 1, 2 and 3 select the Gold, Sliver and Metal cubemaps.
			GoldTankType = Gold ;
			EnableOutline(false, Color.white);
		}

        //[api]
		public bool mIsMutation;
        //[api]
		public void SetCoating( Texture CoatTex)
		{
			List<Material> AllMaterials = GetCachedAllMaterials();
			for (int i = 0; i < AllMaterials.Count; ++i)
			{
				// Materials whose names contain track keep their textures; all others get the
				// decal at 0.4 alpha, tiled twice in each direction.
				if (!AllMaterials[i].name.ToLower().Contains("track"))
				{
					AllMaterials[i].SetTexture("_DecalTex", CoatTex);
					AllMaterials[i].SetFloat("_DecalAlpha",0.4f);
					AllMaterials[i].SetTextureScale("_DecalTex",new Vector2(2f,2f));
				}
			}
		}
		private static Cubemap sGoldCube = null;
		private static Cubemap sSliverCube = null;
		private static Cubemap sMetalCube = null;

        //[api]
		public virtual void EnableOutline(bool Enable, Color C)
		{
			// FullShader keeps the name without the Gold suffix. For example, Enable true with
			// GoldTankType 2 gives ShaderName TankWar/OutlineGold and FullShader TankWar/Outline.
			string ShaderName = Enable ? TANK_OUTLINE_SHADER : TANK_SHADER;
			string FullShader = ShaderName;
			if (GoldTankType > 0) {
				ShaderName += "Gold";
			}
			List<Material> AllMaterials = GetCachedAllMaterials();
			Cubemap cubeTPMap = null;
			// The cubemaps are static and loaded at most once per process; a positive GoldTankType
			// other than 1, 2 or 3 leaves cubeTPMap null.
			if (GoldTankType > 0) {
				if (GoldTankType == 1) {
					if (sGoldCube == null) {
						sGoldCube = ResourceManager.LoadResource<Cubemap> ("tanks/common/Gold");
					}
					cubeTPMap = sGoldCube;
				} else if (GoldTankType == 2) {
					if (sSliverCube == null) {
						sSliverCube = ResourceManager.LoadResource<Cubemap> ("tanks/common/Sliver");
					}
					cubeTPMap = sSliverCube;
				} else if (GoldTankType == 3) {
					if (sMetalCube == null) {
						sMetalCube = ResourceManager.LoadResource<Cubemap> ("tanks/common/Metal");
					}
					cubeTPMap = sMetalCube;
				}
			}
			// When the name is unchanged, only the reflection cubemap is checked, so _LineColor
			// changes only on calls that also change the shader. CurShaderName is set inside the
			// loop, so with no materials it keeps its old value.
			bool changeShader = CurShaderName!=ShaderName;
			for (int i = 0; i < AllMaterials.Count; i++) {
				if (changeShader) {
					CurShaderName = ShaderName;
					// On gold tanks, track materials get the shader without the Gold suffix and
					// use continue to skip the cubemap step.
					if (GoldTankType > 0 && AllMaterials [i].name.ToLower ().Contains ("track")) {
						AllMaterials [i].shader = Shader.Find (FullShader);
						AllMaterials [i].SetColor ("_LineColor", C);
						continue;
					} else {
						AllMaterials [i].shader = Shader.Find (ShaderName);
						AllMaterials [i].SetColor ("_LineColor", C);
					}
				}
				// Cubemaps are compared by name, with a missing one counted as the text null; a
				// null wanted cubemap never clears one that is already set.
				if (GoldTankType > 0 && AllMaterials[i].HasProperty("_CubeReflTex"))
					{
						Texture t = AllMaterials[i].GetTexture("_CubeReflTex");
						string current = t == null ? "null" : t.name;
						string want = cubeTPMap == null ? "null" :  cubeTPMap.name;
						bool changeTP = current != want;
						if(changeTP)
						if (cubeTPMap != null) {
							AllMaterials [i].SetTexture ("_CubeReflTex", cubeTPMap);
						}
					}
			}
		}

        //[api]
		public virtual void EnableDecal(uint DecalID)
		{
			// Zero means no decal and leaves the current coating in place; Convert.ToInt32 throws
			// OverflowException for IDs above int.MaxValue.
			if (DecalID > 0)
			{
				Texture CoatTex = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(OnPaintUpdateDate.GetCoating(Convert.ToInt32(DecalID)))) as Texture;
				SetCoating(CoatTex);
			}
		}

        //[api]
		public virtual void UpdateFlagState()
		{
			return;
		}

        //[api]
		public virtual bool IsTeam()
		{
			return false;
		}

        //[api]
		public virtual void SetPosition(Vector3 NewPos)
		{
			// Casts straight down from 10 units above the requested point against layer 11 only
			// (mask 1 << 11 = 2048) and rests the tank 0.1 above the hit. With no hit, the tank
			// stays at the raised point, 10 units above NewPos.
			Vector3 V = NewPos + 10 * Vector3.up;
			RaycastHit HitInfo;
			if (Physics.Raycast(new Ray(V, -Vector3.up), out HitInfo, float.PositiveInfinity, 1 << 11))
			{
				V = HitInfo.point + new Vector3(0, 0.1f, 0);
			}
			// mCachedPos always holds the last snapped position, here and in UpdatePosition.
			mCachedPos = V;
			GetTransform().position = V;
		}

        //[api]
		public virtual void SetRotation(float Yaw)
		{
			// Values above 360 are treated as packed by GetCompressRotate, and only the body part
			// is used. For example, 90045 unpacks to base 90 and body 45, so the root turns to yaw
			// 45.
			if (Yaw > 360)
			{
				float BaseYaw = 0;
				float BodyYaw = 0;
				GetUnCompressRotate(Yaw, out BaseYaw, out BodyYaw);
				Yaw = BodyYaw;
			}
			GetTransform().eulerAngles = new Vector3(0, Yaw, 0);
		}

        //[api]
		public virtual void InitNetInfo(string Name, int Camp, int CurHp, int MaxHP, bool isTeam, PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
		{
			return;
		}

        //[api]
		public virtual void InitNetInfo(int id, string Name, int Camp, int CurHp, int MaxHP, bool isTeam, PROTO_ARENA_LOGIC.TSM_ARENA_APPEAR data)
		{
			return;
		}
		void OnDestroy()
		{
		}

        //[api]
		protected Vector3 mCachedPos = new Vector3(0, 0.75f, 0);
        //[api]
		public virtual Transform GetCachedTankBody()
		{
			// The first lookup also records the body's MeshFilter and its current mesh as
			// mNormalBody, which UpdateSwitchLOD restores when the camera is close. This must run
			// before any LOD swap so the full-detail mesh is the one recorded.
			if (mTankBody == null)
			{
				mTankBody = GameUtil.FindSubGameObject(gameObject, TANK_BODY).transform;
				mBodyMeshFilter = mTankBody.GetComponent<MeshFilter>();
				mNormalBody = mBodyMeshFilter.sharedMesh;
			}
			return mTankBody;
		}

        //[api]
		public virtual Transform GetCachedTankHead()
		{
			if (mTankHead == null)
			{
				// Same pattern for the head: the mesh it holds at first lookup becomes
				// mNormalHead.
				mTankHead = GameUtil.FindSubGameObject(gameObject, TANK_HEAD).transform;
				mHeadMeshFilter = mTankHead.GetComponent<MeshFilter>();
				mNormalHead = mHeadMeshFilter.sharedMesh;
			}
			return mTankHead;
		}

        //[api]
		public virtual Transform GetCachedRealTankHead()
		{
			// Here this returns the same head transform; HiddenTank and ShowTank take the head
			// renderer from it, so an override changes which renderer they toggle.
			return GetCachedTankHead();
		}

        //[api]
		public virtual Transform GetCachedLookAt()
		{
			if (mLookAt == null)
			{
				mLookAt = GameUtil.FindSubGameObject(gameObject, TANK_TARGET).transform;
			}
			return mLookAt;
		}

        //[api]
		public virtual Transform GetCachedFirePos()
		{
			if (mTankFirePos == null)
			{
				mTankFirePos = GameUtil.FindSubGameObject(gameObject, TANK_FIRE_POS).transform;
			}
			return mTankFirePos;
		}

        //[api]
		private List<BufferInfo> mBuffers = new List<BufferInfo>();
        //[api]
		public TankPlayerInfo GetCachedPlayer()
		{
			// Creates a default player on first use and links it back to this controller through
			// SetPlayer.
			if (mPlayer == null)
			{
				mPlayer = new TankPlayerInfo();
				SetPlayer(mPlayer);
			}
			return mPlayer;
		}
        //[api]
		public static void ClearAllCachedTypedTanks()
		{
			// Only drops the dictionary entries; the pooled tank objects stay in the scene.
			sCachedTypedTank.Clear();
		}
        //[api]
		public void DoMingZhongEffect(DataItemPath sPath, Vector3 sPos, bool isGround)
		{
			// Unity's bool conversion is false for a missing or destroyed controller; mutated
			// tanks play no hit effect. dir points from this tank's root to the hit point.
			if (sFireMingZhongC) {
				if (mIsMutation){
					return;
				}
				Vector3 dir = sPos - transform.position ;
				sFireMingZhongC.FireMingZhongStart(sPath,dir,isGround);
			}
		}

        //[api]
		public void DoGroundEffect( Vector3 sPos, bool isGround, bool isWall)
		{
			// Mutated tanks skip ground effects too; the position is passed through unchanged.
			if (sFireGroundC) {
				if (mIsMutation){
					return;
				}
				sFireGroundC.FireEffectGround(sPos,isGround,isWall);
			}
		} 
        //[api]
		public static float GetCompressRotate(PlayerController Player)
		{
			// Packs two yaws into one float: the root yaw in whole degrees times 1000, plus the
			// body yaw in whole degrees. For example, root 90.7 and body 45.3 give 90 * 1000 + 45
			// = 90045. Both angles are below 360, so the largest value, 359359, is exact in a
			// float.
			return (int)Player.transform.eulerAngles.y * 1000 + (int)Player.GetCachedTankBody().eulerAngles.y;
		}
        //[api]
		public static void GetUnCompressRotate(float Rotate, out float BaseRotate, out float BodyRotate)
		{
			// Truncating division gives back the root degrees and the remainder gives the body
			// degrees, so 90045 yields 90 and 45. Fractions of a degree are lost when packing.
			BaseRotate = (int)(Rotate / 1000);
			BodyRotate = ((int)Rotate) % 1000;
		}
        //[api]
		public void SetPlayer(TankPlayerInfo Player)
		{
			// Links both ways; passing null clears mPlayer without touching the old player's
			// mController.
			mPlayer = Player;
			if (mPlayer != null)
			{
				mPlayer.mController = this;
			}
		}
        //[api]
		protected virtual bool IsMoving(Vector3 Offset)
		{
			// Example: offset (0.2, 0, 0.2) has length about 0.283, below 0.35, so it counts as
			// standing still.
			float Dist = Offset.magnitude;
			if (Dist < 0.35f)
			{
				return false;
			}
			return true;
		}
        //[api]
		public virtual void MoveTo(Vector3 NewPos, float BodyRotate)
		{
		}
        //[api]
		protected virtual void MoveStopRemote()
		{
		}
        //[api]
		public void OnMove(Vector3 Offset)
		{
			// Above the threshold, the client move runs before the remote one, so MoveRemote sees
			// the updated state; below it, Moving is cleared and only SlowMoveClient runs.
			if (mDie)
			{
				return;
			}
			if (IsMoving(Offset))
			{
				Moving = true;
				MoveClient(Offset);
				MoveRemote();
			}
			else
			{
				Moving = false;
				SlowMoveClient(Offset);
			}
		}
        //[api]
		protected virtual void MoveClient(Vector3 Offset)
		{
		}
        //[api]
		protected virtual void MoveRemote()
		{
		}
        //[api]
		protected virtual void SlowMoveClient(Vector3 Offset)
		{
		}
        //[api]
		public void OnFireRotate(Vector2 Offset)
		{
			// Only the client side runs here; Update calls FireRotateRemote every frame.
			FireRotateClient(Offset);
		}
        //[api]
		protected virtual void FireRotateClient(Vector2 Offset)
		{
		}
        //[api]
		protected virtual void FireRotateRemote()
		{
		}
        //[api]
		public virtual void OnFire(int id)
		{
		}
        //[api]
		public virtual void OnUseMembeSkill(uint id,uint index,uint level)
		{
			
		}
        //[api]
		public virtual void FireRemote(PROTO_ARENA_LOGIC.TSM_ARENA_ATTACK data, int id)
		{
		}
        //[api]
		public virtual void SetHitController(PlayerController TargetController)
		{
		}
        //[api]
		public virtual void ScreenEffectCreate(GameObject tank)
		{
		}
        //[api]
		public virtual void UpdateValue(ValueType InType, float Value)
		{
		}
        //[api]
		public virtual void UpdateMemberMsg(uint sMemberID ,uint sSkillID, uint sSkillLv)
		{
			
		}

		void Update()
		{
			// A dead tank skips all three steps, including the remote turret update and the hide
			// check for buffers.
			if (mDie)
			{
				return;
			}
			OnUpdate();
			FireRotateRemote();
			UpdateEffectVisibleStatus();
		}
		float fUpdatePostionTime = 0;
		/// <summary>
		/// Re-snaps the tank to layer-11 ground at most once per 2 seconds of accumulated
		/// GameManager delta time, using the same downward ray as SetPosition.
		/// </summary>
		void UpdatePosition()
		{
			fUpdatePostionTime += GameManager.GetDeltaTime();
			if (fUpdatePostionTime >= 2) {
				fUpdatePostionTime = 0;
				Vector3 V = GetTransform().position + 10 * Vector3.up;
				RaycastHit HitInfo;
				if (Physics.Raycast (new Ray (V, -Vector3.up), out HitInfo, float.PositiveInfinity, 1 << 11)) {
					V = HitInfo.point + new Vector3 (0, 0.1f, 0);
				}
				mCachedPos = V;
				GetTransform ().position = V;
			}
		}

        //[api]
		public bool bCanMove = true;
        //[api]
		public bool bCanFire = true;
        //[api]
		public bool bCanRotateFire = true;
        //[api]
		public bool bCanUseItem = true;
        //[api]
		public bool bCanHide = true;
		//[api]
		private bool bPreviouCanHide = true;
        /// 典韦2技能致盲
        //[api]
		public bool bNoWhiteScr = true;
        //[api]
        public bool bRadarEnable = true;

        private void UpdateEffectVisibleStatus()
		{	
			// Acts only on frames where bCanHide changed, and only for a tank that is not the
			// local player and belongs to another camp. That tank's buffer particles are then
			// turned on or off to match bCanHide.
			if (bCanHide != bPreviouCanHide) {
				if (ArenaPlayerManager.Instance != null) {
					int selfIndex = ArenaPlayerManager.GetPlayerIndex ();
					if (mIndex != selfIndex && mBuffers != null && mCamp != ArenaPlayerManager.Instance.GetPlayerCampByIndex (selfIndex))
						for (int i = 0; i < mBuffers.Count; i++) {
							if(mBuffers [i]!=null && mBuffers [i].Obj!=null && mBuffers [i].Obj.activeSelf!=bCanHide)mBuffers [i].Obj.SetActive (bCanHide);
						}
				}
			}
			// Recorded every frame; ShowBufferParticles changes it to force one more pass after
			// adding a particle.
			bPreviouCanHide = bCanHide;
		}

		protected virtual void OnUpdate()
		{
		}

		// 击中相关
        //[api]
		public virtual void OnFireHit(List<int> TankIndex, Vector3 postion, int id, int PartIndex = -1)
		{
			// Base behaviour only forwards the hit to HitToRemote, with the argument order changed
			// to put PartIndex before id.
			HitToRemote(TankIndex, postion, PartIndex, id);
		}
        
        //[api]
		public virtual void OnBeHited(PlayerController Hitter)
		{
		}

        //[api]
		protected virtual void HitToRemote(List<int> TankIndex, Vector3 postion, int PartIndex, int id)
		{
		}

        //[api]
		public virtual void UpdateFireTime()
		{
		}
        //[api]
		public virtual void CreateHitEffect(Vector3 Postion)
		{
		}

        //[api]
		protected void CreateSmoke(GameObject Parent, Vector3 OffsetA, Vector3 OffsetB, bool SimpleSmoke = false)
		{
			// Mutated tanks first remove up to four existing Smoke children. DestroyImmediate is
			// needed so that the next FindChild finds the next child instead of the same object
			// again.
			string Path = string.Empty;
			if (mIsMutation) {
				Path = "particles/tank_fx_buff_weiqi/tank_fx_buff_weiqi";
				for(int i=0; i < 4; ++i){
					Transform SmokeTrans = Parent.transform.FindChild("Smoke");
					if (SmokeTrans != null){
						GameObject.DestroyImmediate(SmokeTrans.gameObject);
					}
				}
			} else if (SimpleSmoke) {
				Path = "particles/tk_fx_yanchen/tk_fx_yanchen_other";
			} else {
				Path = "particles/tk_fx_yanchen/tk_fx_yanchen";
			}
			// The same prefab is instantiated twice, at OffsetA and OffsetB in Parent's local
			// space and turned 90 degrees about x. The results become mSmokeLeft and mSmokeRight,
			// which ShowParticles, OnRevive and ReloadOnDie expect to be set together.
			GameObject Prefab = ResourceManager.LoadResource<GameObject>(Path);
			GameObject Obj = GameObject.Instantiate(Prefab) as GameObject;
			Obj.transform.name = "Smoke";

			Obj.transform.parent = Parent.transform;
			Obj.transform.localPosition = OffsetA;
			Obj.transform.localEulerAngles = new Vector3(90, 0, 0);
			Obj.transform.localScale = Vector3.one;
			mSmokeLeft = Obj;

			Obj = GameObject.Instantiate(Prefab) as GameObject;
			Obj.transform.name = "Smoke";

			Obj.transform.parent = Parent.transform;
			Obj.transform.localPosition = OffsetB;
			Obj.transform.localEulerAngles = new Vector3(90, 0, 0);
			Obj.transform.localScale = Vector3.one;
			mSmokeRight = Obj;
		}

        //[api]
		protected GameObject mSmokeLeft;
        //[api]
		protected GameObject mSmokeRight;
        //[api]
		public void ShowParticles(bool Show)
		{
			// Toggles every recorded buffer object and both smoke objects; only mSmokeLeft is
			// tested for the pair because CreateSmoke sets both.
			for (int i = 0; i < mBuffers.Count; ++i)
			{
				mBuffers[i].Obj.SetActive(Show);
			}
			if (mSmokeLeft != null)
			{
				mSmokeLeft.SetActive(Show);
				mSmokeRight.SetActive(Show);
			}
		}

        //[api]
		public void ShowBufferParticles(string ParticlePath, bool Show, bool AttachToBody = true, string OnlyId = null)
		{
			if (Show)
			{
				// The spawned particle keeps its own local rotation through the reparenting. It
				// then gets a vertical offset chosen by a substring of the path: -4.5, -3, 1 or 0,
				// or -1 by default.
				GameObject BufferParticle = ParticleManager.Instance().InstanceParticle(ParticlePath, Vector3.zero);
				if (BufferParticle != null)
				{
					Vector3 tempTransform = BufferParticle.transform.localEulerAngles;
					BufferParticle.transform.parent = AttachToBody ? GetCachedTankBody() : GetTransform();
					if (ParticlePath.Contains("tank_fx_zhimang"))
					{
						BufferParticle.transform.localPosition = new Vector3(0, -4.5f, 0);
					}
					else if (ParticlePath.Contains("tank_fx_paizhangxiang"))
					{
						BufferParticle.transform.localPosition = new Vector3(0, -3f, 0);
					}
					else if (ParticlePath.Contains("tank_fx_buff_ganran"))
					{
						BufferParticle.transform.localPosition = new Vector3(0, 1f, 0);
						// The tank_fx_buff_ganran particle also plays the GANRAN mutation sound on
						// tanks that are not mutated, and it gets local rotation (1, 1, 1) instead
						// of the prefab's.
						if (!mIsMutation){
							PlayerSoundMutation(GANRAN);
						}
						tempTransform = Vector3.one;
					}
					else if(ParticlePath.Contains("tank_fx_zhanshu")){
						BufferParticle.transform.localPosition = Vector3.zero;	
					}
					else
					{
						BufferParticle.transform.localPosition = new Vector3(0, -1f, 0);
					}
					BufferParticle.transform.localEulerAngles = tempTransform;
					BufferParticle.GetComponent<ParticleSystem>().Play(true);

					// Every shown particle is recorded, even repeats of the same path, so each one
					// needs its own hide call.
					mBuffers.Add(new BufferInfo(OnlyId, ParticlePath, BufferParticle));
				}
			}
			else
			{
				// Only the first matching entry is handled. An entry with an OnlyId is matched on
				// that id first: if the path also matches, the particle is stopped and removed,
				// and the search ends either way. An entry without an OnlyId is matched on path
				// alone and is removed only if its object still exists. Stopped objects are not
				// destroyed here.
				for (int i = 0; i < mBuffers.Count; i++)
				{
					BufferInfo Info = mBuffers[i];
					if (!string.IsNullOrEmpty(Info.OnlyId))
					{
						if (Info.OnlyId.Equals(OnlyId))
						{
							if (Info.ParticlePath == ParticlePath)
							{
								Info.Obj.GetComponent<ParticleSystem>().Stop(true);
								mBuffers.RemoveAt(i);
							}
							return;
						}						
					}else if (Info.ParticlePath.Equals(ParticlePath))
					{
						if(Info.Obj != null)
						{
							Info.Obj.GetComponent<ParticleSystem>().Stop(true);
							mBuffers.RemoveAt(i);
							return;
						}
					}
				}
			}
			// While hidden, marking the previous state as visible makes UpdateEffectVisibleStatus
			// see a change next frame and apply the hide rule to the new particle.
			if (!bCanHide) {
				bPreviouCanHide = !bCanHide;
			}
		}
        
		public enum TankPart { TP_Head = 0, TP_Body }
        //[api]
		public void DarkPartMaterial(TankPart TP, bool Enable)
		{
			// Uses the part's own first material copy; Enable halves the brightness and disabling
			// restores it to 1.
			Material mat = null;
			if (TankPart.TP_Head == TP)
			{
				MeshRenderer meshRender = GetCachedTankHead().GetComponent<MeshRenderer>();
				mat = meshRender.material;
			}
			else if (TankPart.TP_Body == TP)
			{
				MeshRenderer meshRender = GetCachedTankBody().GetComponent<MeshRenderer>();
				mat = meshRender.material;
			}
			if (mat != null)
			{
				mat.SetFloat("_TankBright", Enable ? 0.5f : 1.0f);
			}
		}
		//[api]
		public void ClearAllBufferParticles()
		{
			// Stops every buffer along with its child systems and forgets them all; the objects
			// themselves are not destroyed here.
			for (int i = 0; i < mBuffers.Count; ++i)
			{
				BufferInfo Info = mBuffers[i];
				Info.Obj.GetComponent<ParticleSystem>().Stop(true);
			}
			mBuffers.Clear();
		}

        //[api]
		public virtual void OnRevive()
		{
			// Only a dead tank is restored: brightness goes back to 1, a revive effect plays at
			// the root, ReloadOnDie's burning buffer is removed by path, the parts return to local
			// rotation (0, 180, 180) and the smoke restarts. StopFire runs in every case.
			if (mDie)
			{
				mDie = false;
				List<Material> AllMaterials = GetCachedAllMaterials();
				for (int i = 0; i < AllMaterials.Count; ++i)
				{
					Material mat = AllMaterials[i];
					mat.SetFloat("_TankBright", 1f);
				}
				ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_fuhuo/tk_fx_tongyong_fuhuo", transform.position);
				ShowBufferParticles("particles/tk_fx_siwang_ranshao_001/tk_fx_siwang_ranshao_001", false, false);
				Vector3 TargetRotate = new Vector3(0, 180, 180);
				GetCachedTankBody().localEulerAngles = TargetRotate;
				GetCachedTankHead().localEulerAngles = TargetRotate;
				GetCachedRealTankHead().localEulerAngles = TargetRotate;
				if (mSmokeLeft != null)
				{
					mSmokeLeft.GetComponent<ParticleSystem>().Play(true);
					mSmokeRight.GetComponent<ParticleSystem>().Play(true);
				}
			}
			StopFire(true);
		}
		/// 处理摔死时的状态
        //[api]
		public void ReloadOnDie()
		{
			// Guarded by mDie so repeated calls do not stack burning effects. Materials dim to
			// 0.2, the burning particle attaches to the root rather than the body, the smoke stops
			// and a death effect spawns at the look-at point.
			if (!mDie)
			{
				mDie = true;
				List<Material> AllMaterials = GetCachedAllMaterials();
				for (int i = 0; i < AllMaterials.Count; ++i)
				{					
					Material mat = AllMaterials[i];
					mat.SetFloat("_TankBright", 0.2f);
				}

				ShowBufferParticles("particles/tk_fx_siwang_ranshao_001/tk_fx_siwang_ranshao_001", true, false);
				if (mIsMutation){
					PlayerSoundMutation(DIE);
				}
				if (mSmokeLeft != null)
				{
					mSmokeLeft.GetComponent<ParticleSystem>().Stop(true);
					mSmokeRight.GetComponent<ParticleSystem>().Stop(true);
				}
				ParticleManager.Instance().InstanceParticle("particles/tk_fx_tongyong_siwang/tk_fx_tongyong_siwang", GetCachedLookAt().position);	
			}
		}
        //[api]
		public virtual void OnDie()
		{
			// ReloadOnDie does the death visuals only once; StopFire runs on every call.
			if (!mDie)
			{
				ReloadOnDie();
			}
			StopFire(true);
		}
        //[api]
		public virtual void StopFire(bool destroy)
		{
			// Only the Penhuo fire type has a running effect, bullet and looping sound to stop;
			// other types return at once.
			if (mFireType != FireType.FireType_2_Penhuo)
			{
				return;
			}
            if (sFireC)
            {
				sFireC.StopPlayParticle();
			}
			if(simpleBullet != null)
			{
				simpleBullet.StopPenHuo(destroy);
			}
			StopSoundFire();
		}
        //[api]
		protected FireEffectController sFireC;
        //[api]
		protected FireEffectController sFireMingZhongC;
        //[api]
		protected FireEffectController sFireGroundC;
        //[api]
		protected void InitTankFireEffect(int layer)
		{
			// Builds three effect holders: muzzle effects under the fire position, hit effects
			// under the body's parent, and ground effects at the scene root, named after this
			// tank. Only the first two get the given layer. Each holder is set up from mFireType,
			// so that must be set before this call.
			GameObject g = new GameObject("Fire_Effect");
            g.layer = (layer);
			g.transform.parent = GetCachedFirePos().transform;
			g.transform.name = "Fire_effect";
			g.transform.localPosition = Vector3.zero;
			g.transform.localScale = Vector3.one;
			g.transform.localEulerAngles = Vector3.zero;
			sFireC = g.AddComponent<FireEffectController>();
			sFireC.OnInit(mFireType);
			g.SetActive(true);

			GameObject g1 = new GameObject("Fire_MingZhong");
            g1.layer = (layer);
			g1.transform.parent = this.GetCachedTankBody().parent;
			g1.transform.localPosition = Vector3.zero;
			g1.transform.localScale = Vector3.one;
			sFireMingZhongC = g1.AddComponent<FireEffectController>();
			sFireMingZhongC.OnInitMingZhong(mFireType);
			g1.SetActive(true);

			GameObject g2 = new GameObject("FireGround_"+transform.name);
			g2.transform.localPosition = Vector3.zero;
			g2.transform.localScale = Vector3.one;
			sFireGroundC = g2.AddComponent<FireEffectController>();
			sFireGroundC.OnInitGround(mFireType);
			g2.SetActive(true);
		}
		//[api]
		public GameObject mTankShadow;
		private static Material sTankShadowMat = null;
        //[api]
		protected void InitTankShadow(float ScaleWidth)
		{
			// The shadow object and the shared shadow material are created only once; later calls
			// only move and rescale the shadow.
			if (mTankShadow == null)
			{
				mTankShadow = new GameObject("TankShadow");
				mTankShadow.AddComponent<MeshFilter>();
				if (sTankShadowMat == null) {
					sTankShadowMat = ResourceManager.LoadResource<Material> ("tanks/common/shadow/shadow");
				}
				mTankShadow.AddComponent<MeshRenderer>().sharedMaterial = sTankShadowMat;
			}
			mTankShadow.transform.parent = GetCachedTankBody();
			mTankShadow.transform.position = this.gameObject.transform.position;
			mTankShadow.transform.localEulerAngles = new Vector3(90, 270, 0);
			// Placement uses the body's BoxCollider as it is now: the shadow is centred on the
			// collider centre in world space, lowered to local y -0.075, and meshed from half the
			// collider's depth and half its width. CreateWheel replaces that collider with a
			// taller one, so the result depends on which runs first.
			BoxCollider Col = GetCachedTankBody().GetComponent<BoxCollider>();
			mTankShadow.transform.localScale = new Vector3(1, ScaleWidth, 1);
			mTankShadow.transform.position = GetCachedTankBody().localToWorldMatrix.MultiplyPoint(Col.center);
			Vector3 pos = mTankShadow.transform.localPosition;
			pos.y = -0.075f;
			mTankShadow.transform.localPosition = pos;
			mTankShadow.GetComponent<MeshFilter>().sharedMesh = GameUtil.CreateMesh(Col.size.z / 2, Col.size.x / 2);
		}

        /// 处理音效
        //[api]
		public AudioSource sTankSoundFire;
        //[api]
		public AudioSource sTankSoundHit;
        //[api]
		public AudioSource sTankSoundBadSimpleBull;
        //[api]
		public AudioClip sSoundFire;
        //[api]
		public AudioClip sSoundHit;
        //[api]
		public AudioClip sSoundBadSimpleBull;
        //[api]
		protected AudioSource mTankSoundMutationDie;
        //[api]
		protected AudioSource mTankSoundMutationFire;
        //[api]
		protected AudioSource mTankSoundMutationGanRan;
        //[api]
		protected AudioClip mTankClipMutationDie;
        //[api]
		protected AudioClip mTankClipMutationFire;
        //[api]
		protected AudioClip mTankClipMutationGanRan;
        //[api]
		public void ResleseSound()
		{
			// Drops the references and the commander clip cache; the AudioSource components stay
			// on the object.
			sTankSoundFire = null;
			sSoundFire = null;
			sSoundHit = null;
			sTankSoundBadSimpleBull = null;
			mTankSoundMutationDie = null;
			if (commandSoundCache != null) {
				commandSoundCache.Clear ();
			}
		}
        //[api]
		public void PlaySoundHit()
		{
			// Plays the hit clip once at full volume, so hits can overlap; nothing plays while
			// game music is off or before InitSound has run.
			if (MusicSetting.mIsGameMusic && sTankSoundHit != null)
			{
				sTankSoundHit.volume = 1f;
				sTankSoundHit.PlayOneShot(sSoundHit);
			}
		}
        //[api]
		public void StopSoundFire()
		{
			if (mFireType != FireType.FireType_2_Penhuo)
			{
				return;
			}
			if ( sTankSoundFire != null)
			{
				sTankSoundFire.Stop();
			}
		}
        //[api]
		public void PlaySoundFire()
		{
			// Every branch needs game music on and an AudioSource from InitSound. Mutated tanks
			// use the mutation fire clip. The Penhuo type loops its clip at 0.3 volume and does
			// not restart while it is playing. Other types fire a full-volume one-shot, so shots
			// can overlap.
			if (MusicSetting.mIsGameMusic && sTankSoundFire != null)
			{
				if (mIsMutation){
					PlayerSoundMutation(FIRE);
				} else if (mFireType == FireType.FireType_2_Penhuo) {
					if(!sTankSoundFire.isPlaying)
					{
						sTankSoundFire.volume = 0.3f;
						sTankSoundFire.Play();
					}
				}else {
					sTankSoundFire.volume = 1f;
					sTankSoundFire.PlayOneShot(sSoundFire);
				}
			}
		}
        //[api]
		public void PlaySoundBadSimpleBullet()
		{
			// Does not restart while the clip is already playing, so rapid calls produce a single
			// sound.
			if (MusicSetting.mIsGameMusic && sTankSoundBadSimpleBull!= null && !sTankSoundBadSimpleBull.isPlaying)
			{
				sTankSoundBadSimpleBull.minDistance = 5f;
				sTankSoundBadSimpleBull.volume = 1f;
				sTankSoundBadSimpleBull.Play();	
			}
		}
        //[api]
		public void InitSound()
		{
			// Clears the old references first, then adds four new AudioSources. The fire clip
			// depends on mFireType, or for other fire types on tank type 0, 1 or 2; any other tank
			// type leaves sSoundFire null.
			ResleseSound();
			sTankSoundFire = gameObject.AddComponent<AudioSource>();
			sTankSoundHit = gameObject.AddComponent<AudioSource>();
			sTankSoundBadSimpleBull = gameObject.AddComponent<AudioSource>();
            sCommanderSound = gameObject.AddComponent<AudioSource>();
			sTankSoundHit.minDistance = 5f;
			sTankSoundFire.minDistance = 20f;
			sTankSoundFire.spread = 90f;
            sCommanderSound.minDistance = 5f;

				if (mFireType == FireType.FireType_2_Penhuo) {
					sSoundFire = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/Fire_Big_loop02_5");
				} else if (mFireType == FireType.FireType_3_Huopao) {
					sSoundFire = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/huopao_fire_1p");
				}else{
					switch(GetCachedPlayer().mTankInfo.mTankType)
					{
						case 0:
							sSoundFire = (AudioClip)ResourceManager.LoadResource<AudioClip>("Audio/fire_s");
							break;
						case 1:
							sSoundFire = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/fire_m");
							break;
						case 2:
							sSoundFire = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/fire_h");
							break;
					}
										
				}
				
				// Stopping right after assigning each clip leaves the sources idle until one of
				// the Play methods runs.
				sTankSoundFire.clip = sSoundFire;
				sTankSoundFire.Stop();				

				sSoundHit = (AudioClip)ResourceManager.LoadResource<AudioClip> ( "Audio/TankHit");
				sTankSoundHit.clip = sSoundHit;
				sTankSoundHit.Stop();

				sSoundBadSimpleBull = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/badsimplet");
				sTankSoundBadSimpleBull.clip = sSoundBadSimpleBull;
				sTankSoundBadSimpleBull.Stop();
		}
        //[api]
		public virtual void UpdateSimpletCount(int count)
		{
			// Goes through GetCachedPlayer, so a default player is created if none has been set.
			GetCachedPlayer().mTankInfo.SimpleCurCount = count;
		}

        //[api]
		protected Transform[] mRayCasterTransforms = new Transform[3];
        //[api]
		protected Transform CreateRayCaste(string Name, Transform Parent, Vector3 Offset, bool CreatRayCollider)
		{
			// Offset is a world position, not a local one; the object is then turned to local
			// rotation (0, 180, 180) under Parent.
			GameObject RayCaster = new GameObject(Name);
			RayCaster.transform.parent = Parent;
			RayCaster.transform.position = Offset;
			RayCaster.transform.localEulerAngles = new Vector3(0, 180, 180);
			return RayCaster.transform;
		}
        //[api]
		protected Transform[] mTrailTransforms = new Transform[2];
        //[api]
		public Transform GetRayCaster(int Index)
		{
			// Valid indices are 0 to 2, filled by CreateWheel; an unfilled slot returns null and a
			// larger index throws.
			if (mRayCasterTransforms == null)
			{
				return null;
			}
			return mRayCasterTransforms[Index];
		}
        //[api]
		public Transform GetTrail(int index)
		{
			// Valid indices are 0 and 1, filled by CreateWheel; out-of-range indices throw.
			if (mTrailTransforms == null)
			{
				return null;
			}
			return mTrailTransforms[index];
		}
        //[api]
		protected TankTrail[] mTrail = new TankTrail[2];
        //[api]
		public void SetTrial(int index, TankTrail t)
		{
			// SetTrailEnable reads slots 0 and 1, so both must be filled through this method
			// first.
			mTrail[index] = t;
		}
        //[api]
		public void SetTrailEnable(bool enabled, bool reset)
		{
			mTrail [0].SetEnabled (enabled, reset);
			mTrail [1].SetEnabled (enabled, reset);
		}

        //[api]
		float mBodySize = 0.0f;
        //[api]
		float mBodyHeight = 0.0f;
        //[api]
		public float GetBodySize()
		{
			return mBodySize;
		}
        //[api]
		public float GetBodyHeight()
		{
			return mBodyHeight;
		}
        //[api]
		public void CreateWheel(bool bCreateWheel = true)
		{
			// The Rigidbody is added only once. It has no gravity, its vertical position is frozen
			// and its angular velocity is capped at zero, so physics can only slide the tank
			// across the plane.
			if (RigBody == null)
			{
				RigBody = gameObject.AddComponent<Rigidbody>();
				RigBody.useGravity = false;
				RigBody.isKinematic = false;
				RigBody.mass = 1f;
				RigBody.drag = 0f;
				RigBody.useConeFriction = false;
				RigBody.sleepVelocity = 0f;
				RigBody.constraints = RigidbodyConstraints.FreezePositionY;
				RigBody.interpolation = RigidbodyInterpolation.None;
				RigBody.maxAngularVelocity = 0f;
			}
			Transform TankBody = GetCachedTankBody();
			BoxCollider Col = TankBody.gameObject.GetComponent<BoxCollider>();
			if (Col != null)
			{
				// Any existing BoxCollider is removed at once so that the freshly added one sizes
				// itself to the body mesh again.
				UnityEngine.Object.DestroyImmediate(Col);
			}
			Col = TankBody.gameObject.AddComponent<BoxCollider>();
			// Height is doubled and the centre lowered by half the old height, so the top stays
			// put and the box reaches further down. Example: size.y 1 with centre y 0.5 spans 0 to
			// 1, and becomes size 2 with centre 0, spanning -1 to 1.
			float DeltaY = Col.size.y;
			Col.size += new Vector3(0, DeltaY, 0);
			Col.center -= new Vector3(0, DeltaY / 2, 0);
			// Body size is the collider depth, and body height is the already doubled height.
			mBodySize = Col.size.z;
			mBodyHeight = Col.size.y;
			if (bCreateWheel)
			{
				Vector3 Size = Col.size;

				// 模拟车轮
				Vector3 WheelPos = gameObject.transform.position + new Vector3(Col.center.x, 0, -Col.center.z);
				// Trail points sit at the collider width divided by 2.5 on each side, and ray
				// casters sit at the sides and middle, raised by an eighth of the height. For
				// example, width 2 puts trails at x -0.8 and 0.8 and ray casters at -1, 1 and 0.
				// WheelPos uses the negated collider centre z.
				mTrailTransforms[0] = CreateRayCaste("Trail", TankBody, WheelPos + new Vector3(-Size.x / 2.5f, 0, 0), false);
				mTrailTransforms[1] = CreateRayCaste("Trail", TankBody, WheelPos + new Vector3(Size.x / 2.5f, 0, 0), false);
				mRayCasterTransforms[0] = CreateRayCaste("RayCasterRight", TankBody, WheelPos + new Vector3(-Size.x / 2, Size.y / 8, 0), false);
				mRayCasterTransforms[1] = CreateRayCaste("RayCasterLeft", TankBody, WheelPos + new Vector3(Size.x / 2, Size.y / 8, 0), false);
				mRayCasterTransforms[2] = CreateRayCaste("RayCasterMid", TankBody, WheelPos + new Vector3(0, Size.y / 8, 0), false);
			}
			else
			{
				// Without wheels, any wheel objects made by the other CreateWheel overload are
				// destroyed.
				for (int i = 0; i < 4; ++i)
				{
					if (mWheels[i] != null)
						Destroy(mWheels[i]);
				}
			}
		}

        //[api]
        protected GameObject[] mWheels = new GameObject[4];

		protected void CreateWheel(int Index, Transform Parent, Vector3 Offset)
		{
			// Creates the WheelCollider for a slot only once; later calls just move it to the
			// world position Offset.
			GameObject Wheel = mWheels[Index];
			if (Wheel == null)
			{
				Wheel = new GameObject("Wheel");
				mWheels[Index] = Wheel;
				Wheel.transform.parent = Parent;
				SetWheel(Wheel.AddComponent<WheelCollider>());
			}
			Wheel.transform.position = Offset;
		}

        //[api]
		protected void SetWheel(WheelCollider wheel)
		{
			wheel.mass = 100000f;
			wheel.radius = 0.15f;
			wheel.suspensionDistance = 0.15f;
			
			wheel.mass = 40f;
			wheel.suspensionDistance = 0.15f;
			// JointSpring and WheelFrictionCurve are structs, so each one is edited as a copy and
			// assigned back. The same sCurve copy is reused for sideways friction with a tenth of
			// the forward extremum and asymptote values.
			JointSpring sSpring = wheel.suspensionSpring;
			sSpring.spring = 100000f;
			sSpring.damper = 4000f;
			sSpring.targetPosition = 0f;
			wheel.suspensionSpring = sSpring;
			
			WheelFrictionCurve sCurve = wheel.forwardFriction;
			sCurve.extremumSlip = 1f;
			sCurve.extremumValue = 20000f;
			sCurve.asymptoteSlip = 2f;
			sCurve.asymptoteValue = 10000f;
			sCurve.stiffness = 1f;
			wheel.forwardFriction = sCurve;
			sCurve.extremumSlip = 1f;
			sCurve.extremumValue = 2000f;
			sCurve.asymptoteSlip = 2f;
			sCurve.asymptoteValue = 1000f;
			sCurve.stiffness = 1f;
			wheel.sidewaysFriction = sCurve;
			
		}

        //[api]
		public void TankDisplay()
		{
			// Uses the normal or gold shader when the tank may be seen, and the hide shader
			// otherwise.
			if (bCanHide){
				EnableOutline(false, Color.white);
			}else{
				EnableHide();
			}

		}

        //[api]
		public virtual void WhiteScrDisplay(bool mEnable)
		{
		}
        //[api]
		public virtual void RadarEnableDisplay(bool mEnable)
		{

		}
        //[api]
		public virtual void HiddenTank()
		{
			// mShow is cleared before the renderer lookup, so it reads false even when the parts
			// are missing and nothing gets hidden.
			mShow = false;
            if (mBodyMeshRenderer == null || mHeadMeshRenderer == null)
			{
				if ((GetCachedTankBody() != null) && (GetCachedRealTankHead() != null)) {
					mHeadMeshRenderer = GetCachedRealTankHead ().GetComponent<MeshRenderer> ();
					mBodyMeshRenderer = GetCachedTankBody ().GetComponent<MeshRenderer> ();
					mBoxCollider = GetCachedTankBody ().GetComponent<BoxCollider> ();
				} else {
					return;
				}
			}
			// Turns off the head and body renderers, the body collider, the shadow and all
			// particles; ShowTank turns each of them back on.
			mHeadMeshRenderer.enabled = false;
			mBodyMeshRenderer.enabled = false;
			if (mBoxCollider != null)
			{
                mBoxCollider.enabled = false;
			}
			if (mTankShadow != null)
			{
				mTankShadow.gameObject.SetActive(false);
			}
			ShowParticles(false);

		}
        //[api]
		public virtual void ShowUIHead()
		{	

		}
        //[api]
		public virtual void ShowUIShadow(bool mEnable)
		{
			// Toggles only the shadow object; renderers and particles are left as they are.
			if (mTankShadow != null)
			{
				mTankShadow.gameObject.SetActive(mEnable);
			}
		}
        //[api]
		public virtual void HiddenUIHead()
		{
		}
        //[api]
		protected static Dictionary<uint, GameObject> sCachedTypedTank = new Dictionary<uint, GameObject>();
        //[api]
        protected static GameObject GetCachedTypedTank(uint Shape_ID)
		{
			// Pool keyed by shape ID. A cached model is reactivated and the same instance is
			// handed to every caller. A new one is loaded, instantiated and parked at (1000,
			// -1000, 1000) before being stored.
			if (sCachedTypedTank.ContainsKey(Shape_ID))
			{
				sCachedTypedTank[Shape_ID].SetActive(true);
				return sCachedTypedTank[Shape_ID];
			}
			string ModelPath = GameUtil.GetTankPathByID(Shape_ID);
			GameObject SampleModel = ResourceManager.LoadResource<GameObject>(ModelPath);
            GameObject TankRoot = (GameObject)Instantiate(SampleModel);
			TankRoot.transform.position = new Vector3(1000, -1000, 1000);
			sCachedTypedTank.Add(Shape_ID, TankRoot);
			return TankRoot;
		}
        //[api]
		protected static void ClearCachedTypedTank(GameObject Tank)
		{
			// Only deactivates the object; it stays in the pool for the next GetCachedTypedTank
			// call.
			Tank.SetActive(false);
		}
        //[api]
		public void EnableHide()
		{
			// The player's own tank is drawn at 0.3 alpha and all others at 0, which is fully
			// transparent. Setting CurShaderName here makes the next EnableOutline call see a
			// different name and put the normal shader back.
			bool isPlayer = ArenaPlayerManager.IsPlayer(mIndex);
			float Value = isPlayer ? 0.30f : 0;
			string FullShader = TANK_HIDE_SHADER;
			CurShaderName = TANK_HIDE_SHADER;
			List<Material> AllMaterials = GetCachedAllMaterials();
			for(int i=0; i < AllMaterials.Count; ++i)
			{				
				AllMaterials[i].shader = Shader.Find(FullShader);
				AllMaterials[i].SetFloat("_Alpha", Value);
			}
			StopFire(true);
		}

        //[api]
		protected Rigidbody RigBody;
		
        //[api]
		protected MeshRenderer mBodyMeshRenderer;
        //[api]
		protected MeshRenderer mHeadMeshRenderer;
        //[api]
		protected BoxCollider mBoxCollider;
        //[api]
		public virtual void ShowTank()
		{
			// Mirrors HiddenTank step for step, filling the same renderer caches if they are still
			// empty.
			mShow = true;
			if (mBodyMeshRenderer == null || mHeadMeshRenderer == null)
			{
				if ((GetCachedTankBody() != null) && (GetCachedRealTankHead() != null)) {
					mHeadMeshRenderer = GetCachedRealTankHead().GetComponent<MeshRenderer>();
					mBodyMeshRenderer = GetCachedTankBody().GetComponent<MeshRenderer>();
					mBoxCollider = GetCachedTankBody().GetComponent<BoxCollider>();
				} else {
					return;
				}
			}
			mHeadMeshRenderer.enabled = true;
			mBodyMeshRenderer.enabled = true;
			if (mBoxCollider != null)
			{
                mBoxCollider.enabled = true;
			}
			if (mTankShadow != null)
			{
				mTankShadow.gameObject.SetActive(true);
			}
			ShowParticles(true);
		}
        //[api]
		public virtual void ChangeTankShapeUI(uint Shape_ID, uint StdTankID)
		{
		}
        //[api]
		private static UICamera sUICamera = null;
        //[api]
		public static UICamera GetUICamera()
		{
			// The UI camera is found by layer 13. If its depth is 21 or more, the cache is cleared
			// and null is returned, so the search runs again next time and the panel methods below
			// show nothing.
			if (sUICamera == null)
			{
				sUICamera = UICamera.FindCameraForLayer(13);
			}
			if (sUICamera == null)
			{
				return null;
			}
			if (sUICamera.camera.depth >= 21)
			{
				sUICamera = null;
			}
			return sUICamera;
		}
        
        //[exclude]
		public AudioSource sCommanderSound;
        //[exclude]
		private Dictionary<string, AudioClip> commandSoundCache;

        //[exclude]
		protected int DIE;
        //[exclude]
		protected int FIRE = 1;
        //[exclude]
		protected int GANRAN = 2;

        //[api]
		public void PlayerSoundMutation(int type){
			// DIE is left at 0, FIRE is 1 and GANRAN is 2. Each kind gets its own AudioSource on
			// first use. The die and ganran sounds restart with Play, while the fire sound uses
			// PlayOneShot so shots overlap. Unlike the other play methods, this does not check the
			// music setting.
			if (type == DIE) {
				if (mTankSoundMutationDie == null) {
					mTankSoundMutationDie = gameObject.AddComponent<AudioSource> ();
					mTankSoundMutationDie.minDistance = 5f;
						mTankClipMutationDie = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/Mutation_Die_jiangshi");
						mTankSoundMutationDie.clip = mTankClipMutationDie;
				}
				mTankSoundMutationDie.volume = 5f;
				mTankSoundMutationDie.Play();
			}
			if (type == FIRE) {
				if (mTankSoundMutationFire == null) {
					mTankSoundMutationFire = gameObject.AddComponent<AudioSource> ();
					mTankSoundMutationFire.minDistance = 5f;
					mTankClipMutationFire = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/Mutation_Fire_Big_loop02");
					mTankSoundMutationFire.clip = mTankClipMutationFire;
					mTankSoundMutationFire.volume = 1f;
				}
				mTankSoundMutationFire.PlayOneShot(mTankClipMutationFire);
			}
			if (type == GANRAN) {
				if (mTankSoundMutationGanRan == null) {
					mTankSoundMutationGanRan = gameObject.AddComponent<AudioSource> ();
					mTankSoundMutationGanRan.minDistance = 5f;
					mTankClipMutationGanRan = (AudioClip)ResourceManager.LoadResource<AudioClip> ("Audio/Mutation_shenduganran");
					mTankSoundMutationGanRan.clip = mTankClipMutationGanRan;
						mTankSoundMutationGanRan.volume = 1f;
				}
				mTankSoundMutationGanRan.Play();
			}
		}
        //[api]
		public void PlaysCommanderSound(string soundFile)
		{
			// Clips are loaded once per path and kept in commandSoundCache until ResleseSound
			// clears it. sCommanderSound comes from InitSound, which must run first. Each call
			// replaces the clip and restarts playback.
			if (!MusicSetting.mIsGameMusic) return;
			if (commandSoundCache == null) {
				commandSoundCache = new Dictionary<string,AudioClip> ();
			}
			if(!commandSoundCache.ContainsKey (soundFile)){
				AudioClip clip = ResourceManager.LoadResource<AudioClip>(soundFile);
                commandSoundCache.Add(soundFile, clip);
			}
			sCommanderSound.clip = commandSoundCache[soundFile];
            sCommanderSound.Play();
		}
        //[api]
		public static UIInformation GetUIInformation()
		{
			return UIInformation.instance;
		}
        //[api]
		public static void ShowErrorPanel(string Msg, bool HasBtn)
		{
			ShowErrorPanel(Msg, HasBtn, false);
		}
		
		public static void ShowErrorPanel(string Msg, string name)
		{
			// Reuses or creates ErrorPanel under the UI camera. A new panel is placed at z -300,
			// but an existing one keeps its position, which the three-argument overload sets to
			// -500.
			if (GetUICamera() == null)
			{
				return;
			}
			Transform Panel = GetUICamera().camera.transform.FindChild("ErrorPanel");
			if (Panel == null)
			{
				GameObject Obj = ResourceManager.LoadResource<GameObject>("ui/ErrorPanel");
				Obj = (GameObject)Instantiate(Obj);
				Obj.name = "ErrorPanel";
				Obj.transform.parent = GetUICamera().camera.transform;
				Obj.transform.localPosition = new Vector3(0, 160, -300);
				Obj.transform.localScale = Vector3.one;
				Panel = Obj.transform;
			}
			Transform Btn = Panel.FindChild("Button");
			// otherUI is set only when both the button's OnBtnClose and the sibling named by name
			// exist, and is left as it was otherwise; a child named Button is expected.
			Transform Father = Panel.parent.FindChild(name);
			OnBtnClose onBtnClose = Btn.GetComponent<OnBtnClose>();
			if (onBtnClose != null && Father != null)
				onBtnClose.otherUI = Father.gameObject;
			// The cancel call runs every time this overload shows the panel.
			DepotMessage.UIDepotDataUpdate_PiPeiCancel();
			Panel.gameObject.SetActive(true);
			Panel.GetComponentInChildren<UILabel>().text = Msg;
		}
        //[api]
		public static void ShowUnLawfulPanel(string Msg)
		{
			if (null == GetUICamera())
			{
				return;
			}
			// Built from the same ErrorPanel prefab under a different name, and always moved to z
			// -550.
			Transform Panel = GetUICamera().camera.transform.FindChild("UnLawFulPanel");
			if (Panel == null)
			{
                GameObject Obj = ResourceManager.LoadResource<GameObject>("ui/ErrorPanel");
				Obj = (GameObject)Instantiate(Obj);
				Obj.name = "UnLawFulPanel";
				Obj.transform.parent = GetUICamera().camera.transform;
				Obj.transform.localPosition = new Vector3(0, 160, -550);
				Obj.transform.localScale = Vector3.one;
				Panel = Obj.transform;
			}
			else
			{
				Panel.transform.localPosition = new Vector3(0, 160, -550);
			}
			Panel.gameObject.SetActive(true);
			Panel.GetComponentInChildren<UILabel>().text = Msg;
		}

		private static Transform mGMPanel;
        //[api]
		public static void ShowAppQuitePanle(string Msg, bool HasBtn)
		{
			if (GetUICamera() == null)
			{
				return;
			}
			// Stored in mGMPanel so ClosePanel can hide it later; HasBtn shows or hides both
			// buttons, and their clicks go to ClosePanel and CloseApp.
			mGMPanel = GetUICamera().camera.transform.FindChild("AppQuitePanle");
			if (mGMPanel == null)
			{
				GameObject Obj = ResourceManager.LoadResource<GameObject>("ui/AppQuitePanle");
				Obj = (GameObject)Instantiate(Obj);
				Obj.name = "AppQuitePanle";
				Obj.transform.parent = GetUICamera().camera.transform;
				Obj.transform.localPosition = new Vector3(0, 160, -600);
				Obj.transform.localScale = Vector3.one;
				mGMPanel = Obj.transform;
			}
			Transform Btn = mGMPanel.FindChild("CancleButton");
			if (Btn)
			{
				Btn.gameObject.SetActive(HasBtn);
				UIEventListener nsListener = UIEventListener.Get(Btn.gameObject);
				nsListener.onClick += ClosePanel;
			}
			Btn = mGMPanel.FindChild("CommiteButton");
			if (Btn)
			{
				Btn.gameObject.SetActive(HasBtn);
				UIEventListener nsListener = UIEventListener.Get(Btn.gameObject);
				nsListener.onClick += CloseApp;
			}
			mGMPanel.gameObject.SetActive(true);
			mGMPanel.GetComponentInChildren<UILabel>().text = Msg;
		}
        //[api]
        protected static void CloseApp(GameObject Obj)
		{
			// Application.Quit has no effect in the editor.
			Application.Quit();
		}
        //[api]
		protected static void ClosePanel(GameObject Obj)
		{
			if (mGMPanel)
			{
				mGMPanel.gameObject.SetActive(false);
			}
		}
        //[api]
		public static void ShowErrorPanel(string Msg, bool HasBtn, bool needMainUI)
		{
			if (null == GetUICamera())
			{
				return;
			}
			// Shares the ErrorPanel object with the two-argument overload that takes a name, and
			// always moves it to z -500.
			Transform Panel = GetUICamera().camera.transform.FindChild("ErrorPanel");
			if (Panel == null)
			{
				GameObject Obj = ResourceManager.LoadResource<GameObject>("ui/ErrorPanel");
				Obj = (GameObject)Instantiate(Obj);
				Obj.name = "ErrorPanel";
				Obj.transform.parent = GetUICamera().camera.transform;
				Obj.transform.localPosition = new Vector3(0, 160, -500);
				Obj.transform.localScale = Vector3.one;
				Panel = Obj.transform;
			}
			else
			{
				Panel.transform.localPosition = new Vector3(0, 160, -500);
			}
			Transform Btn = Panel.FindChild("Button");
			if (Btn)
			{
				Btn.gameObject.SetActive(HasBtn);
			}
			// The close button's mainUI link and rotate flag are set or cleared on every call, so
			// nothing carries over from an earlier call. Both branches expect a child named
			// Button, and the first also expects a sibling named MainUI.
			if(needMainUI)
			{
				GameObject mainUI = Panel.parent.FindChild("MainUI").gameObject;
				OnBtnClose onBtnClose = Btn.GetComponent<OnBtnClose>();
				if (onBtnClose != null) {
					onBtnClose.mainUI = mainUI;
					onBtnClose.m_RotateControl = true;
				}
			} else {
				OnBtnClose onBtnClose = Btn.GetComponent<OnBtnClose>();
				if (onBtnClose != null) {
					onBtnClose.mainUI = null;
					onBtnClose.m_RotateControl = false;
				}
			}
			Panel.gameObject.SetActive(true);
			Panel.GetComponentInChildren<UILabel>().text = Msg;
		}
        //[api]
		public static UIDead mDeadUI = null;
        //[api]
		public static UIDead GetMDeadUI()
		{
			// Instantiated from ui/arena_ui/DeadUI on first request and shared by all controllers;
			// a destroyed instance compares as null and is rebuilt.
			if(mDeadUI == null)
			{
				GameObject obj = ResourceManager.LoadResource<GameObject>("ui/arena_ui/DeadUI");
				obj =(GameObject)UnityEngine.Object.Instantiate(obj);
				mDeadUI = obj.GetComponent<UIDead>();
			}
			return mDeadUI;
		}

		//旁观模式接口
        //[exclude]
		public bool mIsWatchWar = false;

		// 旁观模式
        //[api]
		public virtual void WatchWar()
		{
			mIsWatchWar = true;
		}
		// 旁观模式
        //[api]
		public virtual void UnWatchWar()
		{
			mIsWatchWar = false;
		}
        //[api]
		public bool IsWatchWar()
		{
			return mIsWatchWar;
		}

        /// 更新司马懿隐身模式
        //[api]
        public virtual void UpdateUIHeadByCamp(bool isTeam)
        {

        }

        /// 更新坦克uiheadmaxhp
        //[api]
        public virtual void UpdateUIHeadMaxHp()
        {

        }

        /// 更新关羽甘甜buffer
        //[api]
        public virtual void UpdateGanRanBuffer(int type)
        {

        }

        /// 隐藏关羽甘甜buffer
        //[api]
        public virtual void HiddenGanRanBuffer()
        {

        }

		/// <summary>
		/// One shown buffer particle: its object, the optional id used to remove it, and the path
		/// it was loaded from, which ShowBufferParticles matches on when hiding.
		/// </summary>
		private class BufferInfo
		{
			public GameObject Obj;
			public string OnlyId;
			public string ParticlePath = string.Empty;

			public BufferInfo(string sOnlyId, string Path, GameObject InObj)
			{
				ParticlePath = Path;
				Obj = InObj;
				OnlyId = sOnlyId;
			}
		}
	}
}

/*
 * Places one tank's marker on the minimap and decides whether it is shown. Init sets up markers
 * for other tanks, choosing a team or an enemy sprite; InitSelfTank sets up the player's own
 * marker and adds a direction indicator called Scrop. Update runs a throttled pass that can reveal
 * or hide tanks, repositions the marker, rotates the Scrop, then shows or hides the marker based
 * on the controller's state. A static particle prefab is loaded once and cloned into every marker.
 * ChangeSize rescales the sprite, the Scrop and the particle relative to their current size when
 * the map size is toggled.
 */
using UnityEngine;

namespace TankUnity
{
	public class MapSprite : MonoBehaviour 
    {
		//Constants
		public const float MAX_VIEW_DISTANCE = 75.0f;
		
		private PlayerController mController;
		private UISprite mSprite;
		private int mTankType;
		public  int mTankID;
		private ParticleSystem mParticle;
		public bool mPartner;
		/// <summary>
		/// Shared by every marker; it is loaded on the first Init or InitSelfTank and then cloned
		/// for each marker.
		/// </summary>
		public static GameObject mTemplate;
		/// <summary>
		/// While true, Update only shows partner markers and skips the death and visibility checks.
		/// </summary>
		public static bool mFightWaiting = false;
        /// <summary>
        /// Lets a marker not set up by InitSelfTank still run the visibility pass over all tanks.
        /// </summary>
        public bool isUpdateOtherTankShow = false;
        /// <summary>
        /// Countdown in seconds between update passes.
        /// </summary>
        private float mUpdateTime = 0.25f;
        /// <summary>
        /// Set only by InitSelfTank. It enables Scrop rotation and the visibility pass for the
        /// player's own marker.
        /// </summary>
        private bool mUpdateShow = false;

        private GameObject mSelfScrop = null;
        private UISprite mSelfScropSprite;
		#region delegates

		public int GetTankID()
		{
			return mTankID;
		}
		#endregion
		// Use this for initialization
		void Start()
		{			
			mSprite = gameObject.GetComponent<UISprite>();
			
		}
		
		// Update is called once per frame
		void Update()
		{
            // The pass runs when the countdown drops below zero and then resets to 0.25, so it
            // runs about four times a second. The early return below skips the reset, so while
            // mFightWaiting is true the pass runs every frame.
            mUpdateTime -= GameManager.GetDeltaTime();
            if (mUpdateTime < 0)
            {
                UpdateOtherTankShow();

                CalculatorPosToUI();
                UpdateScrop();

                if (MapSprite.mFightWaiting)
                {
                    if (mPartner == true)
                    {
                        SetShow();
                    }
                    return;
                }

                // Init or InitSelfTank must have set mController before the first pass. The marker
                // is hidden if the tank is dead, not shown, or has map display turned off.
                if (mController.IsDie())
                {
                    SetHidden();
                }
                else if (mController.mShow == false)
                {
                    SetHidden();
                }
                else if (mController.mMapSpriteDisplay == false)
                {
                    SetHidden();
                }
                else
                {
                    SetShow();
                }
                mUpdateTime = 0.25f;
            }
		}
		
		/// <summary>
		/// Tank types 0, 1 and 2 each map to a sprite; any other type leaves the current sprite
		/// unchanged.
		/// </summary>
		public void ChangeSelf()
		{
            switch(mTankType)
            {
                case 0:
                    mSprite.spriteName = "self_mid_tank";
                    break;
                case 1:
                    mSprite.spriteName = "self_light_tank";
                    break;
                case 2:
                    mSprite.spriteName = "self_male_tank";
                    break;
            }
		}
		
		/// <summary>
		/// Turns the tank into a teammate: it gets the team sprite and becomes visible both in the
		/// world and on the map.
		/// </summary>
		public void ChangeToTeam()
		{
			mPartner = true;

            switch (mTankType)
            {
                case 0:
                    mSprite.spriteName = "tema_mid_tank";
                    break;
                case 1:
                    mSprite.spriteName = "tema_light_tank";
                    break;
                case 2:
                    mSprite.spriteName = "tema_male_tank";
                    break;
            }

			mController.ShowTank();
			SetShow();
		}
		
		/// <summary>
		/// Turns the tank into an enemy: it gets the enemy sprite and is hidden until the
		/// visibility pass reveals it.
		/// </summary>
		public void ChangeToPlayer()
		{
			mPartner = false;

            switch (mTankType)
            {
                case 0:
                    mSprite.spriteName = "enemy_mid_tank";
                    break;
                case 1:
                    mSprite.spriteName = "enemy_light_tank";
                    break;
                case 2:
                    mSprite.spriteName = "enemy_male_tank";
                    break;
            }

			mController.HiddenTank();
			SetHidden();
		}

        public void InitSelfTank(PlayerController Controller, int type, bool partner, Transform parent, int index)
        {
            this.mTankID = index;
            mController = Controller;

            // Arena controllers are not linked back to this marker; other controllers get this
            // marker as their mMapSprite.
            if(mController is ArenaPlayerController)
            {

            }
            else
            {
                mController.mMapSprite = this;
            }

            mTankType = type;
            mPartner = partner;

            if (mSprite == null)
            {
                mSprite = gameObject.GetComponent<UISprite>();
            }

            // Called before the sprite is chosen so a leftover death sprite has its enlarged scale
            // undone first.
            setWhite();

            switch (type)
            {
                case 0:
                    mSprite.spriteName = "self_mid_tank";
                    break;
                case 1:
                    mSprite.spriteName = "self_light_tank";
                    break;
                case 2:
                    mSprite.spriteName = "self_male_tank";
                    break;
            }


            // Set before positioning so later Update passes also rotate the Scrop and run the
            // visibility pass.
            mUpdateShow = true;
            CalculatorPosToUI();

            // A new Scrop is created on every call under the given parent. UpdateScrop keeps it on
            // the marker by copying the marker's localPosition onto it each pass.
            mSelfScrop = Instantiate(ResourceManager.LoadResource<GameObject>("ui/arena_ui/Scrop")) as GameObject;
            mSelfScrop.gameObject.transform.parent = parent;
            mSelfScrop.gameObject.transform.localScale = Vector3.one;
            mSelfScrop.gameObject.transform.localPosition = gameObject.transform.localPosition;
            mSelfScropSprite = mSelfScrop.GetComponentInChildren<UISprite>();
            mSelfScropSprite.depth = 3;

            if (mTemplate == null)
            {
                mTemplate = ResourceManager.LoadResource<GameObject>("particles/tank_fx_ditu_direntishi/tank_fx_ditu_direntishi");
            }

            // The cloned effect is a child of the marker and starts stopped; SetShow plays it when
            // an enemy marker appears.
            GameObject o = (GameObject)Instantiate(mTemplate);
            o.transform.parent = gameObject.transform;
            this.mParticle = o.GetComponent<ParticleSystem>();
            this.mParticle.Stop();

            // Markers start at half their prefab scale, matching the big-map layout.
            this.ChangeSize(true);
            
            
        }

        public void DisplayScrop(bool mEnable)
        {
            if (mSelfScrop != null)
            {
                mSelfScropSprite.enabled = mEnable;
            }
        }

        public void ChangeJiangShi()
        {
            mSprite.spriteName = "jiangshi";
        }

        public void Init(PlayerController Controller, int type, bool partner, int index)
		{
			this.mTankID = index;
			mController = Controller;
            mController.mMapSprite = this;
			mTankType = type;		
			mPartner = partner;
			
			if (mSprite == null)
			{
				mSprite = gameObject.GetComponent<UISprite>();
			}
			
            if(mTemplate == null)
            {
                mTemplate = ResourceManager.LoadResource<GameObject>("particles/tank_fx_ditu_direntishi/tank_fx_ditu_direntishi");
            }

            setWhite();

            GameObject o = (GameObject)Instantiate(mTemplate);
            o.transform.parent = gameObject.transform;
            this.mParticle = o.GetComponent<ParticleSystem>();
            this.mParticle.Stop();
            
            if (partner == true)
            {
                switch (type)
                {
                    case 0:
                        mSprite.spriteName = "tema_mid_tank";
                        break;
                    case 1:
                        mSprite.spriteName = "tema_light_tank";
                        break;
                    case 2:
                        mSprite.spriteName = "tema_male_tank";
                        break;
                }

                mController.ShowTank();
                SetShow();
			}
			else
			{
                switch (type)
                {
                    case 0:
                        mSprite.spriteName = "enemy_mid_tank";
                        break;
                    case 1:
                        mSprite.spriteName = "enemy_light_tank";
                        break;
                    case 2:
                        mSprite.spriteName = "enemy_male_tank";
                        break;
                }
				mController.HiddenTank();
				SetHidden();
			}

            // Other tanks' markers draw above the own Scrop sprite, which uses depth 3.
            mSprite.depth = 4;
            
            CalculatorPosToUI();
			
            ChangeSize(true);
		}
		
		/// <summary>
		/// World x and z become map x and y, negated and scaled by the MapController factors; the
		/// small map uses half the factor. With world x = 100 and mWorldToMapX = 0.5, the map x is
		/// -50 on the big map and -25 on the small one. The local z is kept.
		/// </summary>
		void CalculatorPosToUI()
		{
			if (mController == null )
			{
				return;
			}

			Vector3 mViewport = gameObject.transform.localPosition;
            if (MapController.sMapController.mMapBig)
            {
                mViewport.x = -mController.gameObject.transform.position.x * MapController.mWorldToMapX;
                mViewport.y = -mController.gameObject.transform.position.z * MapController.mWorldToMapY;
            }
            else
            {
                mViewport.x = -mController.gameObject.transform.position.x * MapController.mWorldToMapX * 0.5f;
                mViewport.y = -mController.gameObject.transform.position.z * MapController.mWorldToMapY * 0.5f;
            }
            
			gameObject.transform.localPosition = mViewport;
		}

        /// <summary>
        /// Scaling is relative, so calls must alternate to stay consistent: a scale of 1 becomes
        /// 0.5 with true and returns to 1 with false, while two true calls in a row give 0.25. The
        /// particle start size follows the same rule.
        /// </summary>
        public void ChangeSize(bool isbigmap)
        {
            Vector3 nScale = mSprite.gameObject.transform.localScale;
                    
            if(isbigmap)
            {
                nScale *= 0.5f;
            }
            else
            {
                nScale *= 2;
            }

            mSprite.gameObject.transform.localScale = nScale;

            if (mSelfScrop != null)
            {
                nScale = mSelfScrop.transform.localScale;
                if (isbigmap)
                {
                    nScale *= 0.5f;
                }
                else
                {
                    nScale *= 2;
                }

                mSelfScrop.gameObject.transform.localScale = nScale;
            }

            if (mParticle != null)
            {
                if (isbigmap)
                {
                    mParticle.startSize *= 0.5f;
                }
                else
                {
                    mParticle.startSize *= 2;
                }
            }
        }

        public void SizeUpdate()
        {
            CalculatorPosToUI();
            UpdateScrop();
        }

		public void SetHidden()
		{
			if (mSprite.enabled == true)
			{
				mSprite.enabled = false;
			}

            if (mSelfScrop != null)
            {
                mSelfScropSprite.enabled = false;
            }
		}
		
		/// <summary>
		/// The enemy effect restarts only when the marker switches from hidden to shown, so an
		/// enemy gives one flash when it first appears. Stopping before playing makes the effect
		/// start over.
		/// </summary>
		public void SetShow()
		{
			if (mSprite.enabled == false)
			{
				mSprite.enabled = true;

                if(mPartner == false)
                {
                    if (mParticle != null)
                    {
                        this.mParticle.Stop();
                        this.mParticle.Play();
                    }
                }
			}

            if (mSelfScrop != null)
            {
                mSelfScropSprite.enabled = true;
            }
		}

        /// <summary>
        /// The 1.6 enlargement is undone by setWhite's 0.625 (1 / 1.6): a scale of 1 becomes 1.6
        /// and then returns to 1.
        /// </summary>
        public void setBlack()
        {
            if(mSprite != null)
            {
                mSprite.spriteName = "diesprite";
                Vector3 nScale = this.gameObject.transform.localScale;
                nScale *= 1.6f;
                this.gameObject.transform.localScale = nScale;
            }
        }

        public void setWhite()
        {
            // Acts only while the death sprite is set, and then restores the enemy sprite for the
            // tank type.
            if (mSprite != null && mSprite.spriteName.Equals("diesprite"))
            {
                switch (mTankType)
                {
                    case 0:
                        mSprite.spriteName = "enemy_mid_tank";
                        break;
                    case 1:
                        mSprite.spriteName = "enemy_light_tank";
                        break;
                    case 2:
                        mSprite.spriteName = "enemy_male_tank";
                        break;
                }

                Vector3 nscale = this.gameObject.transform.localScale;
                nscale *= 0.625f;
                this.gameObject.transform.localScale = nscale;
            }
        } 

        /// <summary>
        /// Rotates the Scrop to show where the world origin lies relative to the tank head's
        /// facing, using only the XZ plane. The sign of the cross product's y picks the side. With
        /// forward (0,0,1) and the head at (-10,0,0), the direction to the origin is (10,0,0): the
        /// angle is 90 and cross y is 10 &gt; 0, so z = 270. With the head at (0,0,-10), the angle
        /// is 0 and cross y is 0, so z = 180.
        /// </summary>
        protected void UpdateScrop()
        {
            if (mUpdateShow == false)
            {
                return;
            }

            if (mSelfScrop == null)
            {
                return;
            }

            if (mController == null)
            {
                return;
            }

            mSelfScrop.gameObject.transform.localPosition = this.gameObject.transform.localPosition;
            Vector3 mTodir = mController.GetCachedRealTankHead().forward;
            mTodir.y = 0;
            Vector3 mTopos = Vector3.zero - mController.GetCachedRealTankHead().position;
            mTopos.y = 0;

            Vector3 scale = mSelfScrop.gameObject.transform.localEulerAngles;
            float mY = Vector3.Cross(mTodir, mTopos).y;            
            if (mY > 0)
            {
                scale.z = Vector3.Angle(mTodir, mTopos) + 180;
            }
            else
            {
                scale.z = 180 - Vector3.Angle(mTodir, mTopos);
            }
           
            mSelfScrop.gameObject.transform.localEulerAngles = scale;
        }

        /// <summary>
        /// Reveals each listed player when it is within the view distance of any teammate; the
        /// first teammate in range decides the outcome. A player flagged bCanHide gets its head,
        /// shadow, map marker and particles shown. Otherwise, non-arena players have those hidden
        /// even though the tank model is shown. Unseen arena players are left untouched, while
        /// other unseen players are hidden. A null entry in either list ends the whole pass,
        /// including the teammate head loop.
        /// </summary>
        protected void UpdateOtherTankShow()
        {
            if (MapController.sPlayerList == null)
            {
                return;
            }

            if (mUpdateShow == false)
            {
                if (isUpdateOtherTankShow == false)
                {
                    return;
                }
            }

            int mCount = MapController.sPlayerList.Count;
            int mTCount = MapController.sTeamList.Count;
            for (int i = 0; i < mCount; i++)
            {
                PlayerController pc = MapController.sPlayerList[i];
                if (pc == null)
                {
                    return;
                }

                bool isOtherSeeMe = false;

                for (int j = 0; j < mTCount; j++)
                {
                    PlayerController ppc = MapController.sTeamList[j]; 

                    if (ppc == null || pc == null)
                    {
                        return;
                    }
                    float viewdistance = ppc.GetCachedPlayer().mTankInfo.mViewDistance;
                    float distance = Vector3.Distance(ppc.gameObject.transform.position, pc.gameObject.transform.position);
                    if (distance <= viewdistance)
                    {
                        isOtherSeeMe = true;
                        pc.ShowTank();

                        if (pc.bCanHide)
                        {
                            pc.ShowUIHead();
                            pc.ShowUIShadow(true);
                            pc.mMapSpriteDisplay = true;
                            pc.ShowParticles(true);
                        }
                        else
                        {
                            if (pc is ArenaPlayerController)
                            {
                                break;
                            }
                            else
                            {
                                pc.HiddenUIHead();
                                pc.ShowUIShadow(false);
                                pc.mMapSpriteDisplay = false;
                                pc.ShowParticles(false);
                            }
                            
                        }
                        break;
                    }                    
                }

                if (isOtherSeeMe == false)
                {
                    if (pc is ArenaPlayerController)
                    {
                        continue;
                    }

                    pc.HiddenTank();
                    pc.HiddenUIHead();
                }
            }

            // Outside guide mode, every teammate's head display is turned back on after each pass.
            if (GameManager.bGuide == false)
            {
                for (int i = 0; i < mTCount; i++)
                {
                    PlayerController ppc = MapController.sTeamList[i];

                    if (ppc != null)
                    {
                        ppc.ShowUIHead();
                    }
                }

            }
            

        }

        public void MapSpriteEnable(bool mEnable)
        {
            transform.gameObject.SetActive(mEnable);
        }

        public void UpdateMapSpriteCampSelf()
        {
        }
    }
}

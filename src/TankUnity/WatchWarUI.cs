/*
 * Drives spectator mode. Show reads the watchable player range and the local player's index from
 * ArenaManager.sPlayerManager, picks which camera follow script runs, and hooks the left and right
 * press buttons to step through players. Each step goes through WatchWarTank. It marks the new
 * target as watched and releases the previous one. It then either aims CameraSmoothFollowOther at
 * another tank while hiding the battle side panels, or returns to the local camera and shows them
 * again. In kill-and-watch mode only the other-tank camera is used, and several fight controls are
 * hidden. The static mWatchWarUI points to the live instance between Awake and OnDestroy.
 */
using UnityEngine;


namespace TankUnity {
	/// <summary>
	/// 观战模式UI
	/// </summary>
	public class WatchWarUI : MonoBehaviour {

        public static WatchWarUI mWatchWarUI;
        CameraSmoothFollow mMeCameraFollow; //自己视角的数据
        CameraSmoothFollowOther mOtherCameraFollow; //其他对象的视角
        public UIPressed mLeft;
        public UIPressed mRight;
        public Transform mContext;
        public UILabel mWarModelLabel;

        /// <summary>
        /// mCurIndex is the watched slot, mMaxNums the last valid slot and mMeIndex the local
        /// player's slot; all stay -1 until Show runs.
        /// </summary>
        int mCurIndex = -1;
        int mMaxNums = -1;
        int mMeIndex = -1;

        PlayerController mLastPlayerTank;


		// Use this for initialization
		void Awake () {
            mWatchWarUI = this;
		}


        /// <summary>
        /// 删除
        /// </summary>
        void OnDestroy() {
            mWatchWarUI = null;
        }


        public void Show() {

            if (mLeft) {
                mLeft.onPress = OnPressPre;
            }

            if (mRight) {
                mRight.onPress = OnPressAft;   
            }

            // Subtracting one turns the people count into the highest index; with 4 watchers, the
            // slots run from 0 to 3.
            mMaxNums = ArenaManager.sPlayerManager.GetWatchWarMaxPeople() - 1;
            mCurIndex = ArenaManager.sPlayerManager.FindIndexInWatchWarList();
            mMeIndex = mCurIndex;


            Camera mCamera = PlayerController.GetCachedCamera();

            bool isKillAndWatchWarModel = TankDeadShow.IsKillAndWatchWarModel();

            // mMeCameraFollow is set only here, outside kill-and-watch mode, and WatchWarTank
            // reads it only in that same mode, so Show must run before any press.
            if (!isKillAndWatchWarModel) {
                mMeCameraFollow = mCamera.GetComponent<CameraSmoothFollow>();
                mMeCameraFollow.enabled = true;
            }

            mOtherCameraFollow = mCamera.GetComponent<CameraSmoothFollowOther>();
            // The other-tank follow script is added on first use, so later Show calls reuse it.
            if (mOtherCameraFollow == null) {
                mOtherCameraFollow = mCamera.gameObject.AddComponent<CameraSmoothFollowOther>();
            }
            mOtherCameraFollow.enabled = isKillAndWatchWarModel ? true : false;


            if (mContext) {
                mContext.gameObject.SetActive(true);
            }

            if (mWarModelLabel) {
                mWarModelLabel.text = Str.L("观战模式");
            }

            // Only kill-and-watch mode picks a target at once; otherwise the view starts on the
            // local camera and stays there until a press.
            if (isKillAndWatchWarModel) {
                WatchWarTank(mCurIndex);
            }


            if (isKillAndWatchWarModel) {
                // Fight controls are found by fixed scene paths and hidden; any path that does not
                // resolve is skipped.
                GameObject daninjia = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/DanJia");
                GameObject penhuo = GameObject.Find("UI Root (2D)/Camera/Anchor/FightUI/Penhuo");
                GameObject auto_aim = GameObject.Find("UI Root (2D)/Camera/Anchor/Info_UI/5_aiming_auto");
                GameObject commander = GameObject.Find("UI Root (2D)/Camera/Anchor/Info_UI/6_right_commander");
                GameObject rcording = GameObject.Find("UI Root (2D)/Camera/Recording/RecordButtonA");

                if (daninjia != null) {
                    daninjia.SetActive(false);
                }

                if (penhuo != null) {
                    penhuo.SetActive(false);
                }

                if (auto_aim != null) {
                    auto_aim.SetActive(false);
                }

                if (rcording != null) {
                    rcording.SetActive(false);
                }

                if (commander != null) {
                    commander.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        public void Hidden() {
            if (mContext) {
                mContext.gameObject.SetActive(false);
            }
        }

		public void OnPressPre() {
            // Stops at slot 0, so repeated presses never go below the first player.
            if (mCurIndex <= 0) {
                return;
            }
            mCurIndex--;
            WatchWarTank(mCurIndex);
		}

        /// <summary>
        /// 监视某一个坦克
        /// </summary>
        void WatchWarTank(int mCurIndex) {

            // A slot with no player leaves the cameras and the current target unchanged.
            ArenaPlayerManager.RemotePlayer rp = ArenaManager.sPlayerManager.GetWatchWarPlayer(mCurIndex);
            if (rp == null) {
                return;
            }
            var needPlay = false;

            // needPlay is true only when the chosen slot is the local player's own.
            if (mCurIndex == mMeIndex) {
                needPlay = true;
            }

            bool isKillAndWatchWarModel = TankDeadShow.IsKillAndWatchWarModel();


            if (!isKillAndWatchWarModel) {
                mMeCameraFollow.enabled = needPlay;

                mOtherCameraFollow.enabled = !needPlay;
            }else { // 死亡直接观战，只有other Camera 
                mOtherCameraFollow.enabled = true;
            }
            
           
            PlayerController playerController = rp.mController;
            // The new target is marked as watched before the previous one is released, and the
            // previous one is tracked in mLastPlayerTank.
            playerController.WatchWar();

            if (this.mLastPlayerTank != null) {
                this.mLastPlayerTank.UnWatchWar();
            }

            this.mLastPlayerTank = playerController;

            if (needPlay == false || isKillAndWatchWarModel) {
                mOtherCameraFollow.Close();
                // In this branch the target must be a RemotePlayerController, or the cast throws.
                RemotePlayerController other = (RemotePlayerController)playerController;
                mOtherCameraFollow.mTarget = other.GetLookAtTankHead();
                // The follow distance comes from the size of the tank body's mesh, so larger tanks
                // are viewed from further away.
                mOtherCameraFollow.mDistance = GetCameraDistance(other.GetCachedTankBody());

                playerController.HiddenUIHead();

                
                mOtherCameraFollow.Open();

                //关闭掉其他的UI显示
                if (WarLeftUI.mWarLeftUI != null) {
                    WarLeftUI.mWarLeftUI.Hiden();
                }

                if (WarRightUI.mWarRightUI != null) {
                    WarRightUI.mWarRightUI.Hiden();
                }

                if (PlayerController.GetUIInformation() != null) {
                    PlayerController.GetUIInformation().HidenWhenWatchWar();
                }

            }else {
                // Returning to the local view brings back the side panels and the information UI.
                if (WarLeftUI.mWarLeftUI != null) {
                    WarLeftUI.mWarLeftUI.Show();
                }

                if (WarRightUI.mWarRightUI != null) {
                    WarRightUI.mWarRightUI.Show();
                }

                if (PlayerController.GetUIInformation() != null) {
                    PlayerController.GetUIInformation().ShowWhenWatchWar();
                }
                
            }

            //更改英雄信息
            if (UIHero.instance != null) {
                //玩家的基本信息和坦克的基本信息
                //玩家的外观信息
                TankPlayerInfo tpInfo = playerController.GetCachedPlayer();
                // The label reads as the tank name followed by its head UI name in brackets, and
                // the hit points are rounded to whole numbers.
                string tankName = tpInfo.GetDataResearch().m_TankName + "(" + TankEnums.HeadUINames(tpInfo.GetDataResearch().m_TankType) + ")";
                UIHero.instance.OnInit(tpInfo.mName, tankName, Mathf.RoundToInt(tpInfo.CurHp), Mathf.RoundToInt(tpInfo.MaxHp), rp.mAppearData);
            }


            
        }

        public void OnPressAft() {
            // Stops at mMaxNums, the last valid slot.
            if (mCurIndex >= mMaxNums) {
                return;
            }
            mCurIndex++;
            WatchWarTank(mCurIndex);
        }


        /// <summary>
        /// Takes the largest side of the shared mesh's bounding box and maps it to a distance:
        /// above 5 gives 8.75, above 4 gives 6.75, and anything else gives 8.0. For example, a 3 by
        /// 2 by 4.5 mesh gives 6.75. The body must carry a MeshFilter.
        /// </summary>
        protected float GetCameraDistance(Transform mBody) {
            Mesh mb = mBody.GetComponent<MeshFilter>().sharedMesh;
            Bounds meshBound = mb.bounds;

            float maxV = 0.0f;
            float tmpV;

            tmpV = Mathf.Abs(meshBound.max.x - meshBound.min.x);
            if (tmpV > maxV) {
                maxV = tmpV;
            }

            tmpV = Mathf.Abs(meshBound.max.y - meshBound.min.y);
            if (tmpV > maxV) {
                maxV = tmpV;
            }

            tmpV = Mathf.Abs(meshBound.max.z - meshBound.min.z);
            if (tmpV > maxV) {
                maxV = tmpV;
            }

            if (maxV > 5.0f) {
                return 6.5f + 2.25f;
            }else if (maxV > 4.0f) {
                return 6.75f; //正常值是 6.75f
            }else {
                return 8.0f;
            }
            
            
        }
	}
}

/*
 * Drives the loading screen for a scene change in two stages. Start clears the bullet, particle
 * and object caches, picks the arena loading panel and starts unloading unused assets. When the
 * unload finishes, Update reads data from disk and begins an additive async load of
 * SceneManager.sSceneToLoad, showing its progress on the label, the slider and sPrograss. The
 * screen is dismissed only after two static flags are set: the client flag, set here when the load
 * completes, and the net flag, set from outside by StaticNetFinishLoading. Guide mode can dismiss
 * sooner.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class AsynLoadScene : MonoBehaviour
    {
        public GameObject mLoadingUI;
        public Camera mLoadingCam;
        public List<Texture2D> mLoadingTextures = new List<Texture2D>();
        /// <summary>
        /// Static so other code can read load progress without a reference; Start resets it to 0.
        /// </summary>
        public static float sPrograss = 0.0F;
        /// <summary>
        /// The current loader. GetLoadingUI and StaticClientFinishLoading reach it through this
        /// field, and it is nulled when the loader is destroyed.
        /// </summary>
        private static AsynLoadScene sAsynLoading;

        // UIArena
        public GameObject mArenaLoading;
        public WarEncounterUI mArenaLoadingExt;
        public static bool bShowArenaPlayerInfo = false;
        /// <summary>
        /// true from the frame the scene load completes until the Update dismissal path resets it
        /// or the next loader's Start clears it.
        /// </summary>
        public static bool FinishLoadingScene
        {
          get
          {
            return bClientFinishLoading;
          }
        }
        private static bool bNetFinishLoading = false;
        private static bool bClientFinishLoading = false;

        /// <summary>
        /// mOpreation is the scene load and mAsyOp the asset unload that runs before it. Each is
        /// nulled once handled, so each stage runs only once.
        /// </summary>
        private AsyncOperation mOpreation;
        private UILabel mLoadingText;
        private UISlider mLoadingPragress;
        private AsyncOperation mAsyOp;
        /// <summary>
        /// bLoadText stops RadomLoadingText after its first run; mGuideDelete keeps DestoryLoading
        /// from being scheduled twice.
        /// </summary>
        private bool bLoadText;
        private bool mGuideDelete;

        public static GameObject GetLoadingUI()
        {
            if (sAsynLoading != null)
            {
                return sAsynLoading.mLoadingUI;
            }
            return null;
        }

        void Start()
        {
            ObjDestory.ClearAll();
            BulletManager.Instance().Clear();
            ParticleManager.Instance().Clear();

            bClientFinishLoading = false;
            // A battle's net flag comes from its own tank (ArenaPlayerManager), so one left over
            // from the depot is stale; a depot load keeps it, as the way back from a battle or the
            // guide sets it first.
            if (SceneManager.s_LoadAreaScene)
            {
                bNetFinishLoading = false;
            }
            sAsynLoading = this;
            // The panels end up set by the second if/else chain. The three-war mode or a positive
            // fight type shows the extended panel, and anything else shows the plain one, which
            // also undoes the mode-3 check above when the chain falls to its last branch.
            if (SceneManager.s_LoadAreaScene)
            {
                // UIArena start
                if (ArenaPlayerManager.sMapMode == 3)
                {
                    mArenaLoadingExt.Show();
                    mArenaLoading.gameObject.SetActive(false);
                }
                if (ArenaPlayerManager.sMapMode == TankEnums.Three_War_Model)
                {
                    mArenaLoadingExt.Show();
                    mArenaLoading.gameObject.SetActive(false);
                }
                else if (ArenaPlayerManager.sMapFightType > 0)
                {
                    mArenaLoadingExt.Show();
                    mArenaLoading.gameObject.SetActive(false);
                }
                else
                {
                    mArenaLoading.gameObject.SetActive(true);
                    mArenaLoadingExt.Hidden();
                }
                // UIArena end
            }
            mLoadingText = mLoadingUI.transform.FindChild("Camera/Anchor/Panel/Label").GetComponent<UILabel>();
            mLoadingPragress = mLoadingUI.GetComponentInChildren<UISlider>();
            mLoadingPragress.sliderValue = 0.0F;
            // With no textures, the guiTexture keeps its texture. Otherwise one is picked at
            // random, because the int Random.Range excludes its upper bound.
            if (mLoadingTextures.Count > 0)
            {
                guiTexture.texture = mLoadingTextures[UnityEngine.Random.Range(0, mLoadingTextures.Count)];
            }
            transform.position = new Vector3(0, 0, 10F);
            guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            GameUtil.Log("Scene Load Start : " + SceneManager.sSceneToLoad, true);
            GameUtil.LogWarning("Async Scene Load Start, We Called GC Here", true);
            // Update starts the scene load only once this unload reports isDone.
            mAsyOp = Resources.UnloadUnusedAssets();
            System.GC.Collect();
            sPrograss = 0.0F;
        }

        private void RadomLoadingText()
        {
            // ========tank_level===========
            Transform trans = mLoadingUI.transform.FindChild("Camera/Anchor/Panel/LoadingText");
            // bLoadText is set before the data is read, so an empty text list still stops further
            // tries. A missing LoadingText node lets the method try again every frame.
            if (null != trans && bLoadText == false)
            {
                bLoadText = true;
                DataManager.ReadLoadingTextDataToArrayList(0);
                DataManager.LevelCheckLoadingText(TankNetDataHolder.sCurPlayRank);
                if (DataManager.TankLevelLoadingText.Count > 0)
                {
                    int index = UnityEngine.Random.Range(0, DataManager.TankLevelLoadingText.Count);
                    trans.GetComponent<UILabel>().text = DataManager.TankLevelLoadingText[index].ToString();
                }
                // The shared list is emptied after one random line has been picked from the
                // rank-filtered texts.
                DataManager.ClearLoadingTextArrayList();
            }
        }

        public static void StaticClientFinishLoading()
        {
            if (sAsynLoading != null)
            {
                if (sAsynLoading.mLoadingCam != null)
                {
                    Destroy(sAsynLoading.mLoadingCam.gameObject);
                }
                GameObject obj = sAsynLoading.gameObject;
                // Nulled before Destroy, which takes effect at frame end, so a second call in the
                // same frame does nothing.
                sAsynLoading = null;
                Destroy(obj);
                GameUtil.Log("----> Client Finish Loading...", true);
            }
        }

        void Update()
        {
            if (mAsyOp != null && mAsyOp.isDone)
            {
                GameManager.LoadDatasFromDisk();
                // Loaded additively, so this loading object stays alongside the new scene until it
                // is dismissed.
                mOpreation = Application.LoadLevelAdditiveAsync(SceneManager.sSceneToLoad);
                mAsyOp = null;
            }
            if (mOpreation != null)
            {
                if (mOpreation != null)
                {
                    RadomLoadingText();
                    float lProgress = mOpreation.progress;
                    // Any progress of 0.9 or more is shown as full, for example 0.9 becomes
                    // 100.0%, because Unity's async progress does not pass 0.9 until the scene is
                    // activated.
                    if (lProgress >= 0.9f)
                    {
                        lProgress = 1.0f;
                    }
                    sPrograss = lProgress;
                    mLoadingText.text = string.Format(Str.L("场景加载({0:0.0}%)"), lProgress * 100);
                    mLoadingPragress.sliderValue = lProgress;
                    mLoadingPragress.ForceUpdate();
                    // Completion is reported once: the client flag is set, message 1001/3 carries
                    // the scene name, and nulling mOpreation stops further updates.
                    if (mOpreation.isDone && lProgress == 1.0f)
                    {
                        bClientFinishLoading = true;
                        MessageObject msgObj = new MessageObject(1001, 3, null);
                        msgObj.mObj = SceneManager.sSceneToLoad;
                        GameManager.SendMessage(SendType.Send_Game, msgObj);
                        mOpreation = null;
                    }
                }
            }
            // In guide mode, an arena load schedules DestoryLoading two seconds after the client
            // flag and does not need the net flag. On later frames, or for other scenes, the
            // screen is dismissed as soon as both flags are set.
            if (GameManager.bGuide)
            {
                if (SceneManager.s_LoadAreaScene && bClientFinishLoading == true && !mGuideDelete)
                {
                    mGuideDelete = true;
                    Invoke("DestoryLoading", 2);
                }
                else if (bNetFinishLoading && bClientFinishLoading)
                {
                    DestoryLoading();
                }
            }
            else if (bNetFinishLoading && bClientFinishLoading)
            {
                if (SceneManager.s_LoadAreaScene && GameManager.bGuide)
                {
                    Destroy(mLoadingUI);
                    GuideController.sGuideController.StartGuide();
                }
                else
                {
                    GameUtil.Log("Destory AsynLoading", true);
                    Destroy(mLoadingUI);
                }
                MessageObject msgObj = new MessageObject(1001, 4, null);
                msgObj.mObj = SceneManager.sSceneToLoad;
                GameManager.SendMessage(SendType.Send_Game, msgObj);
                // Both flags are reset before the loader goes, so the next load starts clear. The
                // asset unload and collection run again after the switch.
                bNetFinishLoading = false;
                bClientFinishLoading = false;
                StaticClientFinishLoading();
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Guide-path dismissal. Unlike the Update path it resets only the net flag, so
        /// bClientFinishLoading stays set until the next loader's Start clears it.
        /// </summary>
        private void DestoryLoading()
        {
            GameUtil.Log("Destory AsynLoading", true);
            Destroy(mLoadingUI);
            if (SceneManager.s_LoadAreaScene && GameManager.bGuide)
            {
                GuideController.sGuideController.StartGuide();
            }
            MessageObject msgObj = new MessageObject(1001, 4, null);
            msgObj.mObj = SceneManager.sSceneToLoad;
            GameManager.SendMessage(SendType.Send_Game, msgObj);
            bNetFinishLoading = false;
            StaticClientFinishLoading();
        }

        public static void StaticNetFinishLoading()
        {
            // For an arena load, a call made before this loader's Start is lost, because Start
            // resets the flag.
            bNetFinishLoading = true;
            GameUtil.Log("----> Net Finish Loading...", true);
        }
    }   
}

using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    /// <summary>
    /// 小地图: one MapSprite per tank under this object. Teammates (and the own tank) are in
    /// sTeamList, the other tanks in sPlayerList; MapSprite shows an enemy only while a teammate
    /// sees it. World x and z are scaled by mWorldToMapX and mWorldToMapY onto the map.
    /// </summary>
    public class MapController : MonoBehaviour
    {
        public static MapController sMapController = null;
        public static int sPlayerCamp = 0;
        public static List<PlayerController> sPlayerList = new List<PlayerController>();
        public static List<PlayerController> sTeamList = new List<PlayerController>();
        public static float mWorldToMapX = 1.0f;
        public static float mWorldToMapY = 1.0f;

        /// <summary>
        /// Size of the map on screen and of the arena in the world.
        /// </summary>
        public float mMapWidth = 200.0f;
        public float mMapHeight = 200.0f;
        public float mWorldWidth = 400.0f;
        public float mWorldHeight = 400.0f;
        public bool mMapBig = false;

        private Dictionary<int, MapSprite> mSprites = new Dictionary<int, MapSprite>();
        private Dictionary<int, int> mSpriteCamps = new Dictionary<int, int>();
        private Dictionary<int, PlayerController> mControllers = new Dictionary<int, PlayerController>();
        private int mSelfIndex = -1;

        void Awake()
        {
            sMapController = this;
            mWorldToMapX = mMapWidth / mWorldWidth;
            mWorldToMapY = mMapHeight / mWorldHeight;
        }

        void OnDestroy()
        {
            if (sMapController == this)
            {
                sMapController = null;
            }
        }

        private GameObject NewSpriteObject(int Index)
        {
            GameObject lObj = Instantiate(ResourceManager.LoadResource<GameObject>("ui/arena_ui/MapSprite")) as GameObject;
            lObj.name = "MapSprite" + Index;
            lObj.transform.parent = transform;
            lObj.transform.localScale = Vector3.one;
            MapSprite lSprite = lObj.GetComponent<MapSprite>();
            if (lSprite == null)
            {
                lSprite = lObj.AddComponent<MapSprite>();
            }
            return lObj;
        }

        private void Register(int Index, int Camp, MapSprite Sprite, PlayerController Controller, bool Team)
        {
            RemoveSprite(Index);
            mSprites[Index] = Sprite;
            mSpriteCamps[Index] = Camp;
            mControllers[Index] = Controller;
            if (Team)
            {
                sTeamList.Add(Controller);
            }
            else
            {
                sPlayerList.Add(Controller);
            }
        }

        private void RemoveSprite(int Index)
        {
            MapSprite lOld;
            PlayerController lController;
            if (mControllers.TryGetValue(Index, out lController))
            {
                sPlayerList.Remove(lController);
                sTeamList.Remove(lController);
            }
            if (mSprites.TryGetValue(Index, out lOld) && lOld != null)
            {
                Destroy(lOld.gameObject);
            }
            mSprites.Remove(Index);
            mSpriteCamps.Remove(Index);
            mControllers.Remove(Index);
        }

        /// <summary>
        /// Another tank: a teammate when its camp is the player's.
        /// </summary>
        public void AddMapSprite(PlayerController Controller, int Camp, int TankType, int Index)
        {
            bool lPartner = Camp == sPlayerCamp;
            MapSprite lSprite = NewSpriteObject(Index).GetComponent<MapSprite>();
            Register(Index, Camp, lSprite, Controller, lPartner);
            lSprite.Init(Controller, TankType, lPartner, Index);
            if (mMapBig)
            {
                lSprite.ChangeSize(false);
            }
        }

        public void AddMapSpriteSelf(PlayerController Controller, int Camp, int TankType, int Index)
        {
            mSelfIndex = Index;
            MapSprite lSprite = NewSpriteObject(Index).GetComponent<MapSprite>();
            Register(Index, Camp, lSprite, Controller, true);
            lSprite.InitSelfTank(Controller, TankType, true, transform, Index);
            if (mMapBig)
            {
                lSprite.ChangeSize(false);
            }
        }

        /// <summary>
        /// OnClickMap has set mMapBig: 1 the small map, whose markers are halved (a MapSprite
        /// starts so), 0 the big one.
        /// </summary>
        public void ChangeMapSize(int Small)
        {
            foreach (MapSprite lSprite in mSprites.Values)
            {
                if (lSprite != null)
                {
                    lSprite.ChangeSize(Small != 0);
                }
            }
        }

        /// <summary>
        /// Hides the other tanks' markers; ShowPartner brings the teammates' back.
        /// </summary>
        public void AllHidden()
        {
            foreach (KeyValuePair<int, MapSprite> lPair in mSprites)
            {
                if (lPair.Value != null && lPair.Key != mSelfIndex)
                {
                    lPair.Value.SetHidden();
                }
            }
        }

        public void ShowPartner()
        {
            foreach (KeyValuePair<int, MapSprite> lPair in mSprites)
            {
                if (lPair.Value != null && lPair.Value.mPartner)
                {
                    lPair.Value.SetShow();
                }
            }
        }

        public void DisplayAllMapSprite(bool Enable)
        {
            foreach (MapSprite lSprite in mSprites.Values)
            {
                if (lSprite != null)
                {
                    lSprite.MapSpriteEnable(Enable);
                }
            }
        }

        private MapSprite GetSprite(int Index)
        {
            MapSprite lSprite;
            mSprites.TryGetValue(Index, out lSprite);
            return lSprite;
        }

        /// <summary>
        /// 变异: the tank at Index is shown as a zombie; for the own tank (Self) the map view of
        /// the other tanks changes with it.
        /// </summary>
        public void ChangeToJiangShi(bool Self, int Index)
        {
            ChangeToJiangShi(Index);
            if (Self)
            {
                ChangeToAllTeam(true);
            }
        }

        public void ChangeToJiangShi(int Index)
        {
            MapSprite lSprite = GetSprite(Index);
            if (lSprite != null)
            {
                lSprite.ChangeJiangShi();
            }
        }

        public void ChangeToSelf(int Index)
        {
            MapSprite lSprite = GetSprite(Index);
            if (lSprite != null)
            {
                lSprite.ChangeSelf();
            }
        }

        /// <summary>
        /// Every other tank is shown as a teammate, or as an enemy while the player is mutated.
        /// </summary>
        public void ChangeToAllTeam(bool Mutation)
        {
            foreach (KeyValuePair<int, MapSprite> lPair in mSprites)
            {
                if (lPair.Value == null || lPair.Key == mSelfIndex)
                {
                    continue;
                }
                if (Mutation)
                {
                    lPair.Value.ChangeToPlayer();
                }
                else
                {
                    lPair.Value.ChangeToTeam();
                }
            }
        }

        /// <summary>
        /// A tank that changed camp: a zombie marker, or a teammate or enemy marker by camp.
        /// </summary>
        public void ChangeSpriteAndCamp(int Index, bool JiangShi, bool Mutation)
        {
            MapSprite lSprite = GetSprite(Index);
            if (lSprite == null)
            {
                return;
            }
            if (JiangShi || Mutation)
            {
                lSprite.ChangeJiangShi();
                return;
            }
            int lCamp;
            if (mSpriteCamps.TryGetValue(Index, out lCamp) && lCamp == sPlayerCamp)
            {
                lSprite.ChangeToTeam();
            }
            else
            {
                lSprite.ChangeToPlayer();
            }
        }

        /// <summary>
        /// The killer's marker is shown wherever it is.
        /// </summary>
        public void SetKillerTank(int Index)
        {
            MapSprite lSprite = GetSprite(Index);
            if (lSprite != null)
            {
                lSprite.SetShow();
            }
        }

        public void ClearMapSprite()
        {
            foreach (MapSprite lSprite in mSprites.Values)
            {
                if (lSprite != null)
                {
                    Destroy(lSprite.gameObject);
                }
            }
            mSprites.Clear();
            mSpriteCamps.Clear();
            mControllers.Clear();
            sPlayerList.Clear();
            sTeamList.Clear();
            mSelfIndex = -1;
        }
    }
}

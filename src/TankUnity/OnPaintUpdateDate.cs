/*
 * Drives the tank paint screen: Show builds its UI once and then, on each opening, brings up the
 * paint camera, money labels and tank pose, while UpdateUI reacts to Message_TankPaintDetail
 * commands that fill, reorder, buy into, expire or close the item list. Item widgets
 * (sPaintItemList) and their data (sPaintItemData) sit in static lists matched by parsed item ID,
 * and the static SetTankPaint lets other code apply a paint to the shared tank and camera. Close
 * writes each widget's remaining time back into its data and stamps the clock, so RefreshListTime
 * can later subtract the seconds spent closed. Item list messages that arrive before Show has done
 * its setup are queued and replayed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
namespace TankUnity
{
    public class OnPaintUpdateDate: MonoBehaviour,IUIUpdate
	{	
		/// <summary>
		/// Item the buy panel reads its price from; it is cleared whenever the list is rebuilt or
		/// cleared.
		/// </summary>
		public static PaintItem      sSelectItem;
		private Transform mPanel;
		private GameObjectPool mPool;
		private UILabel mGold;
		private UILabel mRmb;
		public  static List<PaintItem>       sPaintItemList;
		public	static List<PaintItemData>    sPaintItemData;
		public  static Transform 		 sScroll = null;
		private OnClickCurTank[] mChangeTankButtons;
		public  static Camera    sPaintCamera;
		private Vector3          mAngles;
		public  static bool      sPaintOpen     = false;
		public  static GameObject sCurTank;
		/// <summary>
		/// Hour, minute and second of the last Close; all zeros, the start value, makes
		/// RefreshListTime return without changing anything.
		/// </summary>
		public 	static int[]      mCloseTime		= new int[3];
		/// <summary>
		/// Item ID of the paint on the shown tank: -1 before any paint is set, 0 for no paint.
		/// </summary>
		public 	static int       sCurItemID     = -1;			
		public  GameObject mPanelGameObject;
		public static OnPaintUpdateDate mIns;
		public  GameObject mCenter;
		/// <summary>
		/// Height of the list content divided by the scroll bar's free travel, set each time the
		/// list is built.
		/// </summary>
		public static float sScrollToScreen;
		/// <summary>
		/// Background scale y of the scroll bar, read once; zero means it has not been read yet.
		/// </summary>
		public static float sScrollTotalH;
		/// <summary>
		/// Panel position captured on the first refresh; Vector3.zero marks it as not yet captured.
		/// </summary>
		public static Vector3 sPanelStart = Vector3.zero;
		/// <summary>
		/// Command 198 messages that came in before the one-time setup in Show.
		/// </summary>
		private List<MessageObject> sMsg = new List<MessageObject>();
		/// <summary>
		/// Only the y angle is used, by SetTankPosition.
		/// </summary>
		public static Vector3 sPaintTankShowAngles = new Vector3(0, 250, 0);
		private void Awake()
		{
			mIns = this;
		}
		//涂装界面打开（OnClickChangeToPainting 从主界面切过来）
		void OnEnable()
		{
			DepotMessage.UITankTuZhuangDataInit();
		}
		private bool isStart = false;

		public static UITexture texture;
		public static RenderTank render ;
		/// <summary>
		/// render, sPaintCamera and sCurTank are set by SetTankPaint, so it must run before Show.
		/// The block guarded by isStart runs once per component, so the panel, pool, texture and
		/// scroll lookups are made a single time.
		/// </summary>
		public void Show()
		{
			this.mCenter.gameObject.SetActive(true);
			if(!isStart)
			{
				if(null == sPaintItemList)
				{
					sPaintItemList  = new List<PaintItem>();
				}
				GameManager.RegisterUIUpdateObserver(this);
				mPanel = mCenter.transform.FindChild("ItemPanel");
				BoxCollider mBoxColider = this.mCenter.transform.FindChild("BoxCollider").GetComponent<BoxCollider>();
				// The collider is sized to four times the screen in each direction, e.g. 1920 by
				// 1080 gives 7680 by 4320, and moved to local z 1.
				mBoxColider.size = new Vector3(Screen.width * 4,Screen.height * 4,1);
				Vector3 vLocalPosition = mBoxColider.transform.localPosition;
				vLocalPosition.z = 1;
				mBoxColider.transform.localPosition = vLocalPosition;
				
				mPool 							= PoolManager.Instance().GetPool(PoolIndex.PaintItemPool);
						
				
				texture = mPanelGameObject.GetComponent<UITexture>();
				
				render.setwidthheight(460, 460);
				
				sSelectItem  = null;
		
				if(null == sPaintItemList)
				{
					sPaintItemList = new List<PaintItem>();
				}

				mPanel 							= mCenter.transform.FindChild("ItemPanel");
				mPool 							= PoolManager.Instance().GetPool(PoolIndex.PaintItemPool);
				if(sScroll == null)
					sScroll 					= mCenter.transform.FindChild("Scroll Bar/Foreground");
				if(sScrollTotalH == 0)
				    sScrollTotalH 				= mCenter.transform.FindChild("Scroll Bar/Background").localScale.y;
				isStart 						= true;
			}
			sPaintOpen      = true;
			sPaintCamera.gameObject.SetActive(true);
			DepotMessage.UITankPaintDataInit();
			SetGold();
			SetRmb();
			// Saved so Close can put the tank back to this rotation.
			mAngles = sCurTank.transform.localEulerAngles;
			SetCameraZoom();
			CheckButtonShow();
			// Replays messages queued while the panel was not set up, which may include the item
			// list, once: a later Show does not build the old list again.
			for(int i= 0,max = sMsg.Count; i < max; ++i)
			{
				UpdateUI(sMsg[i]);
			}
			sMsg.Clear();
			SetTankPosition();
		}
		
		public static void SetTankPosition()
		{
			// Pitch and roll are zeroed; only the y of sPaintTankShowAngles, 250 by default, is
			// kept.
			sCurTank.transform.localEulerAngles = new Vector3(0,sPaintTankShowAngles.y,0);
		}
		public static void ResetTankPosition()
		{
			// Pitch and roll zeroed, y set to 270.
			sCurTank.transform.localEulerAngles = new Vector3(0,270,0);
		}
		public static float mTime = 0.3f;
		public static bool mTankCreateOver = false;
		/// <summary>
		/// Fits the zoom camera to the tank: it measures the "tank_CheShen" meshes, makes a new
		/// "_Target_" child at the body's local pose with z taken from the collider centre, and
		/// passes limits built from the smallest and largest mesh extent. mTime and mTankCreateOver
		/// are reset on every call.
		/// </summary>
		public static void SetCameraZoom()
		{
			mTime = 0.3f;
			mTankCreateOver = false;
			BoxCollider cCollider = sCurTank.GetComponentInChildren<BoxCollider>();
			// With no collider in the tank's children, one is added to the cached tank body and
			// the call returns with the camera left as it was; a later call, such as the one for
			// command 204, does the fitting.
			if(null == cCollider)
			{
			   cCollider = sCurTank.GetComponent<DepotPlayerController>().GetCachedTankBody().gameObject.AddComponent<BoxCollider>();
				return;
			}
			MeshFilter[] cFilters = sCurTank.GetComponentsInChildren<MeshFilter>();
			// fMax and fMin end as the largest and smallest edge over all three axes of every
			// matching mesh; e.g. bounds of 3 by 1.2 by 5 give fMin 1.2 and fMax 5. If no mesh
			// matches, they stay 0 and 999.
			float fMax = 0;
			float fMin = 999;
			for(int i =0 ; i < cFilters.Length;i++)
			{
				if(cFilters[i].name == "tank_CheShen")
				{
					Vector3 vMin = cFilters[i].sharedMesh.bounds.min;
					Vector3 vMax = cFilters[i].sharedMesh.bounds.max;
					float x = Mathf.Abs(vMax.x - vMin.x);
					if(x > fMax)
						fMax = x;
					if(x < fMin)
						fMin = x;
					float y = Mathf.Abs(vMax.y - vMin.y);
					if(y > fMax)
						fMax = y;
					if(y < fMin)
						fMin = y;
					float z = Mathf.Abs(vMax.z - vMin.z);
					if(z > fMax)
						fMax = z;
					if(z < fMin)
						fMin = z;
				}
			}
			CameraZoom cZoom = sPaintCamera.gameObject.GetComponent<CameraZoom>();
			
			 Transform pCachedTarget= sCurTank.GetComponent<DepotPlayerController>().GetCachedTankBody();
			 GameObject newTarget = new GameObject("_Target_");
			newTarget.transform.parent = sCurTank.gameObject.transform;
			newTarget.transform.localPosition = pCachedTarget.localPosition;	
			newTarget.transform.localRotation = pCachedTarget.localRotation;
			
			Vector3 cSize = cCollider.size;
			Vector3 cCenter = cCollider.center;
			Vector3  v3Location = newTarget.transform.localPosition;
			// The target's z is the collider centre z negated, e.g. a centre z of 0.4 puts it at
			// -0.4.
			v3Location.z = -cCenter.z;
			newTarget.transform.localPosition = v3Location;
			cZoom.SetTarget(newTarget.transform);
			// fMax is floored at 4.6, so fMin 1.2 and fMax 5 give the arguments 1.8, 5, 0.5, 0.36
			// and 0.
			fMax = Mathf.Max(fMax, 4.6f);
			cZoom.SetCamera(1.5f*fMin,fMax,0.5f,fMin*0.3f,0);
		}
		
		private void CheckButtonShow()
		{
			// The buttons are looked up once and cached; at least one OnClickCurTank child is
			// needed, because the first one is told to change panel on every call.
			if(null == mChangeTankButtons)
			{
				mChangeTankButtons = base.gameObject.GetComponentsInChildren<OnClickCurTank>();
			}
			mChangeTankButtons[0].ChangePanel();
		}
		
		
		private void SetGold()
		{
			if(null == mGold)
			{
				mGold       = mCenter.transform.FindChild("Center/GoldValue").GetComponent<UILabel>();
			}
			// The gold label shows the player's Silver value, while SetRmb shows
			// TankNetDataHolder.sGold.
			mGold.text       = TankNetDataHolder.sPlayer.Silver+"";
		}
		
		private void SetRmb()
		{
			if(null == mRmb)
			{
				mRmb        = mCenter.transform.FindChild("Center/RmbValue").GetComponent<UILabel>();
			}
			mRmb.text       = TankNetDataHolder.sGold+"";
		}
		void Update()
		{
			// Each frame, while the centre is active and setup has run, the UI texture is pointed
			// at the texture RenderTank returns.
			if(mCenter.gameObject.activeSelf&& isStart)
			{
				texture.mainTexture = render.GetTexture();
			}
		}
		public void UpdateUI(MessageObject Msg)
		{
			// Only Message_TankPaintDetail is handled and mCmd picks the work; other types and
			// unknown commands are ignored.
			if(Msg.mType== (int)MessageType.Message_TankPaintDetail)
			{
				// Commands 30 and 40 refresh the gold and RMB labels, and only while the screen is
				// open.
				if(Msg.mCmd ==  30)
				{
				  if(sPaintOpen)
					{
						SetGold();
					}
				}
				else if(Msg.mCmd == 40)
				{
					 if(sPaintOpen)
					{
						SetRmb();
					}
				}
				else if(Msg.mCmd == 198)
				{
					// Building the list needs the pool and panel that Show sets up, so an earlier
					// list is held in sMsg.
					if(!isStart)
					{
					 sMsg.Add(Msg);
					 return;
			        }
	       			PaintItemData[] pData = (PaintItemData[])Msg.mObj;
					InitAllItem(pData);
				}
				else if(Msg.mCmd == 199)
				{

				   // The update is first written to the matching selected tank's info, whether or
				   // not the screen is open: type 0 goes to Coating and any other type to Durable.
				   PROTO_TANK.TSM_TANK_ORNAMENT_UPDATE s = (PROTO_TANK.TSM_TANK_ORNAMENT_UPDATE)(Msg.mObj);
                    for(int i=0; i<TankNetDataHolder.sSelTanks.Count; i++)
                    {
                          if(TankNetDataHolder.sSelTanks[i].Id.Equals(s.id))
                          {
							  if(s.Type == 0)//代表当前涂装
							  {
                              DataManager.GetTankInfo(TankNetDataHolder.sSelTanks[i].Id).Coating = s.Ornament;
							  }
							  else//代表当前皮肤			
							  {
								   DataManager.GetTankInfo(TankNetDataHolder.sSelTanks[i].Id).Durable = s.Ornament;
							  }
                              break;
                          }
                    }
					
					if(!sPaintOpen)
					{
						return;
					}
					 int index        = TankNetDataHolder.GetCurTankIndex();
                     string TankID    = TankNetDataHolder.sSelTanks[index].Id;
                     PROTO_TANK.TCltTankInfo info = DataManager.GetTankInfo(TankID);
					// Item states change only when the update is for the tank currently shown.
					if(info.Id.Equals(s.id))
					{
						PaintItemData pDataPre      = GetPaintItemDataById(sCurItemID);
						// With no paint before (0), only the new item is marked 2. Otherwise the
						// old item goes back to 1, and the new one is marked 2 unless it is 0,
						// which clears the coating. E.g. going from 5 to 7, item 5 gets 1 and item
						// 7 gets 2.
						if(sCurItemID == 0)
						{
							sCurItemID              = (int)s.Ornament;
							PaintItem pPre          = GetPaintItemById(sCurItemID);
							pPre                    = GetPaintItemById(sCurItemID);
							if(pPre != null)
							pPre.SetBuyType(2,false);
							pDataPre                = GetPaintItemDataById(sCurItemID);
							if(pDataPre != null)
							pDataPre.buytype        = 2;
						}
						else
						{
							PaintItem pPre  = GetPaintItemById(sCurItemID);
							if(pPre != null)
							{
							  pPre.SetBuyType(1,true);
							}
							if(pDataPre != null)
							pDataPre.buytype        = 1;
							sCurItemID              = (int)s.Ornament;
							if(sCurItemID == 0)
							{
								ToStartPaint();
							}
							else
							{
							  pPre                     = GetPaintItemById(sCurItemID);
							  if(pPre != null)
							  pPre.SetBuyType(2,false);
							
							  pDataPre = GetPaintItemDataById(sCurItemID);
							  if(pDataPre != null)
							  pDataPre.buytype = 2;
						   }
						}
					}
				}
				else if(Msg.mCmd == 200)
				{
				    // A bought ornament joins the owned list at once. Its widget and data are
				    // updated only while the screen is open, and then the item is also selected
				    // and its paint applied.
				    PROTO_TANK.TSM_TANK_ORNAMENT_ADD pData = (PROTO_TANK.TSM_TANK_ORNAMENT_ADD)(Msg.mObj);
                    TankNetDataHolder.sOrnamentItems.Add(pData.Ornament);
					if(sPaintOpen)
					{
					    PaintItem pSet = GetPaintItemById((int)pData.Ornament.ID);
					    if(pSet != null)
					    {
					    pSet.ChangeButtonType(pData);
					    pSet.SetItemSelect();
					    pSet.ChangPaint(true);
					    }
						PaintItemData pItemSet = GetPaintItemDataById((int)pData.Ornament.ID);
						if(pItemSet != null)
						pItemSet.buytype = 2;

					}
				}
				else if(Msg.mCmd == 201)
				{
				    // Only the first owned entry matching both ID and Type is removed. Its data
				    // gets time -1 and buytype 0, and its widget, if shown, goes through
				    // ChangeButtonTimeOver.
				    PROTO_TANK.TSM_TANK_ORNAMENT_DEL pData = (PROTO_TANK.TSM_TANK_ORNAMENT_DEL)(Msg.mObj);
                    for(int i =0; i < TankNetDataHolder.sOrnamentItems.Count; i++)
                    {
                        if(TankNetDataHolder.sOrnamentItems[i].ID == pData.ID && TankNetDataHolder.sOrnamentItems[i].Type == pData.Type)
                        {
			      			TankNetDataHolder.sOrnamentItems.Remove(TankNetDataHolder.sOrnamentItems[i]);
					        for(int j =    0,max = sPaintItemData.Count;j < max;++j)
			                {
				                if(pData.ID == int.Parse(sPaintItemData[j].itemID))
				                {
				  	                sPaintItemData[j].time     = -1;
				  	                sPaintItemData[j].buytype  = 0;
				  	                break;
				                }
			                } 
							if(sPaintOpen)
							{
							   PaintItem pSet = GetPaintItemById((int)pData.ID);
							   if(pSet != null)
					           pSet.ChangeButtonTimeOver(pData);
							}
                            break;
					   }
				   }
				}
				else if(Msg.mCmd == 202)
				{
				   // InitAllItem sends this command, and so does SetTankPaint while the screen is
				   // open, so the list is reordered after each rebuild or paint change.
				   RefreshList();
				   CheckButtonShow();
				}
				else if(Msg.mCmd == 203)
				{
				   Close();
				}
				else if(Msg.mCmd == 204)
				{
					SetCameraZoom();
				}
			}
		}
		
		void ToStartPaint()
		{
			// Removes the coating so the bare tank shows.
			sCurTank.GetComponent<DepotPlayerController>().SetCoating(null);
		}
		
		public static void RefreshListTime()
		{
			// Subtracts the seconds spent closed from each timed item, using only the hour, minute
			// and second of the clock.
			if(null == sPaintItemData || sPaintItemData.Count ==0)
			{
				return;
			}
			if(mCloseTime[0] == 0 && mCloseTime[1]==0 && mCloseTime[2] == 0)
			{
				return;
			}
			int[] curTime = new int[3];
			curTime[0]    = DateTime.Now.Hour;
			curTime[1]    = DateTime.Now.Minute;
			curTime[2]    = DateTime.Now.Second;
			int timeDif   = 3600*(curTime[0]-mCloseTime[0]) + 60*(curTime[1]-mCloseTime[1]) + (curTime[2]-mCloseTime[2]);
			// A negative difference means midnight passed; e.g. closed at 23:59:50 and now
			// 00:00:10 gives -86380, and adding 86400 gives 20.
			if(timeDif < 0)
			{
				timeDif  += 24*3600;
			}
			for(int i =    0,max = sPaintItemData.Count;i < max;++i)
			{
				// Times 0 and -1 are left alone; every other item is reduced and set to buytype 1.
				if( sPaintItemData[i].time == 0 || sPaintItemData[i].time == -1)
				{
					continue;
				}
				sPaintItemData[i].time = sPaintItemData[i].time - timeDif;
				sPaintItemData[i].buytype = 1;
			}
		}
		
		
		private void InitAllItem( PaintItemData[] pData)
		{
			// Rebuilds the widgets from the data: old widgets are destroyed, and for each entry
			// one pooled "ui/Paint_ui/Item" is parented to the panel at unit scale and z 0, then
			// initialised from that entry.
			ClearAll();
			for(int i    =  0,length =pData.Length;i < length;++i)
			{
				GameObject pBuy = mPool.Pop("ui/Paint_ui/Item");
				pBuy.transform.parent       =  mPanel;
				pBuy.transform.localScale   = Vector3.one;
				Vector3 vLocalPositon       = pBuy.transform.localPosition;
                vLocalPositon.z = 0;
				pBuy.transform.localPosition = vLocalPositon;
				PaintItem pItemUi           = pBuy.GetComponent<PaintItem>();
				pItemUi.Init(pData[i]);
				sPaintItemList.Add(pItemUi);
			}
			
			float fPadding = mPanel.gameObject.GetComponent<UITable>().padding.y;
			// E.g. 10 items of height 100 with padding 10, a bar 400 high and a foreground 100
			// high give 1100 / 300, about 3.67.
			sScrollToScreen = (sPaintItemList.Count * (PaintItem.sItemH + fPadding))/(sScrollTotalH - sScroll.localScale.y);
			// Command 202 asks for the reorder and the button refresh once the widgets exist.
			MessageObject Pmg = new MessageObject((int)MessageType.Message_TankPaintDetail,202,null);
			GameManager.SendMessage(SendType.Send_Game,Pmg);
			
		}
		
		
		public void RefreshList()
		{			
			// Resets the scroll bar and panel position, then renames every widget so owned paints
			// sort before the others, and asks the table to reposition.
			sScroll.transform.parent.gameObject.GetComponent<UIScrollBar>().scrollValue = 0;

			int iNumOwn =  0;
			PaintItem pCur = null;
			int owncount = TankNetDataHolder.sOrnamentItems.Count;
			// Owned items are named from 10000 in list order, others from 10000 plus the owned
			// count; e.g. with 3 owned ornaments and items A, B, C, D where B and D are owned: A
			// 10003, B 10000, C 10004, D 10001.
			int RemoveID = owncount;
			for(int i = 0; i < sPaintItemList.Count; i++)
			{
				pCur = sPaintItemList[i];
				bool b = false;
				for ( int j=0;j<owncount;j++ )
				{
					if(TankNetDataHolder.sOrnamentItems[j].ID == int.Parse(sPaintItemList[i].mItemID))
					{
						pCur.gameObject.name = (10000 + iNumOwn)+"";
						iNumOwn++;
						b = true;
						break;
					}
				}
                if(!b)
				{
					pCur.gameObject.name     = (10000+RemoveID) +"";
                    RemoveID++;
				}
			}
			// The first position seen is kept and restored on later calls.
			if ( sPanelStart == Vector3.zero )
				sPanelStart = mPanel.localPosition;
			
			mPanel.localPosition = sPanelStart;
			mPanel.GetComponent<UITable>().repositionNow = true;
			
		}
		
		
		private void ClearAll()
		{
			// Destroys every widget, empties the list, drops the selection and closes the price
			// panel.
			for(int  i = 0; i < sPaintItemList.Count;i ++)
			{
				Destroy(sPaintItemList[i].gameObject);
			}
			sPaintItemList.Clear();
			sSelectItem  = null;
			PaintPricePanel.sPaintPricePanel.Close();
		}
		
		void OnDestroy()
		{
			// Drops the shared data list and the instance, and stops receiving UI updates.
			sPaintItemData = null;
			GameManager.UnRegisterUIUpdateObserver(this);
			mIns = null;
		}
		public void Hiden()
		{
			// Hides the centre, runs Close and turns the paint camera off.
			ResetTankPosition();
			if (mCenter)
        	mCenter.gameObject.SetActive(false);
			Close();
			sPaintCamera.gameObject.SetActive(false);
		}

		public static void SetTankPaint(GameObject Tank, int PaintID,bool m_Type,int m_FunctionType,int ShengHuaMode)
		{
			// Makes Tank the shared current tank and applies paint PaintID to it. The camera is
			// looked up only while sPaintCamera is null: "PaintCamera" when m_Type is false,
			// otherwise "ZhanBaoTankCamera" or SetCamera.sCamera. Without a camera the call
			// returns with nothing painted. RenderTank and CameraZoom are added to the camera at
			// that point.
			sCurTank = Tank;
			if(null == sPaintCamera)
			{
				GameObject cCamera;
				if(!m_Type)
				{
					cCamera               = GameObject.Find("PaintCamera");
				}
				else
				{
					cCamera               = GameObject.Find("ZhanBaoTankCamera");
					if(null == cCamera)
					{
						cCamera = SetCamera.sCamera;
					}
				}
				if(null == cCamera)
				{
					return;
				}
				cCamera.AddComponent<RenderTank>();
				CameraZoom cZoom      = cCamera.AddComponent<CameraZoom>();
				sPaintCamera          = cCamera.GetComponent<Camera>();
				
				if(null == texture)
				{
					render = sPaintCamera.gameObject.GetComponent<RenderTank>();
					render.isShow = true;
				}
			}
			// Function types 0 and 2 turn the tank's meshes on; type 0 also turns the tank to the
			// show angle at the end.
			if(m_FunctionType == 2 || m_FunctionType == 0)
			{
				sCurTank.GetComponent<DepotPlayerController>().EnableMeshRenders(true);
			}
			// Paint 0 clears the coating and, on an open screen, returns the previously marked
			// item to type 1.
			if(PaintID == 0)
			{

				sCurTank.GetComponent<DepotPlayerController>().SetCoating(null);
                if(sPaintOpen && sCurItemID!= -1 &&  sCurItemID != 0 )
                 {
                   
                      PaintItem pPre        = GetPaintItemById(sCurItemID);
                     if(pPre != null)
                     {
                       pPre.SetBuyType(1,true);
                     }
				 }
				sCurItemID  = PaintID;
			}
			else
			{
				if(sPaintOpen)
				{
					// On an open screen the texture comes from the widget's mResID. The old widget
					// goes back to 1 and the new one to 2, unless that paint is already current,
					// in which case it is only reloaded; e.g. 5 then 7 gives item 5 type 1, item 7
					// type 2 and its texture. A sCurItemID of -1 also takes this branch.
					if(sCurItemID != 0)
					{
						PaintItem pPre        = GetPaintItemById(sCurItemID);
						if(pPre == null || int.Parse(pPre.mItemID) != PaintID)
						{
							if(pPre != null)
							pPre.SetBuyType(1,true);
							pPre                  = GetPaintItemById(PaintID);
							if(pPre != null)
							{
								pPre.SetBuyType(2,false);
								Texture cTexturePaint = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(int.Parse(pPre.mResID)));
								sCurTank.GetComponent<DepotPlayerController>().SetCoating(cTexturePaint);
							}
						}
						else
						{
							Texture cTexturePaint = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(int.Parse(pPre.mResID)));
						    sCurTank.GetComponent<DepotPlayerController>().SetCoating(cTexturePaint);
						}
					}
					else
					{
						 PaintItem pPre        = GetPaintItemById(PaintID);
					     if(pPre != null)
					     {
					     	pPre.SetBuyType(2,false);
 					        Texture cTexturePaint = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(int.Parse(pPre.mResID)));
					     	sCurTank.GetComponent<DepotPlayerController>().SetCoating(cTexturePaint);
				        }
					}
					
					sCurItemID  = PaintID;
				}
		        else
				{
					// With the screen closed there are no widgets, so the texture ID comes from
					// the ornament table through GetCoating.
					sCurItemID  = PaintID;
		        	Texture cTexturePaint = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(GetCoating(PaintID)));
					sCurTank.GetComponent<DepotPlayerController>().SetCoating(cTexturePaint);
				}
			}
			
			if(sPaintOpen)
			{
				MessageObject Pmg = new MessageObject((int)MessageType.Message_TankPaintDetail,202,null);
				GameManager.SendMessage(SendType.Send_Game,Pmg);
			}
			// ShengHuaMode 1 overrides the paint just set, leaving no coating and sCurItemID 0,
			// and this happens after the 202 message is sent.
			if(ShengHuaMode == 1)
			{
				sCurItemID = 0;
				sCurTank.GetComponent<DepotPlayerController>().SetCoating(null);
			}
			if(m_FunctionType == 0)
			{
				SetTankPosition();
			}
		}
		
		public static int GetCoating(int id)
		{
			// Finds the row of DataManager.s_OrnamentItems whose column 0 parses to id and returns
			// its column 3 parsed; with no match it logs an error and returns 1.
			for(int i = 0,len = DataManager.s_OrnamentItems.Length; i < len; i++)
			{
				 if(int.Parse(DataManager.s_OrnamentItems[i][0]) == id)
					{
						 return int.Parse(DataManager.s_OrnamentItems[i][3]);
					}				
			}
			Debug.LogError("NO find Coating");
			return 1;
		}
		
		public  void  Close()
		{
	        // Stores each widget's remaining time in its data entry before destroying it, so the
	        // countdown carries over until the list is built again.
	        for(int i = 0; i < sPaintItemList.Count; i++)
	       {
	         	PaintItemData pData = GetPaintItemDataById(int.Parse(sPaintItemList[i].mItemID));
		 		pData.time = sPaintItemList[i].GetItemTime();
	            Destroy(sPaintItemList[i].gameObject);
        
	       }
			// Restores the rotation saved by Show.
			sCurTank.transform.localEulerAngles = mAngles;
			sPaintOpen   = false;
			sPaintItemList.Clear();
			
			int index         = TankNetDataHolder.GetCurTankIndex();
            string TankID     = TankNetDataHolder.sSelTanks[index].Id;
            PROTO_TANK.TCltTankInfo info = DataManager.GetTankInfo(TankID);
			// The current tank's saved coating is put back in place of any preview; 0 means none,
			// and a coating with no data entry leaves the tank as it is.
			if(info.Coating == 0)
			{
				 sCurTank.GetComponent<DepotPlayerController>().SetCoating(null);
			}
			else
			{
				PaintItemData pData = GetPaintItemDataById((int)info.Coating);
				if(pData != null)
				{
				    Texture cTexturePaint = ResourceManager.LoadResource<Texture>(GameUtil.GetTankPaintPathByID(int.Parse(pData.resID)));
				    sCurTank.GetComponent<DepotPlayerController>().SetCoating(cTexturePaint);
				}
			}
			// Read by RefreshListTime to work out how long the screen stayed closed.
			mCloseTime[0] = DateTime.Now.Hour;
			mCloseTime[1] = DateTime.Now.Minute;
			mCloseTime[2] = DateTime.Now.Second;
			
			sPaintCamera.gameObject.SetActive(false);
		}
		
		public static PaintItemData GetPaintItemDataById(int id)
		{
			// Linear search by parsed itemID, returning the first match; null when the list is not
			// set or nothing matches. int.Parse throws on an itemID that is not a number.
			if(null == sPaintItemData)
			{
				return null;
			}
			for(int i= 0; i < sPaintItemData.Count; i++)
			{
				if(int.Parse(sPaintItemData[i].itemID) == id)
				{
					return sPaintItemData[i];
				}
			}
            return null;
		}
		
		public static PaintItem GetPaintItemById(int id)
		{
			// Same search over the widgets' mItemID; the first match wins and null means none.
			for(int i = 0; i <sPaintItemList.Count;i++)
			{
				if(int.Parse(sPaintItemList[i].mItemID)== id)
				{
					return sPaintItemList[i];
				}
			}
			return null;
		}
		
		
		public static PaintItem GetPaintItemByName(string name)
		{
			// Matches name against each widget's mResID string; null if none does.
			for(int i = 0; i <sPaintItemList.Count;i++)
			{
				if(sPaintItemList[i].mResID.Equals(name))
				{
					return sPaintItemList[i];
				}
			}
			return null;
		}
		
        public static int GetCurPaintItemIndex()
		{
			// sSelectItem must be set whenever the list is non-empty, since it is read on each
			// pass; -1 when no widget has its item ID.
			for(int i = 0; i <sPaintItemList.Count;i++)
			{
				if(sPaintItemList[i].mItemID.Equals(sSelectItem.mItemID))
				{
					return i;
				}
			}
			return -1;
		}
	}
}

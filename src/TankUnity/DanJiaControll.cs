/*
 * Shows a tank's magazine as a row of round icons with a cooldown overlay. Init finds the panel
 * parts and loads the icon prefab once into a static shared by all instances. Create then builds
 * one icon per round from the cached player's tank data. SetDanJia shows the loaded rounds, while
 * StartCD and Update slide the overlay during a reload and refill the count when it ends.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity
{
	public class DanJiaControll : MonoBehaviour {

		private PlayerController controller;
		public static Object ItemObject;
		private UIPanel Panel;
		private UISprite CD;
		private UISprite Bg;
		
		private float Speed = 0;
		private TankDataInfo mInfo;
		private List<DanJiaItem> Simplets;
		private int SimpletsCount;
		
		private bool isCD;
		private float curTime;
		private float coolTime;
		
		public void Init(PlayerController controll){
			
			Panel = gameObject.GetComponentInChildren<UIPanel>();
			Bg = gameObject.transform.FindChild("Panel/Sprite").gameObject.GetComponent<UISprite>();
			CD = gameObject.transform.FindChild("Panel/CD").gameObject.GetComponent<UISprite>();

			controller = controll;
			if(ItemObject == null){
				ItemObject = ResourceManager.LoadResource<Object>("ui/arena_ui/ZiDanItem");
			}
			// Create assigns mInfo, so it has to run before the count is reset on the next line.
			Create();
			isCD = false;
			mInfo.SimpleCurCount = mInfo.SimpleAllCount;
		}
		
		void Create()
		{
			mInfo = controller.GetCachedPlayer().mTankInfo;
			Vector4 clip = Panel.clipRange;
			int count = (int)mInfo.SimpleAllCount;
			clip.z = count * 22;
			Panel.clipRange = clip;
			
			Bg.gameObject.transform.localScale = new Vector3(count * 22, 33, 1);
			CD.gameObject.transform.localScale = new Vector3(count * 22, 33, 1);
			
			// Icons are 22 wide and centred. With 4 rounds the clip width is 88 and s is -44, so
			// the icons sit at x -33, -11, 11 and 33.
			int s = (int)-clip.z / 2;
			
			Simplets = new List<DanJiaItem>();
			SimpletsCount = count -1;
			
			for(int i = 0;i<count;i++)
			{
				GameObject obj = Instantiate(ItemObject) as GameObject;
				obj.name = "Item" + i;
				obj.transform.parent = Panel.gameObject.transform;
				obj.transform.localScale = Vector3.one;
				obj.transform.localPosition = new Vector3(s + 11 + 22 * i , 16, 0);
				
				DanJiaItem item = obj.GetComponent<DanJiaItem>();
				item.Init();
				Simplets.Add(item);
			}
			
			CD.gameObject.SetActive(false);
		}

		public void StartCD()
		{
			coolTime = mInfo.SimpleSingleCD;
			
			// The overlay moves 33 units, the bar height, over 1.2 times the cooldown. With a 2
			// second cooldown the speed is 13.75 per second, and it travels 27.5 units before the
			// cooldown ends.
			Speed = 33f / ( mInfo.SimpleSingleCD * 1.2f);
			
			CD.gameObject.SetActive(true);
			CD.gameObject.transform.localPosition = Vector3.zero;
			
			isCD = true;
			ShowAll();
		}

		public void ClearCD()
		{
			isCD = false;
			curTime = 0;
			CD.gameObject.SetActive(false);
			
			ShowAll();
			SimpletsCount = (int)mInfo.SimpleAllCount -1;
		}

		void Update()
		{
			if(isCD){
				curTime += GameManager.GetDeltaTime();
				
				if(curTime > coolTime){
					mInfo.SimpleCurCount = mInfo.SimpleAllCount;
					isCD = false;
					curTime = 0;
					SimpletsCount = (int)mInfo.SimpleAllCount -1;
				}else{
					Vector3 pos = CD.gameObject.transform.localPosition;
					pos.y -= Speed * GameManager.GetDeltaTime();
					
					CD.gameObject.transform.localPosition = pos;
				}
			}
		}
		
		public void Reduce()
		{
		}
		
		/// <summary>
		/// Sets the dan jia.
		/// </summary>
		/// <param name="simplet">Simplet.</param>
		public void SetDanJia(int simplet)
		{
			// Icons below index simplet are shown and the rest hidden, so 4 of 6 shows indices 0
			// to 3. A count of zero or less leaves the icons as they were.
			SimpletsCount = simplet -1;
			if(SimpletsCount < 0){
				return;
			}
			for(int i = Simplets.Count -1  ;i>=0;i--)
			{
				if(i >= simplet){
					Simplets[i].Hidden();
				}else{
					Simplets[i].Show();
				}
			}
		}
		
		/// <summary>
		/// Shows all.
		/// </summary>
		public void ShowAll()
		{
			foreach(DanJiaItem item in Simplets)
			{
				item.Show();
			}
		}
		
	}
}

/*
 * Back button that sets every screen anchor group active or inactive according to enbale. It then
 * opens MoShiPanel and closes whichever report and main panels are assigned. Null targets are
 * skipped, except for the seven anchors before leftAnchor, which must all be assigned or SetActive
 * throws. When the panel it opens is named "ResearchUINew", it also requests a research UI refresh
 * with -1.
 */
using UnityEngine;

namespace TankUnity
{
	//当点击返回按钮 打开 王中王 模式面板 或者 相应的战报界面
	public class OnClickZhanBaoOpenPanel : MonoBehaviour
	{
		public GameObject MoShiPanel;//需要打开的目标
		public GameObject CloseZhanBaoPanel;//需要关闭的战报
		public GameObject CloseMainPanel;//需要关闭的主界面
		public bool enbale;//主界面开关

		public GameObject TopLeftAnchor;
		public GameObject TopRightAnchor;
		public GameObject BottomAnchor;
		public GameObject LeftBottomAnchor;
		public GameObject RightAnchor;
		public GameObject BottomRightAnchor;
		public GameObject CenterOffset;
		public GameObject leftAnchor;//新手引导 该UI 是Canvas

		void OnClick()
		{
			TopLeftAnchor.SetActive(enbale);
			TopRightAnchor.SetActive(enbale);
			BottomAnchor.SetActive(enbale);
			LeftBottomAnchor.SetActive(enbale);
			RightAnchor.SetActive(enbale);
			BottomRightAnchor.SetActive(enbale);
			CenterOffset.SetActive(enbale);
			if (leftAnchor)
			{
				leftAnchor.SetActive(enbale);
			}


			if (MoShiPanel != null)
			{
				MoShiPanel.SetActive(true);
				//当前界面是 同步训练的界面时候需要刷新
				if (MoShiPanel.name == "ResearchUINew")
				{
					DepotMessage.OnResearchUIRefresh(-1);
				}
			}

			if (CloseZhanBaoPanel != null)
			{
				CloseZhanBaoPanel.SetActive(false);
			}

			if (CloseMainPanel != null)
			{
				CloseMainPanel.SetActive(false);
			}
		}
		// Use this for initialization
		void Start()
		{
		}
		// Update is called once per frame
		void Update()
		{
		}

	}
}

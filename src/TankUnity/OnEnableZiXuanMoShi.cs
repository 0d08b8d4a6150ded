/*
 * Locks or unlocks the three custom-mode options by player level each time the panel is enabled.
 * Each option shows either its normal object or its darkened object. Awake finds all six children
 * by exact name, including the darkened team-battle child spelled "ZuiTuiZhanDou_Black", so a
 * missing child throws.
 */
using UnityEngine;
using PROTO_TANK;


namespace TankUnity
{
	public class OnEnableZiXuanMoShi : MonoBehaviour
	{
		private GameObject m_ZiJianFangJian;
		private GameObject m_ZuTuiZhanDou;
		private GameObject m_ZiDingYiMoShi;


		private GameObject m_ZiJianFangJian_Black;
		private GameObject m_ZuTuiZhanDou_Black;
		private GameObject m_ZiDingYiMoShi_Black;
		
		//玩家等级
		private uint m_Level;
		private void Awake()
		{
			//三种可选模式的描述
			m_ZiDingYiMoShi = transform.FindChild("ZiDingYiMoShi").gameObject;
			m_ZiDingYiMoShi_Black = transform.FindChild("ZiDingYiMoShi_Black").gameObject;

			m_ZuTuiZhanDou = transform.FindChild("ZuTuiZhanDou").gameObject;
			m_ZuTuiZhanDou_Black = transform.FindChild("ZuiTuiZhanDou_Black").gameObject;

			m_ZiJianFangJian = transform.FindChild("ZiJianFangJian").gameObject;
			m_ZiJianFangJian_Black = transform.FindChild("ZiJianFangJian_Black").gameObject;
		}
		
		private void OnEnable()
		{
			//弹出界面的是后需要根据等级判断相应的显示和隐藏
			m_Level = TankNetDataHolder.sPlayer.Level;

			//未解锁的情况， 隐藏自定义模式， 显示黑色图片
			if (m_Level < 3)
			{
				// Below level 3 all three options are darkened; the checks below then set the two
				// higher modes the same way again.
				m_ZiDingYiMoShi.SetActive(false);
				m_ZuTuiZhanDou.SetActive(false);
				m_ZiJianFangJian.SetActive(false);

				m_ZiDingYiMoShi_Black.SetActive(true);
				m_ZuTuiZhanDou_Black.SetActive(true);
				m_ZiJianFangJian_Black.SetActive(true);
			}
			

			//自定义模式解锁了
			if (m_Level >= 3)
			{
				m_ZiDingYiMoShi.SetActive(true);
				m_ZiDingYiMoShi_Black.SetActive(false);
			}

			// Each check sets both objects of its pair, so the result depends only on level.
			// Levels 3, 6 and 9 unlock the custom, team and room modes. For example, level 7 shows
			// custom and team and darkens the room mode.
			if (m_Level >= 6)
			{
				m_ZuTuiZhanDou.SetActive(true);
				m_ZuTuiZhanDou_Black.SetActive(false);
			}
			else
			{
				m_ZuTuiZhanDou.SetActive(false);
				m_ZuTuiZhanDou_Black.SetActive(true);
			}

			if (m_Level >= 9)
			{
				m_ZiJianFangJian.SetActive(true);
				m_ZiJianFangJian_Black.SetActive(false);
			}
			else
			{
				m_ZiJianFangJian.SetActive(false);
				m_ZiJianFangJian_Black.SetActive(true);
			}
		}
	}
}

/*
 * Takes a screenshot and passes it, with GameManager.sMessageShare, to
 * PlatformManager.WeiXinShare. The button only stays active while GameManager.sDisplayShare is
 * set. OnClick runs as a coroutine: it shows the logo and disables the collider, waits 0.1 s,
 * captures the screen, checks every 0.5 s until the file exists, waits 1 s more and shares. It
 * then restores the logo and collider and calls ShareTaskPlus. OnDisable restores the logo and
 * collider if the object is turned off partway through.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PROTO_TANK;
using UnityEngine;

namespace TankUnity
{
	public class OnClickXuanYao : MonoBehaviour
	{
		public const string STATISTIC_SCREENSHOT = "3DTankWorld.png";
		private string path;
		private string mMessage;
		public GameObject mLogo;
		private BoxCollider m_Collider;
		void OnEnable()
		{
			if (!GameManager.sDisplayShare && this.gameObject.activeSelf)
			{
				this.gameObject.SetActive(false);
			}
		}
		// Use this for initialization
		void Start()
		{
			if (GameManager.sDisplayShare)
			{
				this.gameObject.SetActive(true);
			}
			if (m_Collider == null)
			{
				m_Collider = this.GetComponent<BoxCollider>();
			}
		}

		private void OnDisable()
		{
			if(mLogo)
			{
				mLogo.SetActive(false);
			}
			if (m_Collider)
			{
				m_Collider.enabled = true;
			}
			else
			{
				m_Collider = this.GetComponent<BoxCollider>();
				if (m_Collider)
				{
					m_Collider.enabled = true;
				}
			}
		}

		// Update is called once per frame
		void Update()
		{
		}

		private IEnumerator OnClick()
		{
			mMessage = GameManager.sMessageShare;
			if (mLogo)
			{
				mLogo.SetActive(true);
				m_Collider.enabled = false;
				yield return new WaitForSeconds(0.1f);
			}
			Application.CaptureScreenshot(STATISTIC_SCREENSHOT);
			while (!IsFileExist(STATISTIC_SCREENSHOT))
			{
				yield return new WaitForSeconds(0.5f);
			}
			yield return new WaitForSeconds(1.0f);
			Debug.Log("保存路径 " + this.path+"/"+STATISTIC_SCREENSHOT);
			// this.path is set only as a side effect of GetDefaultFilePath, which runs during the
			// IsFileExist polling above, so the polling must come first.
			PlatformManager.WeiXinShare(mMessage, this.path + "/" + STATISTIC_SCREENSHOT);

			if (mLogo)
			{
				yield return new WaitForSeconds(1f);
				m_Collider.enabled = true;
				mLogo.SetActive(false);
			}
			DepotMessage.ShareTaskPlus();
		}

		public bool IsFileExistByPath(string path)
		{
			FileInfo fileInfo = new FileInfo(path);
			// new FileInfo does not return null, so in practice only Exists decides the result.
			if (null == fileInfo || !fileInfo.Exists)
			{
				return false;
			}
			return true;
		}
		public bool IsFileExist(string name)
		{
			return IsFileExistByPath(GetDefaultFilePath() + name);
		}
		public string GetDefaultFilePath()
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			{
				path = PersistentPath.GetPath();
			}
			else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
				path = Application.dataPath;
			}

			// On platforms other than the ones listed, path keeps its previous value. At first
			// that value is null, so the result is just "/".
			return path + "/";
		}
	}
}

/*
 * Destroys its own GameObject at startup when QualitySetter.OptimizePlatform returns true.
 */
using UnityEngine;

namespace TankUnity
{
	/// <summary>
	/// 评测机器如何优化
	/// </summary>
	public class DeviceDisable : MonoBehaviour
	{
		void Start()
		{
			if (QualitySetter.OptimizePlatform())
			{
				GameObject.Destroy(gameObject);
			}
		}
	}
}

/*
 * After mDelayTime seconds of game time, calls AsynLoadScene.StaticNetFinishLoading, requests a
 * change to DepotScene, and destroys its own object so this happens only once.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnDelayBackToDepotScene : MonoBehaviour
    {
        public float mDelayTime = 3.0f;

        void Update()
        {
            mDelayTime -= GameManager.GetDeltaTime();
            if (mDelayTime < 0.0f)
            {
                //回大厅结束战斗
                AsynLoadScene.StaticNetFinishLoading();
                SceneManager.SendChangeSceneMessage("DepotScene");

                Destroy(gameObject);
            }
        }
    }
}

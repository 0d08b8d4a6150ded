/*
 * The second trial guide panel, showing the trial item and the remaining battle count. Show fills
 * the slot from the item table, and the slot opens the shared detail popup. ShowParticle replays a
 * particle effect that stays hidden from Awake until it is called. Disabling the panel destroys
 * that effect.
 */
using UnityEngine;
namespace TankUnity
{
    public class NewerGuideUI2 : MonoBehaviour
    {
        public GuideItem sGridItem;
        public UILabel sLabel;

        public static NewerGuideUI2 sGuide2;

        public GameObject sCenter;
        public UISprite sAnimation;
        public ParticleSystem sParticleSystem;
        void Awake()
        {

            sGuide2 = this;
            if (sAnimation)
            {
                sAnimation.gameObject.SetActive(false);
            }
            // The particle object starts hidden until ShowParticle is called.
            if (sParticleSystem)
            {
                sParticleSystem.gameObject.SetActive(false);
            }
        }
        void Start()
        {
            if (sGridItem)
            {
                sGridItem.onPress = BtnShowTips;
            }
        }
        void BtnShowTips(int sId)
        {
            if (NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.ShowDetail(sId);
            }
        }
        void OnDestroy()
        {
            sGuide2 = null;
        }
        public void Hide()
        {
            if (sCenter)
            {
                sCenter.SetActive(false);
            }
        }

        /// <summary>
        /// The particle object is destroyed, not just hidden. After the first disable the field
        /// compares equal to null, so ShowParticle does nothing from then on.
        /// </summary>
        void OnDisable()
        {
            if (sParticleSystem)
            {
                sParticleSystem.gameObject.SetActive(false);
                DestroyImmediate(sParticleSystem.gameObject);
            }
        }

        public void ShowParticle()
        {
            if (sParticleSystem)
            {
                sParticleSystem.gameObject.SetActive(true);
                // Rewinds to the start so each call replays the effect from the beginning;
                // Play(true) includes child systems.
                sParticleSystem.time = 0;
                sParticleSystem.Play(true);
            }
        }

        public bool Show(int tankId, int count, int itemId)
        {
            // Only the item id is checked here; tankId is not used by this panel.
            if (!DataManager.s_ItemData.ContainsKey("" + itemId))
                return false;

            if (sCenter)
            {
                sCenter.SetActive(true);
            }

            string[] values = (string[])DataManager.s_ItemData["" + itemId];
            if (values != null && sGridItem)
            {
                sGridItem.sICon.spriteName = values[8];
                // Column 13 minus one picks the QBG background sprite, and a column 14 value of 1
                // shows the animation sprite.
                sGridItem.sBg.spriteName = "QBG" + (int.Parse(values[13]) - 1);
                sGridItem.sId = itemId;
                if (sAnimation)
                {
                    int animation = int.Parse(values[14]);
                    if (animation == 1)
                    {
                        sAnimation.gameObject.SetActive(true);
                    }
                    else
                    {
                        sAnimation.gameObject.SetActive(false);
                    }
                }
            }
            if (sLabel)
            {
                // The remaining count sits between two text fragments; a count of 3 gives the
                // prefix, then 3, then the suffix.
                sLabel.text = Str.L("[cacaca]试用剩余") + count + Str.L("场次");
            }
            return true;
        }
    }
}

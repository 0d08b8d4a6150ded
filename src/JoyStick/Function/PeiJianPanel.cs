/*
 * Gamepad support for the parts screen, removed when joysticks are disabled. Layer indices are
 * fixed: SetGrid keeps index 0 and rebuilds 1 and 2, while SetSecondPanel replaces only index 0 by
 * inserting at the front. Either call can therefore run first, and the grid layers keep their
 * places. Focus moves only when the layer that held it was rebuilt.
 */
using UnityEngine;
using TankUnity;

namespace JoyStick.Function
{
    /// <summary>
    /// 配件界面（UnitsMainUI）的手柄操作：第 0 层是打开着的侧面板（购买、装备、卸下）的按钮，
    /// 第 1 层是背包里显示的格子，第 2 层是坦克身上的格子。界面刷新格子后调 SetGrid，
    /// 选中格子、换了侧面板后调 SetSecondPanel；重建的层取得焦点时，焦点落在新的层上（打开时在背包的第一格）。
    /// </summary>
    public class PeiJianPanel : JSPanel
    {
        /// <summary>
        /// Guards a one-time setup: the close button becomes the cancel widget on the first focus
        /// where it exists.
        /// </summary>
        private bool isInit = false;

        private void Awake()
        {
            if (!JSHub.sEnableJs)
            {
                Destroy(this);
                return;
            }
        }

        public override void OnFocus()
        {
            if (!isInit && UnitsMainUI.mUnitMainUI != null && UnitsMainUI.mUnitMainUI.mCloseBtn != null)
            {
                //B 键是界面的关闭按钮
                SetCancelWidget(new JSButton(UnitsMainUI.mUnitMainUI.mCloseBtn.gameObject));
                isInit = true;
            }
            base.OnFocus();
        }

        private void AddButton(JSLayer layer, Component button, Vector3 scale)
        {
            // Hidden or missing buttons are skipped, so a layer holds only what can be pressed
            // now.
            if (button != null && button.gameObject.activeInHierarchy)
            {
                JSButton jsButton = new JSButton(button.gameObject);
                // The hover sprite is sized to the button, with a z offset of -5.
                jsButton.InitHoverSprite("BTN_Hover1", scale, new Vector3(0, 0, -5));
                layer.AddWidget(jsButton);
            }
        }

        /// <summary>
        /// 重建背包和身上格子的两层，保留侧面板按钮一层。
        /// </summary>
        public void SetGrid()
        {
            UnitsMainUI main = UnitsMainUI.mUnitMainUI;
            if (main == null)
            {
                return;
            }
            // Removes layers from the end until one remains, keeping the side-panel layer at index
            // 0.
            while (GetAllLayerCount() > 1)
            {
                RemoveLayerByIndex(GetAllLayerCount() - 1);
            }
            if (GetAllLayerCount() == 0)
            {
                // An empty placeholder keeps the bag at index 1 when SetSecondPanel has not run
                // yet.
                AddLayer();
            }
            JSLayer bag = AddLayer();
            for (int i = 0; i < main.mGridsList.Count; i++)
            {
                // Bag cells use a 95 by 95 hover sprite, and body cells use 91 by 91.
                AddButton(bag, main.mGridsList[i], new Vector3(95, 95, 0));
            }
            JSLayer body = AddLayer();
            for (int i = 0; i < main.mWearGrids.Count; i++)
            {
                AddButton(body, main.mWearGrids[i], new Vector3(91, 91, 0));
            }
            setType(1);
            // If the focused layer was one just removed, focus goes to the new bag layer;
            // otherwise it stays where it was.
            if (!widgets.Contains(activedJSLayer))
            {
                SetActivedJSLayer(1);
            }
        }

        /// <summary>
        /// 重建侧面板按钮一层：打开着的购买、装备、卸下面板上的按钮。
        /// </summary>
        public void SetSecondPanel()
        {
            UnitsMainUI main = UnitsMainUI.mUnitMainUI;
            if (main == null)
            {
                return;
            }
            // Read before the removal, since removing layer 0 loses this information.
            bool bFocused = GetCurrentLayerIndex() == 0;
            if (GetAllLayerCount() > 0)
            {
                RemoveLayerByIndex(0);
            }
            // Inserting at 0 rather than adding keeps the bag and body layers at indices 1 and 2.
            JSLayer layer = AddLayerInsert(0);
            Vector3 scale = new Vector3(160, 70, 0);
            if (main.mUnitBuyUI != null)
            {
                AddButton(layer, main.mUnitBuyUI.mBtnBuy, scale);
            }
            if (main.mUnitWearSellUI != null)
            {
                AddButton(layer, main.mUnitWearSellUI.mBtnWear, scale);
                AddButton(layer, main.mUnitWearSellUI.mBtnReplace, scale);
            }
            if (main.mUnitTakeOffUI != null)
            {
                AddButton(layer, main.mUnitTakeOffUI.onTakOff, scale);
                AddButton(layer, main.mUnitTakeOffUI.onStrength, scale);
            }
            if (bFocused)
            {
                SetActivedJSLayer(0);
            }
        }
    }
}

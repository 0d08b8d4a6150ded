/*
 * Lays out shop entries as rows of three, with each row as its own layer, for joystick navigation.
 * OnFocus looks up the drag panel, scroll bar and close button once. SetValue needs that lookup
 * first; it rebuilds the rows and focuses the panel. Vertical D-pad or right-stick moves change
 * the row through the base panel and then move the scroll bar to match. OnDisable clears all
 * widgets.
 */
namespace JoyStick.Function {
  using UnityEngine;
  using TankUnity;
  using System;

  public class TeGongpanel : JSPanel {
    private bool isInit;
    private UIDraggablePanel dragPanel;
    private UIScrollBar scrollBar;

    public TeGongpanel() {
    }

    #region INIT
    void Awake() {
        if (!JSHub.sEnableJs) {
            Destroy(this);
            return;
        }
    }
    #endregion

    public override void OnFocus() {
      if (!this.isInit) {
        this.dragPanel = this.gameObject.transform.FindChild("SubPanel").gameObject.GetComponent<UIDraggablePanel>();
        this.scrollBar = this.gameObject.transform.FindChild("Scroll Bar").gameObject.GetComponent<UIScrollBar>();
        JSButton button = new JSButton(this.gameObject.transform.FindChild("CloseButton").gameObject);
        this.SetCancelWidget(button);
        this.isInit = true;
      }
      base.OnFocus();
    }

    public void SetValue() {
      this.RemoveAllWidget();
      Component[] componentsInChildren = this.dragPanel.gameObject.GetComponentsInChildren<TankUnity.ShopMember>();
      Array.Sort(componentsInChildren, new GameObjectNameSort());
      JSLayer layer = null;
      JSButton button = null;
      int num = 0;
      // A new layer starts whenever num is 0 or a multiple of 3, and num is reset before it is
      // incremented. For example, 7 items give layers of 3, 3 and 1.
      for (int i = 0; i < componentsInChildren.Length; i++) {
        if (num == 0 || num % 3 == 0) {
          num = 0;
          layer = this.AddLayer();
          button = new JSButton(componentsInChildren[i].gameObject);
          button.InitHoverSprite("BTN_Hover1", new Vector3(274, 174, 0), new Vector3(-3, -79, -1));
          layer.AddWidget(button);
        }
        else {
          button = new JSButton(componentsInChildren[i].gameObject);
          button.InitHoverSprite("BTN_Hover1", new Vector3(274, 174, 0), new Vector3(-3, -79, -1));
          layer.AddWidget(button);
        }
        num++;
      }
      // The type is set after all rows exist and before the base panel takes focus.
      this.setType(1);
      base.OnFocus();
    }

    public override void OnLostFocus() {
      base.OnLostFocus();
    }

    public override void OnDisable() {
      this.RemoveAllWidget();
      base.OnDisable();
    }

    public override void OnAxis(Axis axis, float horizontal, float vertical) {
      if (axis == Axis.DPAD) {
        // Only vertical input changes the row layer, so only that updates the scroll bar.
        if(vertical >= 0.6f || vertical <= -0.6f) {
          base.OnAxis(axis, horizontal, vertical);
          this.SetScrollBar();
        }
        else {
          base.OnAxis(axis, horizontal, vertical);
        }
      }
      else if(axis == Axis.RIGHT_STICK) {
        this.OnAxis(Axis.DPAD, horizontal, vertical);
      }
    }

    /// <summary>
    /// The row is the current layer index, and with 2 rows or fewer the bar is left alone. Example:
    /// panel height 630 and 5 rows give totalY 300 and single 100. Row 3 gives 200 / 300, about
    /// 0.67, and rows 0 and 1 give 0.
    /// </summary>
    public void SetScrollBar() {
      if(this.dragPanel == null || this.scrollBar == null) {
        return;
      }
      if(this.GetAllLayerCount() <= 2) {
        return;
      }
      float y = this.dragPanel.GetDraggablePanelSize().y;
      int rowCount = this.GetAllLayerCount();
      int currentRow = this.GetCurrentLayerIndex();
      float totalY = y - 330;
      float single = totalY / (float)(rowCount - 2);
      float value = (float)(currentRow - 1) * single;
      if (value < 0) {
        value = 0;
      }
      this.scrollBar.scrollValue = value / totalY;
    }

  }
}

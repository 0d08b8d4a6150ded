//封装左右拖动箭头的更新显示
using UnityEngine;

public class UpdateArrowState : MonoBehaviour
{
    public GameObject leftArrow;//左箭头的引用
    public GameObject rightArrow;//右箭头的引用
    /// <summary>
    /// Normalized scroll position: 0 at the left end, 1 at the right.
    /// </summary>
    public float curValue;//当前拖动值
    public float targetValue;//目标值
    public UIDraggablePanel panel;

    void Start()
    {
        curValue = targetValue = 0f;
    }

    void Update()
    {
        //向目标值平滑移动
        if (Mathf.Abs(curValue - targetValue) > 0.001f)
        {
            // Eases by a quarter of the remaining gap each frame: heading from 0 toward 0.5 it
            // goes 0.125, then about 0.219, and stops once within 0.001.
            curValue += (targetValue - curValue) * 0.25f;
            panel.SetDragAmount(curValue, 0, false);
            //更新箭头方向 
            if (Mathf.Abs(curValue) < 0.01f)
            {
                leftArrow.SetActive(false);
            }
            else
            {
                leftArrow.SetActive(true);
            }
            if (Mathf.Abs(curValue - 1f) < 0.01f)
            {
                rightArrow.SetActive(false);
            }
            else
            {
                rightArrow.SetActive(true);
            }
        }
        else//根据面板当前位置计算拖动值
        {
            // Once easing has settled, the value is rebuilt from the panel's actual offset, so
            // manual drags are picked up and later clicks start from there.
            Vector4 dragRect = panel.panel.clipRange;
            float panelWidth = dragRect.z * .5f;
            float min = panel.bounds.min.x + panelWidth;
            float max = panel.bounds.max.x - panelWidth;
            float pCurVal = panel.transform.localPosition.x;
            // Maps the panel's negated x offset between min and max onto 0..1; min and max are the
            // bound edges shifted inward by half the clip width.
            curValue = (-pCurVal - min) / (max - min);
            targetValue = curValue;
            //更新箭头方向 
            if (Mathf.Abs(curValue) < 0.1f)
            {
                leftArrow.SetActive(false);
            }
            else
            {
                leftArrow.SetActive(true);
            }
            if (Mathf.Abs(curValue - 1f) < 0.1f)
            {
                rightArrow.SetActive(false);
            }
            else
            {
                rightArrow.SetActive(true);
            }
        }
    }

    //左箭头被点
    public void LeftMove()
    {
        // Each click moves half the range, so two clicks cross it; the result is clamped at 0.
        targetValue -= 0.5f;
        if (targetValue < 0)
        {
            targetValue = 0f;
        }
    }

    //右箭头被点
    public void RightMove()
    {
        targetValue += 0.5f;
        if (targetValue > 1f)
        {
            targetValue = 1f;
        }
    }
}

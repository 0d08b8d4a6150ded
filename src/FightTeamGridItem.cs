using UnityEngine;
using FightTeamGridEvents;

/// <summary>
/// 战队列表的一行（队员、入队申请）：ItemObject 是这一行的物体，ItemData 是它显示的数据。
/// Init 把两者交给行并让子类在 InitPropertys 中填好它；行上的点击经 OnInit 交给列表的 OnEventHandler。
/// </summary>
public abstract class FightTeamGridItem
{
    protected GameObject ItemObject;
    protected FightTeamGridItemDatabase ItemData;
    private OnEventHandler mEventHandler;

    public void Init(GameObject itemObject, FightTeamGridItemDatabase itemData, OnEventHandler eventHandler)
    {
        ItemObject = itemObject;
        ItemData = itemData;
        mEventHandler = eventHandler;
        InitPropertys();
    }

    protected abstract void InitPropertys();

    protected abstract void Disposed(Transform parent);

    /// <summary>
    /// 在线状态的变化；没有状态的行（入队申请）不显示它。
    /// </summary>
    public virtual void UpdateState(uint state)
    {
    }

    protected void OnInit(FightTeamGridItem gridItem, FTG_EventType eventType, FightTeamGridItemDatabase itemData)
    {
        if (mEventHandler != null)
        {
            mEventHandler(gridItem, eventType, itemData);
        }
    }

    /// <summary>
    /// 行的世界坐标：弹出的菜单放在这里。
    /// </summary>
    public Vector3 GetObjectPostion()
    {
        return ItemObject.transform.position;
    }
}

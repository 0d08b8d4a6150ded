/*
 * Base for one row in a fight-team list. FillGrid rebuilds a whole grid: it destroys the old rows,
 * clones one prefab per data entry and gives each clone a fresh subclass instance through Init.
 * Init stores the row object, the data and the list's handler before calling InitPropertys, so the
 * subclass can read them. Rows report clicks through OnInit, which forwards them to the handler
 * the list supplied.
 */
using System.Collections.Generic;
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
        // With no handler, row events are dropped.
        if (mEventHandler != null)
        {
            mEventHandler(gridItem, eventType, itemData);
        }
    }

    /// <summary>
    /// 列表 Grid 换成 Datas 的行：旧的行销毁，每条数据一行 prefab ui/FightTeam/Name（名为 Name 加序号），由新的 T 填好。
    /// </summary>
    public static void FillGrid<T>(Transform Grid, string Name, List<FightTeamGridItemDatabase> Datas, OnEventHandler EventHandler) where T : FightTeamGridItem, new()
    {
        // Walks backwards and detaches each child first, because Destroy only removes the object
        // at the end of the frame; detaching keeps stale rows out of the grid layout done below.
        for (int i = Grid.childCount - 1; i >= 0; i--)
        {
            Transform lOld = Grid.GetChild(i);
            lOld.parent = null;
            Object.Destroy(lOld.gameObject);
        }
        GameObject lPrefab = TankUnity.ResourceManager.LoadResource<GameObject>(FightTeamSceneManager.PREFAB_PATH + Name);
        for (int i = 0; i < Datas.Count; i++)
        {
            GameObject lRow = NGUITools.AddChild(Grid.gameObject, lPrefab);
            // The index suffix keeps row names distinct, e.g. MemberInfoItem0, MemberInfoItem1.
            lRow.name = Name + i;
            new T().Init(lRow, Datas[i], EventHandler);
        }
        UIGrid lUIGrid = Grid.GetComponent<UIGrid>();
        if (lUIGrid != null)
        {
            lUIGrid.repositionNow = true;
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

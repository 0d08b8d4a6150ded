/*
 * Starts drags from an item slot, and turns a press released without a drag into opening the
 * detail panel. On the first drag event of a gesture it fills the shared drag icon with this
 * slot's icon sprites, building the icon by cloning them the first time. It also records itself as
 * the starter, along with the item and the source container. Later drag events of the same gesture
 * skip this setup because the icon follows the pointer by itself, and the release then hands the
 * drop to the icon's Action.
 */
using UnityEngine;

namespace TankUnity
{
    //拖动
    public class PackDragableItem : MonoBehaviour
    {
        public PackageItem m_PackageItem;  //拖动起始物体

        void Start()
        {
            if (m_PackageItem == null)
            {
                // Defaults to the parent's item, so this component sits on a child of the slot.
                m_PackageItem = transform.parent.GetComponent<PackageItem>();
            }
        }
        void OnDrag(Vector2 delta)
        {
            // Depot items cannot be dragged.
            if (m_PackageItem.m_type == ItemType.Depot)
            {
                return;
            }
            // Setup runs only when no drag icon exists yet, or when the current icon was started
            // by another slot or by none.
            if (!PackDragItem.s_curDragItem || PackDragItem.s_curDragItem.m_DragStarter != this)
            {
                PackageItem thisItem = m_PackageItem;
                // Empty use slots have nothing to drag.
                if (thisItem.m_type == ItemType.Use && thisItem.GetData().nCount <= 0)
                {
                    return;
                }

                AudioCommon.PlayToolsDrag();
                if (PackDragItem.s_curDragItem)
                {
                    // Reusing the icon copies only the sprite names, and a slot without an icon or
                    // background sprite cannot start a drag.
                    if (thisItem.GetIcon() == null || thisItem.GetIconBg() == null)
                    {
                        return;
                    }
                    PackDragItem.s_curDragItem.gameObject.SetActive(true);
                    PackDragItem.s_curDragItem.m_Icon.spriteName = thisItem.GetIcon().spriteName;
                    PackDragItem.s_curDragItem.m_IconBg.spriteName = thisItem.GetIconBg().spriteName;
                }
                else
                {
                    if (thisItem.GetIcon() == null || thisItem.GetIconBg() == null)
                    {
                        return;
                    }
                    GameObject objIcon = thisItem.GetIcon().gameObject;
                    GameObject objIconBg = thisItem.GetIconBg().gameObject;
                    // On the very first drag, clones the slot's icon and background under a new
                    // DGItem object on the shared drag layer, scaled by 1.2.
                    GameObject dragIcon = (GameObject)GameObject.Instantiate(objIcon);
                    GameObject dragIconBg = (GameObject)GameObject.Instantiate(objIconBg);
                    GameObject dragItem = new GameObject();
                    dragItem.name = "DGItem";
                    dragItem.layer = objIcon.layer;
                    PackDragItem.s_curDragItem = dragItem.AddComponent<PackDragItem>();
                    PackDragItem.s_curDragItem.m_Icon = dragIcon.GetComponent<UISprite>();
                    PackDragItem.s_curDragItem.m_IconBg = dragIconBg.GetComponent<UISprite>();
                    dragItem.transform.parent = OnPackageDataUpdate.s_DragPanl;
                    dragItem.transform.position = new Vector3(objIcon.transform.position.x, objIcon.transform.position.y, objIcon.transform.position.z);
                    dragItem.transform.localScale = Vector3.one * 1.2f;
                    dragIcon.transform.parent = dragItem.transform;
                    dragIconBg.transform.parent = dragItem.transform;
                    dragIcon.transform.position = objIcon.transform.position;
                    dragIconBg.transform.position = objIconBg.transform.position;
                    dragIcon.transform.localScale = objIcon.transform.localScale;
                    dragIconBg.transform.localScale = objIconBg.transform.localScale;
                    // Local x and y are taken from the world x and y, with local z -0.1, and
                    // FixPos then moves the icon to the pointer.
                    dragItem.transform.localPosition = new Vector3(dragItem.transform.position.x, dragItem.transform.position.y, -0.1f);
                }
                PackDragItem.s_curDragItem.m_DragStarter = this;
                PackDragItem.s_curDragItem.m_PackageItem = thisItem;
                // The source container is the slot's direct parent, and PackDragItem.Action reads
                // its type to choose between buying and selling.
                PackDragItem.s_curDragItem.m_lastContainer = thisItem.transform.parent.GetComponent<PackageContainer>();
                PackDragItem.s_curDragItem.FixPos();
            }
        }

        /// <summary>
        /// The pad's way to the detail: shown first, as its pad panel clears its buttons when it
        /// takes the focus, then filled (Refresh hands the pad panel the buttons it shows).
        /// </summary>
        public void OpenDetail()
        {
            PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(true);
            PackageItemDetailpanel.s_curDetailPanel.Refresh(m_PackageItem.GetData(), m_PackageItem.m_type);

        }

        void OnPress(bool isPressed)
        {
            // Missing data, a missing icon or an empty use slot ignores the press entirely, and
            // the pressed look is not set either.
            if (m_PackageItem == null || m_PackageItem.GetData() == null)
                return;
            if (m_PackageItem.GetData().icon == null)
            {
                return;
            }
            if (m_PackageItem.GetData().nCount <= 0 && m_PackageItem.m_type == ItemType.Use)
            {
                return;
            }

            if (isPressed == false)
            {
                // On release, a drag this slot started is resolved as a drop. Otherwise the
                // release counts as a tap and opens the detail panel filled with this slot's data.
                if (PackDragItem.s_curDragItem != null && PackDragItem.s_curDragItem.m_DragStarter == this)
                {
                    PackDragItem.s_curDragItem.Action();
                }
                else
                {
                    PackageItemDetailpanel.s_curDetailPanel.Refresh(m_PackageItem.GetData(), m_PackageItem.m_type);
                    PackageItemDetailpanel.s_curDetailPanel.gameObject.SetActive(true);
                }
            }
            // The pressed look follows the press state for every press that passed the checks
            // above.
            m_PackageItem.SetPressed(isPressed);
        }
    }
}

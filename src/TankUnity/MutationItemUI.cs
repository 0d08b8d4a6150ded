/*
 * Holds references to one mutation slot's title, grid, cost label and button.
 */
using UnityEngine;
namespace TankUnity
{
    public class MutationItemUI : MonoBehaviour
    {
        public UILabel mTitle;
        public UnitGridUI mGrid;
        public UILabel mCost;
        public MutationItemPress mBtn;
    }
}

/*
 * Orders Unity components by their object name using string.CompareTo, so Array.Sort on a
 * component array yields name order.
 */
using System;
using System.Collections;
using UnityEngine;

namespace JoyStick.Depot.Activity
{
    public class GameObjectNameSort : IComparer
    {
        public int Compare(object x, object y)
        {
            Component cx = (Component)x;
            Component cy = (Component)y;

            return cx.name.CompareTo(cy.name);
        }
    }
}

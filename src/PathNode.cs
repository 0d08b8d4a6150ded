/*
 * Each node adds itself to a shared static list in Start and removes itself on destroy, so
 * GetAllNodes returns every started node. Each node draws as a red sphere gizmo.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathNode : MonoBehaviour
{
    private static List<PathNode> sAllNodes = new List<PathNode>();

    public static List<PathNode> GetAllNodes()
    {
        return sAllNodes;
    }

    void Start()
    {
        sAllNodes.Add(this);
    }

    void OnDestroy()
    {
        sAllNodes.Remove(this);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(transform.position, 1.0f);
    }
}

/*
 * An empty Unity component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class SelectPanel : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}

using UnityEngine;

/// <summary>
/// Empty behaviour; attached only as a marker component.
/// </summary>
public class WarningTip : MonoBehaviour {



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

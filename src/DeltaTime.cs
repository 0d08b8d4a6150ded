/*
 * Shows the previous frame's Time.deltaTime, as text, in the attached GUIText every frame.
 */
using UnityEngine;

public class DeltaTime : MonoBehaviour {


    void Start () {
	
	}
	
	void Update () {
        guiText.text = Time.deltaTime.ToString();
	}
}

/*
 * In Start, places a small black GUIText near the top-left of the viewport. On the first Update,
 * destroys its own object.
 */
using UnityEngine;

namespace TankUnity
{
    [RequireComponent(typeof(GUIText))]
    public class PlayerDataUI: MonoBehaviour
    {
        public PlayerController mController = null;
        void Start()
        {
            transform.position = new Vector3(0.01f, 0.945f, 10f);

            guiText.fontSize = 15;
            guiText.color = Color.black;

        }
        void Update()
        {
            Destroy(gameObject);
        }
    }
}

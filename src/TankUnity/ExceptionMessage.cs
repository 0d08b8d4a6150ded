/*
 * Declares an empty MonoBehaviour with no fields or behaviour.
 */
using UnityEngine;

namespace TankUnity {
    public class ExceptionMessage : MonoBehaviour {

    }
    
}

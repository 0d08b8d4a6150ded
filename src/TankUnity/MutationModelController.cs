/*
 * A component whose only member is a private Hashtable field; it has no behaviour.
 */
using UnityEngine;
using System.Collections;

namespace TankUnity
{
    public class MutationModelController : MonoBehaviour
    {
        Hashtable mHashTable = new Hashtable();
    }
}

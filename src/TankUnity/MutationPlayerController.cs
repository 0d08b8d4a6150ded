/*
 * A subclass of PlayerController that adds and overrides nothing, so it behaves as its base.
 */
using UnityEngine;
namespace TankUnity
{
    public class MutationPlayerController : PlayerController
    {
    }
}

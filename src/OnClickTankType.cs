/*
 * Attaches a MonoBehaviour; its constructor, Start and Update all have empty bodies.
 */
using TankUnity;
using UnityEngine;

public class OnClickTankType : MonoBehaviour
{
	public OnClickTankType()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}

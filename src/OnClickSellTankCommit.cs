/*
 * Attaches a MonoBehaviour whose constructor, Start and Update have empty bodies.
 */
using UnityEngine;

public class OnClickSellTankCommit : MonoBehaviour
{
	public OnClickSellTankCommit()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}

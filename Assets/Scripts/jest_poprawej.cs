/*
 * Uses the same enter and exit counting as jest_polewej, but keeps its own static flag, so
 * presence on the right side is tracked separately from the left.
 */
using System;
using UnityEngine;



[Serializable]
public partial class jest_poprawej : MonoBehaviour
{
    public byte ilerak;

	/// <summary>
	/// This flag is shared by all instances of this class and is reset to false by each instance's
	/// Start.
	/// </summary>
	public static bool czysa;

	public virtual void Start()
	{
		ilerak = 0;
		czysa = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "zombie_rece")
		{
			ilerak++;
			if (ilerak > 0)
				czysa = true;
			else
				czysa = false;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "zombie_rece")
		{
			ilerak--;
			if (ilerak > 0)
				czysa = true;
			else
				czysa = false;
		}
	}

	public virtual void Update()
	{
	}
}

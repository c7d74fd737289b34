/*
 * Two one-second coroutines: one disables the BGate animator after a delay, the other decrements
 * nVar.E_Status_Time each second and then clears nVar.E_Status.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameScript : MonoBehaviour
{
	private IEnumerator SetAnimationGate()
	{
		yield return new WaitForSeconds(1);
		Box_Gate.transform.Find("BGate").gameObject.GetComponent<Animator>().enabled = false;
	}

	private IEnumerator SetHide_E_Status()
	{
		yield return new WaitForSeconds(1);
		if(nVar.E_Status_Time > 0)
		{
			nVar.E_Status_Time -= 1;
			// Restarts itself, so a starting value of 3 gives four one-second waits before
			// E_Status is cleared.
			StartCoroutine(SetHide_E_Status());
		}else{
			nVar.E_Status = false;
			nVar.E_Status_Time = 0;
		}
		
	}
	

}

/*
 * Runs a coroutine that counts up to ProductionNum, one step every three seconds.
 */
using UnityEngine;
using System.Collections;

public class OtherTest : MonoBehaviour {

	void StartProduction (int ProductionNum) {
        StartCoroutine(ProductionProcess(ProductionNum));
    
	}

    IEnumerator ProductionProcess(int ProductionNum)
    {
        int curNum = 0;

        while (curNum < ProductionNum)
        {
            // With ProductionNum 4 the count finishes after about 12 seconds; 0 or less finishes
            // at once.
            yield return new WaitForSeconds(3f);
            curNum++;
        }
    
    }

}

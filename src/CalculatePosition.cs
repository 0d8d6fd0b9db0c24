/*
 * Spaces ballNumber slots evenly inside -1.5 to 1.5. For example, ballNumber 2 gives a step of 1,
 * so i=0 yields -0.5 and i=1 yields 0.5.
 */
using UnityEngine;

public class CalculatePosition {

	//ballNumber -1 to -.5 -0.5 to .5    .5 to 1.5
	public static float CalculatePos(int ballNumber, int i){
		float min = -1.5f;//prescalePos
		float max = 1.5f;//prescalePos

		float range = max- min;
		float place = range / (ballNumber + 1);

		return min + (place * (i + 1));
	}
}

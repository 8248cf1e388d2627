/*
 * A data-only component; the tests expect initialPosW to equal TrackRacer's shipHeight once the
 * level is built.
 */
using UnityEngine;

public class AnimatedBounce : MonoBehaviour
{
	public float initialPosW;
	public float currentPosW;
}

/*
 * A component with no members beyond those it gets from MonoBehaviour.
 */
using UnityEngine;

public class TunnelTrackController : MonoBehaviour
{
}

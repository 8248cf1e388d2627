using UnityEngine;

public class GlobalGameController : MonoBehaviour
{
	//PlayerPrefs key of the lock-orientation setting
	public const string SETTINGS_LOCKORIENTATION_KEYSTRING = "LockOrientation";
}

/*
 * A MonoBehaviour that holds an editor device-emulation choice and a navigation controller
 * reference that starts null; its Unity callbacks do nothing.
 */
using UnityEngine;

public class GameGUIController : MonoBehaviour
{
	[System.NonSerialized]
	ALNavigationController _navigationController = null;
	
	public iPhoneGeneration editorDeviceEmulation		= iPhoneGeneration.iPhone4;
	
	public void Start()
	{
	}
	
	public void StartGame()
	{
	}
	
	public void Update()
	{
	}
	
	void OnApplicationQuit()
	{
	}
}

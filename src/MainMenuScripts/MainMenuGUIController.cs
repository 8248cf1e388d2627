using UnityEngine;

public class MainMenuGUIController : MonoBehaviour
{
	/// <summary>
	/// Starts false, so the menu opens with no level load in progress.
	/// </summary>
	bool _isLoadingLevel	= false;
	int _skipFrames			= 2;
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}
}

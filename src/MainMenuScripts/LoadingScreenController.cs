/*
 * A loading-screen view controller whose level setter, update and progress-bar hook are empty; its
 * only work happens when its resources are destroyed.
 */
using UnityEngine;

public class LoadingScreenController : ALViewController{
		
	public LoadingScreenController(){
	}
	
    static LoadingScreenController()
    {
    }
	
	public int levelToLoad
	{
	    set 
		{
		}
	}
	
    public override void LoadView()
    {
    }
	
	// View Delete Resources
    public override void DestroyResources()
    {
		// Unloads assets that nothing references any more, once this view has released its own.
		Resources.UnloadUnusedAssets();
    }
	
	////////////////////
	
    // Update is called once per frame
    public override void Update()
    {
    }
	
	
	public static void UpdateProgressBar(float percentage)
	{
	}
}

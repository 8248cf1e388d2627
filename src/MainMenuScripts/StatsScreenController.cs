using UnityEngine;

public class StatsScreenController : ALViewController{
	
	public StatsScreenController(){
	}
    
	
    public override void LoadView()
    {
    }
	
	// View Delete Resources
    public override void DestroyResources()
    {
    }
	
    // Update is called once per frame
    public override void Update()
    {
    }

	public override void buttonWasReleased(object button)
	{
		JSONObject userInfo = new JSONObject();
		// The cast requires button to be a string; any other type throws InvalidCastException.
		userInfo.SetField("buttonName", (string)button);
	}
}

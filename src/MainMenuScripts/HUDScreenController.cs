/*
 * A HUD view controller whose lifecycle overrides do nothing, except that the appear and disappear
 * hooks forward to the base class.
 */
using UnityEngine;

public class HUDScreenController : ALViewController{
	
	public HUDScreenController(){
	}
    
    static HUDScreenController()
    {
    }
	
    public override void LoadView()
    {
    }
		
	// View Delete Resources
    public override void DestroyResources()
    {
    }
	
	
	////////////////////
	
	
	public override bool active
	{
	    set 
		{
		}
	}
	
    public override void viewDidAppear()
    {
		base.viewDidAppear();
    }
	
    public override void viewWillDisappear()
    {
		base.viewWillDisappear();
    }
	
    // Update is called once per frame
    public override void Update()
    {
    }
	
	public override void buttonWasPressed(object button)
	{
	}
	
	public override void buttonWasReleased(object button)
	{
		JSONObject userInfo = new JSONObject();
		// The cast assumes the pressed button is identified by a string, and throws
		// InvalidCastException for any other type; the built payload is then dropped when the
		// method returns.
		userInfo.SetField("buttonName", (string)button);
	}
}

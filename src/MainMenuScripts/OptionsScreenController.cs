/*
 * An options-screen view controller whose alert confirm and cancel callbacks are empty; releasing
 * a button builds a payload keyed by the button's name and then discards it.
 */
using UnityEngine;

public class OptionsScreenController : ALViewController{
	
	public OptionsScreenController(){
	}
    
	
    public override void LoadView()
    {
    }
	
	// View Delete Resources
    public override void DestroyResources()
    {
    }
	
	public override void alertWindowWasConfirmed(ALAlertWindow _alertWindow)
	{
	}
	
	public override void alertWindowWasCanceled(ALAlertWindow _alertWindow)
	{
	}
	

	public override void buttonWasReleased(object button)
	{
		JSONObject userInfo = new JSONObject();
		userInfo.SetField("buttonName", (string)button);
	}
}

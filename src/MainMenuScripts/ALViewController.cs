// Base of the menu screens: what the navigation controller calls on the screen it shows
public class ALViewController
{
	public virtual void LoadView()
	{
	}

	public virtual void DestroyResources()
	{
	}

	/// <summary>
	/// Write-only: there is no getter, and this base ignores the value.
	/// </summary>
	public virtual bool active
	{
		set
		{
		}
	}

	public virtual void viewDidAppear()
	{
	}

	public virtual void viewWillDisappear()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void buttonWasPressed(object button)
	{
	}

	public virtual void buttonWasReleased(object button)
	{
	}

	public virtual void alertWindowWasConfirmed(ALAlertWindow _alertWindow)
	{
	}

	public virtual void alertWindowWasCanceled(ALAlertWindow _alertWindow)
	{
	}
}

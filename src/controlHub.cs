using UnityEngine;

/// <summary>
/// Shared input state that the control scripts write and the bike reads, so every control type
/// feeds the same fields.
/// </summary>
public class controlHub : MonoBehaviour {

	// Use this for variable declarations

	
	//input from user all control types
	public float Vertical;		// backward and forward

    public float Horizontal;		// turning left and right

   
	
	
	//mass shift of the bike
	[HideInInspector] public float VerticalMassShift;		// pitch forward or back through mass shift
	/// <summary>
	/// Hidden fields are set in code at runtime, not in the Inspector.
	/// </summary>
	[HideInInspector] public float HorizontalMassShift;	// lean (roll) sideways through mass shift
	
	
	//brake type control
	[HideInInspector] public bool rearBrakeOn; 				// rear brake or clutch control on (clutchbrake)
	
	//restart
	[HideInInspector] public bool restartBike;				// restart button (when you just want to restart the bike at its present position)
	[HideInInspector] public bool fullRestartBike;			// full restart button (when you crash you need this to restart the game - refresh page)
	
	//reverse
	[HideInInspector] public bool reverse;					// reverse switch
	
	//ESP mode on or off
	public bool ESPMode = true;				// on (default setting)
}

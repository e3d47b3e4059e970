using UnityEngine;

public class FPSHUD : MonoBehaviour
{	
	/// <summary>
	/// Seconds per displayed value; 0.5 gives two updates a second.
	/// </summary>
	public float updateInterval = 0.5f; //How often should the number update?
	
	private float accum   = 0; //FPS accumulated over the interval
	private int   frames  = 0; //Frames drawn over the interval
	private float timeleft; //Left time for current interval
	
	//-------------------------------------------------------------	
	void Awake (){
		useGUILayout = false;
	}
	
	//-------------------------------------------------------------	
	void Start ()
	{
		// Without a GUIText the component disables itself rather than failing every frame.
		if( !guiText )
		{
			Debug.Log("UtilityFramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
		guiText.material.color = Color.red;
	}
	
	//-------------------------------------------------------------
	void Update ()
	{
		timeleft -= Time.deltaTime;
		// deltaTime is scaled by timeScale too, so this shows the real frames a second.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 ) {
			// display two fractional digits (f2 format)
			float fps = accum/frames;
			guiText.text = System.String.Format("{0:F2} FPS",fps);
			
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}

using UnityEngine;


/// <summary>
/// Pulses a warning texture while health is below 40.
/// </summary>
public class _boost : MonoBehaviour
{
		
	
	public float FadeTime = 2.0f;
	float FadeMax; 
	bool fadein , fadeout;
	
	void Start ()
	{
		//defien the fade point, start the fade.
		FadeMax = FadeTime;
		
		//Start the Fade
		fadein = true;
	}
	// Update is called once per frame
	void Update ()
	{
		//Fade the texture
		if (JControlledCar.health < 40f) {
			fadeIn();
		} 	
	}
	//Fade the image or materil in
	void fadeIn()
	{
		//set a local variable for the texture, and pre-set the alpha 
		Color c = guiTexture.color;
		// Maps FadeTime/FadeMax onto 0..1; with FadeTime 2, alpha runs from 0.5 down to full pulse
		// and is clamped at 1 once FadeTime passes 2.
		float i = Mathf.InverseLerp(0.0f, 1.0f, FadeTime/FadeMax);
			c.a= i;
		guiTexture.color = c;
			
		if(fadein == true)
		{
			//Decrement the Fade
			FadeTime -= Time.deltaTime*10;
			if (FadeTime <= 1.0f)
				{
					fadein = false;
				}		
		} 
		else
		{
			//Increment the Fade
			FadeTime += Time.deltaTime*10;
			// Swings between 1 and 4.9 at ten units per second, so a full pulse takes about 0.8
			// seconds.
			if (FadeTime >= 4.9f)
			{
				fadein = true;
			}
		}
	}
}

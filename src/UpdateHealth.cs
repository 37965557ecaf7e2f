/*
 * Shows the player's health as a fraction on a slider and tints its foreground by it.
 */
using UnityEngine;

public class UpdateHealth : MonoBehaviour {

	UISlider bar;
	UISprite overlay;
	float health = -1;
	float maxHealh;

	Color color = Color.white;
	// Use this for initialization
	void Start ()
	{
		bar=gameObject.GetComponent<UISlider>();
		overlay = (UISprite)bar.foregroundWidget;
		// Stored as a reciprocal so Update multiplies instead of dividing.
		maxHealh = 1/Player.playerInfo.MaxHealth;
	}
	
	// Update is called once per frame
	void Update () {

		if (health != Player.playerInfo.Health)
		{
			health= Player.playerInfo.Health * maxHealh;
			bar.value = health;
			color.b = 0;
			// Red and green equal the fraction, so 0.6 gives dark yellow; above 0.8 it turns
			// green, below 0.4 red.
			color.g = color.r = health;

			if (health > 0.8f)
			{
				color = Color.green;
			}

			if (health < 0.4f)
			{
				color = Color.red;
			}

			overlay.color = color;
		}
		
		
	}
}

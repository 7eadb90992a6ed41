/*
 * Animates a damage number. Update first waits while timeline runs down from 10 at 30 per second,
 * about 0.33 s. It then counts tempadd up toward AddDMG and writes DMG plus or minus that amount
 * into DrawDMG_Label. The label grows when DMGType is 1 and shrinks toward a floor of 45 when it
 * is -1.
 */
using UnityEngine;

public class DrawDMG_Ani : MonoBehaviour
{
	public		int		DMG;
	public		int		AddDMG;
	public		Color	FontColor;
	public		bool	CriticalBool;
	public		float	tempadd;
	public		int		DMGType;
	public		float	timeline = 10.0f;

	void Start () {
		FontColor = Color.white;
		CriticalBool = false;
	}


	void Update () {

		if(timeline > 0.0f)
		{
			timeline -= 30.0f * Time.deltaTime;
		}
		else
		{
			if(AddDMG>0)
			{
				// The rate is twice AddDMG per second, so AddDMG 100 is fully counted in 0.5 s.
				// Clamping makes the last value exact, and zeroing AddDMG stops updates after this
				// frame.
				tempadd += (AddDMG *2 )*Time.deltaTime;

				if(tempadd >= AddDMG)
				{
					tempadd = AddDMG;
					AddDMG = 0;
				}
			




				// Stays 0 for a DMGType other than 1 or -1.
				int drawDMG = 0 ;

				if(DMGType == 1)
				{
					drawDMG = DMG + (int)tempadd;
					// Grows by 0.5 per frame, so the growth depends on frame rate.
					gameObject.transform.FindChild("DrawDMG_Label").transform.localScale 
						= new Vector3 (gameObject.transform.FindChild("DrawDMG_Label").transform.localScale.x +0.5f, 
					               gameObject.transform.FindChild("DrawDMG_Label").transform.localScale.y +0.5f , 1.0f);

				}
				else if(DMGType == -1)
				{
					drawDMG = DMG - (int)tempadd;

					// Shrinks by 0.5 per frame until the x scale reaches 45, then pins all three
					// axes at 45.
					if(gameObject.transform.FindChild("DrawDMG_Label").transform.localScale.x > 45.0f)
					{
						gameObject.transform.FindChild("DrawDMG_Label").transform.localScale 
						= new Vector3 (gameObject.transform.FindChild("DrawDMG_Label").transform.localScale.x -0.5f, 
						               gameObject.transform.FindChild("DrawDMG_Label").transform.localScale.y -0.5f , 1.0f);

    			}
					else
					{
						gameObject.transform.FindChild("DrawDMG_Label").transform.localScale 
						= new Vector3 (45.0f, 45.0f , 45.0f);


					}

				}
			

			// Runs only on frames where AddDMG was above zero. The clamping frame writes the final
			// total, for example DMG 50 with AddDMG 100 and DMGType 1 ends at "150".
			gameObject.transform.FindChild("DrawDMG_Label").GetComponent<UILabel>().text = ""+drawDMG;
		}

			
	}

	}







}

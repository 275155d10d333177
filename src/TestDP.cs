/*
 * Goes back to scene 0 half a second after the first touch moves down by more than one pixel in a
 * frame.
 */
using UnityEngine;
using System.Collections;

public class TestDP : MonoBehaviour {
	
	Vector2 endPosition = Vector2.zero;

	void Start(){

	}
	void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			switch (touch.phase)
			{
			case TouchPhase.Moved:                      
				// deltaPosition is the movement since the last frame; endPosition keeps it after
				// the touch ends.
				endPosition = touch.deltaPosition;
				break;              
			case TouchPhase.Stationary:             
				break;
			default:
				break;
			}
		}
		if (endPosition != Vector2.zero)
		{
			if (endPosition.y < -1) //down
			{
				StartCoroutine(BackMenu());
			}
		}

	}

	IEnumerator BackMenu()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(0);
		
	}




}

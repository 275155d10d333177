/*
 * Pages an Image through four sprites with horizontal swipes of the first touch. Each frame,
 * Update first shows the sprite for spriteID. When that touch ends, it compares the end position
 * with where the touch began: a leftward swipe longer than minSwipeDistX moves to the next page
 * and a rightward one to the previous, staying within pages 1 to 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeDetector : MonoBehaviour {

	private Vector2 startPos;
	/// <summary>
	/// Swipe thresholds in screen pixels; the distance must exceed them, not just equal them.
	/// </summary>
	public float minSwipeDistY;
	public float minSwipeDistX;

	public Image image;
	public Sprite p1, p2, p3, p4;


	/// <summary>
	/// Current page, 1 to 4; a change shows on the next frame, since Update sets the sprite before
	/// it reads touches.
	/// </summary>
	private int spriteID;
	void Start () {
		spriteID = 1;
	}

	void Update () {
		if (spriteID == 1) {
			image.sprite = p1;
		}

		if (spriteID == 2) {
			image.sprite = p2;
		}

		if (spriteID == 3) {
			image.sprite = p3;
		}

		if (spriteID == 4) {
			image.sprite = p4;
		}

		if (Input.touchCount > 0) {
						Touch touch = Input.touches [0];

						switch (touch.phase) {
						case TouchPhase.Began:

								startPos = touch.position;
								break;

						case TouchPhase.Ended:
							
								float swipeDistVertical = (new Vector3 (0, touch.position.y, 0) - new Vector3 (0, startPos.y, 0)).magnitude;
						
								if (swipeDistVertical > minSwipeDistY) {
										float swipeValue = Mathf.Sign (touch.position.y - startPos.y);
					
										if (swipeValue > 0) {
					
										} else if (swipeValue < 0) {
										}

								}
						
								float swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;

								if (swipeDistHorizontal > minSwipeDistX) {
										// Example: start x 600 and end x 200 give a distance of
										// 400; if that exceeds minSwipeDistX, the sign is -1 and
										// the page advances.
										float swipeValueL = Mathf.Sign (touch.position.x - startPos.x);

										if (swipeValueL > 0) {

												if (spriteID == 2) {
													Debug.Log ("p2Back");
													spriteID = 1;
												}

												else if (spriteID == 3) {
													Debug.Log ("p3Back");
													spriteID = 2;
												}

												else if (spriteID == 4) {
													Debug.Log ("p4Back");
													spriteID = 3;
												}

										} 
										else if (swipeValueL < 0) {

												if (spriteID == 1) {
													Debug.Log ("p1Next");
													spriteID = 2;
												}

												else if (spriteID == 2) {
													Debug.Log ("p2Next");
													spriteID = 3;
												}

												else if (spriteID == 3) {
													Debug.Log ("p3Next");
													spriteID = 4;
												}
										}
								}

								break;
						}

				}
	}
}

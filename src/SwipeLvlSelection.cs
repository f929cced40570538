/*
 * Pages a level-selection panel horizontally in steps of 1385 units, by swipe or by direct jumps.
 * The static MoveValue is clamped to -4155..0, giving four stops, and the object is sprung to x =
 * MoveValue, y = 0 via SpringPanel.Begin. Update forwards mouse or touch input only while
 * MarketPageScript.instace.marketPageMove is false and the pointer ray hits a collider tagged
 * "key". Ellip_1 to Ellip_3 set the first three stops directly.
 */
using UnityEngine;

public class SwipeLvlSelection : MonoBehaviour
{
	
		public static SwipeLvlSelection instace;
		
		Vector2 startPos;
		public float minSwipeDistY;
		public float minSwipeDistX;
	
		public static float MoveValue;
		
		float swipeDistHorizontal;
		
		Ray r;
		RaycastHit hit;
		Transform obj;
		public Camera ui_camera;
		// Use this for initialization
		void Start ()
		{
			// Start does not reset the static MoveValue, so it keeps any value it held before this
			// instance started.
			instace = this;
		}
		// Update is called once per frame
		void Update ()
		{
		
				r = ui_camera.ScreenPointToRay (Input.mousePosition);
				if (MarketPageScript.instace.marketPageMove == false)
				{
				
		if (Physics.Raycast (r, out hit, Mathf.Infinity)) {
								if (hit.collider.tag == "key") { 

										if (Application.platform == RuntimePlatform.Android) {
												TouchForAndroid ();
										} else {
												TouchForWindows ();
										} 
								}
						}
				}
		
	}
	
	void TouchForWindows()
	{
	
		if (Input.GetMouseButton (0)) {
			if (Input.GetMouseButtonDown (0)) {
				startPos = Input.mousePosition;
			};
		}
		if (Input.GetMouseButtonUp (0)) {
			float verticalSwipe = (new Vector3 (0, Input.mousePosition.y, 0) - new Vector3 (0, startPos.y, 0)).magnitude;
	
			if (verticalSwipe > minSwipeDistY) {
				
				float swipeDirectionVertical = Mathf.Sign (Input.mousePosition.y - startPos.y);
				if (swipeDirectionVertical > 0) {
				} else if (swipeDirectionVertical < 0) {
				}
			}
	
			swipeDistHorizontal = (new Vector3 (Input.mousePosition.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;
	
			if (swipeDistHorizontal > minSwipeDistX) {
					
				float swipeDirection = Mathf.Sign (Input.mousePosition.x - startPos.x);
	
				if (swipeDirection > 0) {
					//move right
					MoveRight ();
				} else if (swipeDirection < 0) {
					//move left
					MoveLeft ();
				}
			}
		}
	}
	
	void TouchForAndroid()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.touches [0];
	
			switch (touch.phase) {
			case TouchPhase.Began:
				startPos = touch.position;		
				break;
	
			case TouchPhase.Ended:
				
				float verticalSwipe = (new Vector3 (0, touch.position.y, 0) - new Vector3 (0, startPos.y, 0)).magnitude; 
	
				if (verticalSwipe > minSwipeDistY) {
					float swipeDirectionVertical = Mathf.Sign (touch.position.y - startPos.y);
					if (swipeDirectionVertical > 0) {
						
					} else if (swipeDirectionVertical < 0) {
					}
				}
	
				swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;
				// A positive x delta means a rightward drag, which calls MoveRight and brings
				// MoveValue toward 0.
				if (swipeDistHorizontal > minSwipeDistX) {
					float swipeDirection = Mathf.Sign (touch.position.x - startPos.x);
					if (swipeDirection > 0) {
						MoveRight ();
					} else if (swipeDirection < 0) {
						MoveLeft ();
					}
				}
				break;
			}
		}
	}
	public void MoveLeft()
	{
		// Example: -2770 minus 1385 is -4155, the last stop; one more step gives -5540, clamped
		// back to -4155.
		MoveValue -= 1385;
		if (MoveValue < -4155) {
			MoveValue = -4155;
		}
		
		if (MoveValue > -6000)
		{
			SpringPanel.Begin (gameObject, new Vector3 (MoveValue,0, 0), 5f);
			swipeDistHorizontal = 0;
		}
	}
	public void MoveRight()
	{
		// Example: -1385 plus 1385 reaches 0; from 0 the step overshoots to 1385 and is clamped to
		// 0.
		MoveValue += 1385;
		
		if (MoveValue > 0) {
			MoveValue = 0;
		}
		if (MoveValue < 1)
		{
			SpringPanel.Begin (gameObject, new Vector3 (MoveValue, 0, 0), 5f);
			swipeDistHorizontal = 0;
		}
	}
	public void Ellip_1() {
		MoveValue = 0;
		SpringPanel.Begin(gameObject,new Vector3 (MoveValue,0, 0),5f);
	}
	public void Ellip_2() {
		MoveValue = -1385;
		SpringPanel.Begin(gameObject,new Vector3 (MoveValue,0, 0),5f);
	}
	public void Ellip_3() {
		// The third stop, -2770; the fourth (-4155) is reached only by swiping or MoveLeft.
		MoveValue = -1385 *2;
		SpringPanel.Begin(gameObject,new Vector3 (MoveValue,0, 0),5f);
	}
}

/*
 * Pages a horizontal panel in steps of 450 units, driven by mouse or touch swipes or by the public
 * Left and Right calls. The static MoveValue stays within -2250 to 0, giving six stops. MoveLeft
 * and MoveRight clamp it and spring the object to x = MoveValue, y = -265 through
 * SpringPanel.Begin. Update sets the two arrow objects from MoveValue. It forwards swipes only
 * while the pointer ray hits a collider tagged "key" and
 * MenuPageScript.instance.level_selection_pressed is false.
 */
using UnityEngine;
using UnityEngine.UI; 

public class SwipMarket : MonoBehaviour
{
	public static SwipMarket instance;
	
	Vector2 startPos;
	public float minSwipeDistY;
	public float minSwipeDistX;
	
	public static float MoveValue;
	
	float swipeDistHorizontal;
	
	Ray r;
	RaycastHit hit;
	Transform obj;
	public Camera ui_camera;
    public GameObject LeftMrktBut;
    public GameObject RightMrktBur;
	// Use this for initialization
	void Start ()
	{
		instance = this;
		// MoveValue is static and would otherwise keep the value left by an earlier instance;
		// resetting puts the panel at the first stop.
		MoveValue = 0;
	}
    private void Update()
    {
        // The left arrow shows while a further left stop exists and the FBConnect preference is 0.
        if (MoveValue > -2250 && PlayerPrefs.GetInt("FBConnect") == 0)
        {
            LeftMrktBut.SetActive(true);

        }
        else
        {
            LeftMrktBut.SetActive(false);
        }
        // Since stops are multiples of 450, -200 separates the 0 stop from all others: the right
        // arrow shows everywhere except at 0.
        if (MoveValue < -200)
        {
            RightMrktBur.SetActive(true);
        }
        else
        {
            RightMrktBur.SetActive(false);
        }

        // The ray always uses Input.mousePosition, on Android too.
        r = ui_camera.ScreenPointToRay(Input.mousePosition);
        if (MenuPageScript.instance.level_selection_pressed == false)
        {
            if (Physics.Raycast (r, out hit, Mathf.Infinity))
            {
                if (hit.collider.tag == "key")  
                {
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        TouchForAndroid ();
                    }
                    else
                    {
                        TouchForWindows ();
                    } 
                }
            }
        }
        
    }
	void TouchForWindows()
	{

        if (Input.GetMouseButton(0)) {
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
	
								// Only horizontal distance beyond minSwipeDistX pages; a positive
								// x delta (a rightward drag) calls MoveRight, raising MoveValue
								// toward 0.
								if (swipeDistHorizontal > minSwipeDistX) {
						
										float swipeDirection = Mathf.Sign (Input.mousePosition.x - startPos.x);
	
										if (swipeDirection > 0) {
												//move right
												MoveRight();
										} else if (swipeDirection < 0) {
												//move left
												MoveLeft();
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
								if (swipeDistHorizontal > minSwipeDistX) {
										float swipeDirection = Mathf.Sign (touch.position.x - startPos.x);
										if (swipeDirection > 0) {
													MoveRight();
										} else if (swipeDirection < 0) {
													MoveLeft();
										}
								}
								break;
						}
				}
		}
	void MoveLeft()
	{
						// Example: from -1800 one step gives -2250; another gives -2700, clamped
						// back to -2250, so the panel stays at the last stop.
						MoveValue -= 450;
						if (MoveValue < -2250) {
								MoveValue = -2250;
						}
				
						if (MoveValue >= -2250)
						{
				  SpringPanel.Begin (gameObject, new Vector3 (MoveValue, -265, 0), 5f);
				swipeDistHorizontal = 0;
		}
				}
				
	void MoveRight()
	{
						// Example: from -450 a step gives 0; from 0 it would give 450, clamped to
						// 0.
						MoveValue += 450; 
						if (MoveValue > 0) {
								MoveValue = 0;
						}
				
						if (MoveValue <= 0)
						{ 
								SpringPanel.Begin (gameObject, new Vector3 (MoveValue, -265, 0), 5f);
								swipeDistHorizontal = 0; 
						}
	}
    public void Left()
    {
        // The BoxCollider on the menu's multiTochCheck object is enabled before each button-driven
        // move.
        MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
        MoveLeft();
       
    }

    public void Right()
    {
        MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
        MoveRight();
      
    }
}

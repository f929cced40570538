using UnityEngine;

/// <summary>
/// Draws a full-screen colour over the game by alpha and loads a scene by build index once the
/// screen is covered.
/// </summary>
public class Fader : MonoBehaviour
{
	public bool start;
	public float fadeDamp;
	public string fadescene;
	public static float alpha = 0;
	public Color fadecolor;
	public string loadlevelname;
	public bool isFadeIn;
	public int loadLevel;
	void Start()
	{
	}
	
	void Update()
	{
		// Audio volume falls as the overlay grows, so sound fades with the picture.
		AudioListener.volume = 1 - alpha;
	}
	
	void OnGUI()
	{
		if (!start)
			return;
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		
		Texture2D svtex = new Texture2D(1, 1);	//create a texture instance with one pixel
		svtex.SetPixel(0, 0, fadecolor);	//set the pixel to our fade color
		svtex.Apply();			//Apply our new pixel to the texture
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), svtex);	//Draw the texture
		Destroy(svtex);	//the texture is made anew each pass, so it is released once drawn
		
		if(isFadeIn){
			alpha = Mathf.Lerp(alpha, -0.1f, fadeDamp *Time.deltaTime);
		}else{
			// Lerping toward 2 rather than 1 lets alpha actually reach 1; toward 1 it would only
			// get close and never load.
			alpha = Mathf.Lerp(alpha, 2f, fadeDamp * Time.deltaTime);
		}
		if (alpha >= 1 && !isFadeIn){
			Application.LoadLevel (loadLevel);
			// The fader survives the scene load so it can fade back in over the new scene.
			DontDestroyOnLoad (gameObject);
		}else if (alpha <= 0 && isFadeIn)  {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Called by Unity after the load, this switches the same object to fading out, and it destroys
	/// itself once alpha reaches 0.
	/// </summary>
	void OnLevelWasLoaded(int Level){
		isFadeIn = true;
	}
}


/// <summary>
/// Same fade as Fader, but loads a scene by name and shows the device activity spinner while
/// loading.
/// </summary>
public class Fader_Name : MonoBehaviour
{
	public bool start;
	public float fadeDamp;
	public string fadescene;
	public static float alpha = 0;
	public Color fadecolor;
	public string loadlevelname;
	public bool isFadeIn;
	public int loadLevel;
	void Start()
	{
		PlayerPrefs.SetInt ("Stop_Print", 0);
	}
	
	void Update()
	{
		AudioListener.volume = 1- alpha;
		if (PlayerPrefs.GetInt ("Stop_Print") == 0) {
		}
	}
	
	void OnGUI()
	{
		if (!start)
			return;
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		
		Texture2D svtex = new Texture2D(1, 1);	//create a texture instance with one pixel
		svtex.SetPixel(0, 0, fadecolor);	//set the pixel to our fade color
		svtex.Apply();			//Apply our new pixel to the texture
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), svtex);	//Draw the texture
		Destroy(svtex);	//the texture is made anew each pass, so it is released once drawn
		
		if(isFadeIn){
			// Lerping toward -3 makes alpha pass below 0 so the object is destroyed; 1.1 plays the
			// same role on the way in.
			alpha = Mathf.Lerp(alpha, -3f, fadeDamp *Time.deltaTime);
		}else{
			alpha = Mathf.Lerp(alpha, 1.1f, fadeDamp * Time.deltaTime);
		}
		if (alpha >= 1 && isFadeIn == false){
			Handheld.StartActivityIndicator();
			Application.LoadLevel (""+ loadlevelname);
			DontDestroyOnLoad (gameObject);
		}else if (alpha <= 0 && isFadeIn == true)  {
			Handheld.StopActivityIndicator();
			Destroy (gameObject);
		}
	}
	
	void OnLevelWasLoaded(int Level){
		isFadeIn = true;
	}
}

/*
 * Starts a screen fade by spawning a new GameObject with a fader component and setting start,
 * which makes that component begin drawing. The int overload loads a scene by index through Fader,
 * and the string overload loads one by name through Fader_Name.
 */
using UnityEngine;

public class InitiateShader : MonoBehaviour {
	
	public static float timer;

	public static void Fade(string scene,Color col, float damp, int loadLevel)
	{
		GameObject fader = new GameObject();
		fader.name = "Fader";
		fader.AddComponent<Fader>();
		Fader daFader = fader.GetComponent<Fader>();
		daFader.loadLevel = loadLevel;
		daFader.fadeDamp = damp;
		daFader.fadescene = scene;
		daFader.fadecolor = col;
		daFader.start = true;
	} 

	public static void Fade(string scene, Color col, float damp, string loadLevel)
	{
			GameObject fader = new GameObject ();
			fader.name = "Fader_Name";
			fader.AddComponent<Fader_Name> ();
			Fader_Name daFader = fader.GetComponent<Fader_Name> ();
			daFader.loadlevelname = loadLevel;
			daFader.fadeDamp = damp;
			daFader.fadescene = scene;
			daFader.fadecolor = col;
			daFader.start = true;
	} 

}

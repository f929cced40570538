// Scenes 0 (MainMenu), 1 (MenuPage) and 2 (Loading): just the objects their scripts look up or bind.
using UnityEngine;

public static class MenuScenes
{
	public static void BuildMainMenu() { }

	public static void BuildMenuPage() { }

	public static void BuildLoading() { }
}

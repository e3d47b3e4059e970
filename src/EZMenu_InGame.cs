/*
 * Drives the in-game pause menu, whose static Show_InGameMenu flag is also read by other scripts.
 * TogglePauseMenu flips the flag and slides panel_PauseMenu between its starting position and the
 * world origin. Start creates two interstitial ads, showing the first at once and keeping the
 * second for ReloadScene, which shows it before reloading the current level.
 */
using UnityEngine;

public class EZMenu_InGame : MonoBehaviour {
	private AdmobUnity admobUnityFirst;
	private AdmobUnity admobUnitySecond;

	public static bool Show_InGameMenu;
	public GameObject panel_PauseMenu;
	Vector3 PauseMenuPanel_OldPos;
	Vector3 PauseMenuPanel_destPos;

	// Use this for initialization
	void  Start (){
		admobUnitySecond = new AdmobUnity();
		admobUnitySecond.CreateInterstitial();

		// Reset here because a static field keeps its value across scene reloads and would
		// otherwise carry over the old menu state.
		Show_InGameMenu = false;
		// PanelPause Pos
		PauseMenuPanel_OldPos = panel_PauseMenu.transform.position;
		PauseMenuPanel_destPos = new Vector3(0,0,0);

		admobUnityFirst = new AdmobUnity();
        admobUnityFirst.CreateInterstitial();

		admobUnityFirst.ShowInterstitial();

	}
	
	// Update is called once per frame
	void Update (){
	}

	public void TogglePauseMenu() {
		AudioMgr.I.PlaySound(AudioMgr.I.aud_MouseClick, 1);

		Show_InGameMenu = !Show_InGameMenu;
		if (Show_InGameMenu)
			AnimatePosition.Do(panel_PauseMenu, EZAnimation.ANIM_MODE.FromTo, PauseMenuPanel_OldPos, PauseMenuPanel_destPos,
							EZAnimation.elasticOut, 0.5f, 0);
		else
		{
			AnimatePosition.Do(panel_PauseMenu, EZAnimation.ANIM_MODE.FromTo, PauseMenuPanel_destPos, PauseMenuPanel_OldPos,
							   EZAnimation.elasticOut, 0.5f, 0);
		}
	}

	public void ReloadScene()
	{
		admobUnitySecond.ShowInterstitial();
		AudioMgr.I.PlaySound(AudioMgr.I.aud_MouseClick, 1);
		Reload();
	}

	void Reload()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public void QuitApp()
	{	
		AudioMgr.I.PlaySound(AudioMgr.I.aud_MouseClick, 1);
		Application.Quit();
	}
}

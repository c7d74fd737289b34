/*
 * Runs the main menu scene. On start it scales the UI canvas to the screen width, reads twelve
 * Steam achievement flags and disables each reward button whose achievement is missing, resets
 * frame timing and the shared nVar flags, greys out Load when no save exists, then starts the
 * theme music. Update makes the torch light flicker every third frame. ClickButton is one handler
 * shared by all menu buttons: it branches on the selected object's name to switch which of the
 * three panels (Label, Label_Load, Label_Quit) is shown, fill in the save-slot summaries from
 * PlayerPrefs, or set GameLoading and load SceneFight.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Steamworks;

public class GameScriptMenu : MonoBehaviour {

public GameObject Canvas;

public string Steam_Name="";
/// <summary>
/// Update only changes the torch colour on frames whose count is a multiple of this value.
/// </summary>
int interval = 3;
/// <summary>
/// Static, so the value set by ClickButton is still there after SceneManager.LoadScene replaces
/// this scene; New sets 0, BLastSave sets 1 and BAutoSave sets 10.
/// </summary>
public static int GameLoading=0;

public GameObject Panel_Menu;
public GameObject TorchFireLight;
public AudioSource Sound_ThemeMenu;
public AudioSource Sound_Click;

public bool aLV_10;
public bool aLV_20;
public bool aLV_30;
public bool aLV_40;
public bool aLV_50;
public bool aLV_60;
public bool aLV_70;
public bool aLV_80;
public bool aLV_90;
public bool aLV_100;
public bool aTHE_DEFENDER;
public bool aGOD_OF_DAMAGE;

public GameObject bLV10;
public GameObject bLV20;
public GameObject bLV30;
public GameObject bLV40;
public GameObject bLV50;
public GameObject bLV60;
public GameObject bLV70;
public GameObject bLV80;
public GameObject bLV90;
public GameObject bLV100;
public GameObject bTD;
public GameObject bGOD;

void Start () {
	// The scale is the screen width times 0.0006, capped at 1; for example, 1280 px gives 0.768,
	// while 1920 px gives 1.152, which is capped to 1.
	if (Screen.width*(0.0006f) > 1) {Canvas.GetComponent<CanvasScaler>().scaleFactor = 1;} else {Canvas.GetComponent<CanvasScaler>().scaleFactor = Screen.width*(0.0006f);}
	SteamUserStats.GetAchievement("LV_10",out aLV_10);
	SteamUserStats.GetAchievement("LV_20",out aLV_20);
	SteamUserStats.GetAchievement("LV_30",out aLV_30);
	SteamUserStats.GetAchievement("LV_40",out aLV_40);
	SteamUserStats.GetAchievement("LV_50",out aLV_50);
	SteamUserStats.GetAchievement("LV_60",out aLV_60);
	SteamUserStats.GetAchievement("LV_70",out aLV_70);
	SteamUserStats.GetAchievement("LV_80",out aLV_80);
	SteamUserStats.GetAchievement("LV_90",out aLV_90);
	SteamUserStats.GetAchievement("LV_100",out aLV_100);
	SteamUserStats.GetAchievement("THE_DEFENDER",out aTHE_DEFENDER);
	SteamUserStats.GetAchievement("GOD_OF_DAMAGE",out aGOD_OF_DAMAGE);
	
	// These lines only ever disable buttons, so a button for an unlocked achievement keeps
	// whatever state the scene gave it.
	if (!aLV_10) {bLV10.GetComponent<Button>().interactable = false;}
	if (!aLV_20) {bLV20.GetComponent<Button>().interactable = false;}
	if (!aLV_30) {bLV30.GetComponent<Button>().interactable = false;}
	if (!aLV_40) {bLV40.GetComponent<Button>().interactable = false;}
	if (!aLV_50) {bLV50.GetComponent<Button>().interactable = false;}
	if (!aLV_60) {bLV60.GetComponent<Button>().interactable = false;}
	if (!aLV_70) {bLV70.GetComponent<Button>().interactable = false;}
	if (!aLV_80) {bLV80.GetComponent<Button>().interactable = false;}
	if (!aLV_90) {bLV90.GetComponent<Button>().interactable = false;}
	if (!aLV_100) {bLV100.GetComponent<Button>().interactable = false;}
	if (!aTHE_DEFENDER) {bTD.GetComponent<Button>().interactable = false;}
	if (!aGOD_OF_DAMAGE) {bGOD.GetComponent<Button>().interactable = false;}

	// Time.timeScale carries over between scenes, so it is set back to 1 here in case the previous
	// scene left the game paused.
	Time.timeScale = 1f;
	// Unity ignores targetFrameRate while vSync is on, so vSync has to be turned off first.
	QualitySettings.vSyncCount = 0;
	Application.targetFrameRate = 90;

	// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install both checks pass and
	// the Load button is greyed out.
	if (PlayerPrefs.GetInt("PLV")<=0 && PlayerPrefs.GetInt("PLV_AS")<=0) {
	// The children are found by name, so renaming Label, BLoad or Text in the scene makes Find
	// return null and this line throws.
	Panel_Menu.transform.Find("Label").gameObject.transform.Find("BLoad").gameObject.GetComponent<Button>().interactable = false;
	Panel_Menu.transform.Find("Label").gameObject.transform.Find("BLoad").gameObject.transform.Find("Text").GetComponent<Text>().color=new Color(0.5f,0.5f,0.5f,1f);}

	// These static flags are reset so that a fight started from this menu does not inherit the
	// state of the previous one.
	nVar.Boss = 0;
	nVar.Game_Over = false;
	nVar.Game_Win = false;
	nVar.inPanel = 0;

	Sound_ThemeMenu.Play();
}
	
void Update () {
	if ( Time.frameCount % interval == 0 ) {
		// While alpha is below 0.15 the light fades in at 0.5 per second of frame time. After
		// that, green climbs until it reaches 0.6 and then snaps back to 0.5. Alpha never falls
		// again, so the effect repeats as a colour flicker. At 90 fps each step adds about 0.0022
		// to green, so one cycle takes about 45 steps, which is 135 frames or roughly 1.5 s.
		if (TorchFireLight.GetComponent<SpriteRenderer>().color.a < 0.15f) {
		TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1f,0.5f,0f,TorchFireLight.GetComponent<SpriteRenderer>().color.a + 0.5f*Time.deltaTime);
		} else 
		if (TorchFireLight.GetComponent<SpriteRenderer>().color.a >= 0.15f) {
			if (TorchFireLight.GetComponent<SpriteRenderer>().color.g < 0.6f) {
			TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1f,TorchFireLight.GetComponent<SpriteRenderer>().color.g + 0.2f*Time.deltaTime,0f,TorchFireLight.GetComponent<SpriteRenderer>().color.a);
			} else
			TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1f,0.5f,0f,TorchFireLight.GetComponent<SpriteRenderer>().color.a);
		}
	}
}

/// <summary>
/// Each name check is a separate if, so the button names must be unique. The handler also relies on
/// the clicked button being EventSystem's selected object.
/// </summary>
public void ClickButton () {
	if (EventSystem.current.currentSelectedGameObject.name == "BNew") {
		GameLoading = 0;
		Sound_Click.Play();
		SceneManager.LoadScene ("SceneFight");}
	if (EventSystem.current.currentSelectedGameObject.name == "BLoad") {
			// The autosave slot reads the keys ending in _AS. An empty slot gets grey text and a
			// dash, while a filled one shows its saved level, experience and the two gate values.
			if (PlayerPrefs.GetInt("PLV_AS")<=0 ) {
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.GetComponent<Button>().interactable = false;
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_Top_AS").GetComponent<Text>().color=new Color(0.5f,0.5f,0.5f,1f);
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_AS").GetComponent<Text>().color=new Color(0.5f,0.5f,0.5f,1f);
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_Top_AS").gameObject.GetComponent<Text>().text = "（自动存档）";
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_AS").gameObject.GetComponent<Text>().text = "-";}
			else {
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_Top_AS").gameObject.GetComponent<Text>().text = "（自动存档）";
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_AS").gameObject.GetComponent<Text>().text = "弓箭手Lv." + PlayerPrefs.GetInt("PLV_AS") + "经验值" + PlayerPrefs.GetInt("PXP_AS") + "-恶魔之门Lv." + PlayerPrefs.GetInt("GLVR_AS") + "/" + PlayerPrefs.GetInt("GLV_AS");}

			// The last-save slot uses the same layout as the autosave slot, but with the
			// unsuffixed keys PLV, PXP, GLVR and GLV.
			if (PlayerPrefs.GetInt("PLV")<=0) {
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.GetComponent<Button>().interactable = false;
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text_Top").GetComponent<Text>().color=new Color(0.5f,0.5f,0.5f,1f);
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text").GetComponent<Text>().color=new Color(0.5f,0.5f,0.5f,1f);
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text_Top").gameObject.GetComponent<Text>().text = "上一个存档";
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "-";}
			else {
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text_Top").gameObject.GetComponent<Text>().text = "上一个存档";
			Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "弓箭手Lv." + PlayerPrefs.GetInt("PLV") + "经验值" + PlayerPrefs.GetInt("PXP") + "-恶魔之门Lv." + PlayerPrefs.GetInt("GLVR") + "/" + PlayerPrefs.GetInt("GLV");}

		// Each branch that switches panels sets all three of them, so only one panel is active
		// afterwards.
		Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
		Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(true);
		Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);
		
		Sound_Click.Play();
	}
	if (EventSystem.current.currentSelectedGameObject.name == "BAutoSave") {
		GameLoading = 10;
		Sound_Click.Play();
		SceneManager.LoadScene ("SceneFight");}
	if (EventSystem.current.currentSelectedGameObject.name == "BLastSave") {
		GameLoading = 1;
		Sound_Click.Play();
		SceneManager.LoadScene ("SceneFight");}
	if (EventSystem.current.currentSelectedGameObject.name == "BCancel") {
		Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
		Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(false);
		Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);
		Sound_Click.Play();}

	if (EventSystem.current.currentSelectedGameObject.name == "BQuit") {
		Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
		Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(false);
		Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(true);
		Sound_Click.Play();}
	if (EventSystem.current.currentSelectedGameObject.name == "BQuitNo") {
		Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
		Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(false);
		Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);
		Sound_Click.Play();}
	if (EventSystem.current.currentSelectedGameObject.name == "BQuitYes") {
		// Steam is shut down before the application quits; the click sound is started just before
		// the process exits.
		SteamAPI.Shutdown ();
		Sound_Click.Play();
		Application.Quit();}
}

}

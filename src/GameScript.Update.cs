/*
 * Every frame, Update first handles Escape, then copies the shared nVar state into the interface.
 * Escape either closes whichever of four open panels is showing or toggles pause by switching
 * Time.timeScale between 1 and 0 along with the menu panel. The rest of the method rewrites every
 * label, fill bar, skill button and tile icon from nVar. Nothing is cached between frames, so
 * other code changes what is shown only by changing nVar. Along the way it reacts to two state
 * changes: C_HP reaching zero starts the SetGameOver coroutine once, and a positive E_Status_Time
 * shows Box_Enemy and starts SetHide_E_Status.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameScript : MonoBehaviour {
	
	void Update () {
		// Escape is ignored once Game_Over or Game_Win is set, and while StartTip equals 1, so the
		// intro tip cannot be skipped and an end screen cannot be paused over.
		if (Input.GetKeyDown(KeyCode.Escape) && !nVar.Game_Over && !nVar.Game_Win && nVar.StartTip != 1) {
			// Any of these four modes counts as an open panel, and Escape closes it instead of
			// pausing. All five panel objects are hidden whichever one was open, and Panel_Mode
			// and inPanel are reset together so both read as closed.
			if (nVar.Panel_Mode == "Panel_Status" || nVar.Panel_Mode == "Panel_Craft" || nVar.Panel_Mode == "Panel_FAC" || nVar.Panel_Mode == "Panel_Level") {
				nVar.Panel_Mode = "";
				nVar.inPanel = 0;
				Panel_Status.SetActive(false);
				Panel_Skill.SetActive(false);
				Panel_Craft.SetActive(false);
				BoxC.SetActive(false);
				Panel_Level.SetActive(false);
				Sound_Panel.Play();
			} else {
				// The toggle tests for a time scale of exactly 1. Any other value counts as
				// paused, so the next Escape sets the scale back to 1 and hides the menu.
				if (Time.timeScale == 1) {
					Time.timeScale = 0;
					nVar.Pause_Mode = "Yes";
					Panel_Menu.SetActive(true);
					// Only the top-level Label is shown, and the save, sound and quit labels are
					// hidden, so the menu always opens in its first state whatever sub-screen was
					// left open.
					Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
					Panel_Menu.transform.Find("Label_Save").gameObject.SetActive(false);
					Panel_Menu.transform.Find("Label_Sound").gameObject.SetActive(false);
					Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);
				} else {
					Time.timeScale = 1;
					nVar.Pause_Mode = "";
					// Resuming also clears inPanel, so a panel flag set from the menu does not
					// outlive the pause.
					nVar.inPanel = 0;
					Panel_Menu.SetActive(false);
				}
				// The panel sound plays on both pause and resume.
				Sound_Panel.Play();
			}
		}
		
		// StartTip 0 fades the overlay one step per frame. RGB is forced to black and alpha drops
		// by 0.01, so an alpha of 1 takes about 100 frames to clear, whatever the frame rate and
		// even while timeScale is 0. Once alpha is at or below zero the overlay is deactivated,
		// and this is repeated on every later frame.
		if (nVar.StartTip == 0) {
			StartTip.transform.Find("Label_Tip").gameObject.SetActive(false);
			if (StartTip.GetComponent<Image>().color.a > 0) {
				StartTip.GetComponent<Image>().color = new Color(0,0,0,StartTip.GetComponent<Image>().color.a -0.01f);
			} else {
				StartTip.SetActive(false);
			}
		}
		if (nVar.StartTip_ManageResources == 0) {
			ArrowToResources.SetActive(false);
		}
		// Value 0 hides the skill arrow. Value 1 shows it only when PLV equals 2 and does not hide
		// it at other levels, so the arrow stays up until the flag becomes 0.
		if (nVar.StartTip_UpgradeSkill == 0) {
			ArrowToSkill.SetActive(false);
		} else if (nVar.StartTip_UpgradeSkill == 1) {
			if (nVar.PLV == 2) {
				ArrowToSkill.SetActive(true);
			}
		}
		
		S_LV.GetComponent<Text>().text = "Lv." + nVar.PLV;
		// F0 rounds mana to a whole number for display only; the stored PMP is unchanged.
		S_MP.GetComponent<Text>().text = nVar.PMP.ToString("F0")+" / "+nVar.mPMP_Max.ToString("F0");
		// Image.fillAmount is clamped by Unity to the range 0 to 1, so mana above the maximum
		// still shows a full bar.
		S_MP_Bar.fillAmount = nVar.PMP/nVar.mPMP_Max;
		S_XP.GetComponent<Text>().text = nVar.PXP+" / "+nVar.PXP_Max;
		// The float cast keeps the division fractional: 30 XP of 100 gives 0.3, where integer
		// division would give 0 and the bar would stay empty until the maximum was reached.
		S_XP_Bar.fillAmount = (float)nVar.PXP/nVar.PXP_Max;
		
		ArrowA.GetComponent<Text>().text = nVar.ArrowA.ToString();
		BottleG.GetComponent<Text>().text = nVar.BottleG.ToString();
		BottleB.GetComponent<Text>().text = nVar.BottleB.ToString();
		
		// Damage is shown as a range from 85% of mAD, rounded up, to mAD. For example, mAD 50
		// gives 42.5, which rounds up to 43, shown as "43 - 50".
		vAttack.GetComponent<Text>().text = Mathf.CeilToInt((nVar.mAD * 0.85f)) + " - " + nVar.mAD;
		vAttack_Speed.GetComponent<Text>().text = nVar.mPR.ToString("F2") + "s / Crrow";
		vArrow_Speed.GetComponent<Text>().text = nVar.mAS.ToString();
		// mAC is a multiplier shown as a percent, so 1.5 becomes 150%. PC is printed as stored,
		// with no scaling.
		vCritical_Damage.GetComponent<Text>().text = (nVar.mAC * 100f).ToString("F0") + "%";
		vCritical_Rate.GetComponent<Text>().text = nVar.PC.ToString("F0") + "%";
		vFire_Arrow_Burn_Damage.GetComponent<Text>().text = (nVar.mAF * 100f).ToString("F0") + "%";
		vFrost_Arrow_Slow_Enemy.GetComponent<Text>().text = (nVar.mAR * 100f).ToString("F0") + "%";
		vMP.GetComponent<Text>().text = nVar.PMP.ToString("F0")+" / "+nVar.mPMP_Max.ToString("F0");
		// P_Mana is multiplied by ten before rounding, so 0.25 displays as "+3" (2.5 rounded by
		// F0).
		vMP_Regen.GetComponent<Text>().text = "+"+ (nVar.P_Mana * 10f).ToString("F0");

		// The second damage range uses mAD scaled by mC_D and rounded up. For example, mAD 50 and
		// mC_D 1.2 give 60, then 85% of that is 51, shown as "51 - 60".
		int wTempAD = Mathf.CeilToInt(nVar.mAD * nVar.mC_D);
		vwAttack.GetComponent<Text>().text = Mathf.CeilToInt((wTempAD * 0.85f)) + " - " + wTempAD;
		// This speed is a fixed 0.3 and does not read nVar.
		vwAttack_Speed.GetComponent<Text>().text = 0.3f.ToString("F2") + "s / 命中";
		vwHP.GetComponent<Text>().text = nVar.C_HP.ToString("F0")+" / "+nVar.mC_HP_Max.ToString("F0");
		// C_Heal gets the same times-ten display as P_Mana.
		vwHP_Regen.GetComponent<Text>().text = "+"+ (nVar.C_Heal * 10f).ToString("F0");
		vSP.GetComponent<Text>().text = nVar.PSP.ToString();

		// Reaching level 20 disables the upgrade button. This method never sets interactable back
		// to true, so the button stays disabled even if the level later drops below 20. The same
		// cap and pattern repeat for each of the ten skill buttons below.
		if(nVar.spPR >= 20){
			bPR.GetComponent<Button>().interactable = false;
		}
		spPR.GetComponent<Text>().text = "Lv." + nVar.spPR;

		if(nVar.spAD >= 20){
			bAD.GetComponent<Button>().interactable = false;
		}
		spAD.GetComponent<Text>().text = "Lv." + nVar.spAD;

		if(nVar.spAF >= 20){
			bAF.GetComponent<Button>().interactable = false;
		}
		spAF.GetComponent<Text>().text = "Lv." + nVar.spAF;

		if(nVar.spAR >= 20){
			bAR.GetComponent<Button>().interactable = false;
		}
		spAR.GetComponent<Text>().text = "Lv." + nVar.spAR;

		if(nVar.spAC >= 20){
			bAC.GetComponent<Button>().interactable = false;
		}
		spAC.GetComponent<Text>().text = "Lv." + nVar.spAC;

		if(nVar.spPC >= 20){
			bPC.GetComponent<Button>().interactable = false;
		}
		spPC.GetComponent<Text>().text = "Lv." + nVar.spPC;

		if(nVar.spC_D >= 20){
			bC_D.GetComponent<Button>().interactable = false;
		}
		spC_D.GetComponent<Text>().text = "Lv." + nVar.spC_D;

		// The same level-20 cap applies to the P_Mana upgrade.
		if(nVar.spP_Mana >= 20){
			bP_Mana.GetComponent<Button>().interactable = false;
		}
		spP_Mana.GetComponent<Text>().text = "Lv." + nVar.spP_Mana;

		if(nVar.spC_Heal >= 20){
			bC_Heal.GetComponent<Button>().interactable = false;
		}
		spC_Heal.GetComponent<Text>().text = "Lv." + nVar.spC_Heal;

		// The last skill row follows the same cap. Its label is written whether or not the button
		// is disabled.
		if(nVar.spC_HP_Max >= 20){
			bC_HP_Max.GetComponent<Button>().interactable = false;
		}
		spC_HP_Max.GetComponent<Text>().text = "Lv." + nVar.spC_HP_Max;

		// Resource counts are printed with default ToString and no grouping or rounding.
		vWood.GetComponent<Text>().text = nVar.Wood.ToString();
		vFood.GetComponent<Text>().text = nVar.Food.ToString();
		vOre.GetComponent<Text>().text = nVar.Ore.ToString();
		vGold.GetComponent<Text>().text = nVar.Gold.ToString();
		
		// The gate panel is looked up by child name on every frame. Renaming Box_TR or any of its
		// children in the scene breaks these lines with a null reference.
		Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("D_LV").gameObject.GetComponent<Text> ().text = "Lv." + nVar.GLVR;
		Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Level").gameObject.GetComponent<Text> ().text = nVar.GLV + " / 100";
		// GLV is measured against a fixed 100, and dividing by 100f keeps the fill fractional: GLV
		// 37 fills 0.37 of the bar.
		Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Level_BG").gameObject.transform.Find("Level_Bar").gameObject.GetComponent<Image> ().fillAmount = nVar.GLV/100f;
		Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Wave").gameObject.GetComponent<Text> ().text = nVar.GLVC + " / " + nVar.GLVC_Max;
		// The wave bar uses the same float cast as the XP bar, so 3 of 10 waves gives 0.3.
		Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Wave_BG").gameObject.transform.Find("Wave_Bar").gameObject.GetComponent<Image> ().fillAmount = (float)nVar.GLVC/nVar.GLVC_Max;


		// The int casts truncate here, so a C_HP of 12.7 shows as 12. The detail panel above uses
		// F0 and shows the same value as 13.
		C_HP.GetComponent<Text>().text = (int)nVar.C_HP + " / " + (int)nVar.mC_HP_Max;
		C_HP_Bar.fillAmount = nVar.C_HP / nVar.mC_HP_Max;

		// Game_Over is set before the coroutine starts, so this block runs on one frame only. On
		// later frames both the guard here and the Escape check see the flag. Sound_GameOver is
		// only raised to 1 here.
		if (nVar.C_HP <= 0 && !nVar.Game_Over && !nVar.Game_Win) {
			nVar.Game_Over = true;
			Panel_Game_Over.SetActive(true);
			nVar.Sound_GameOver = 1;
			StartCoroutine(SetGameOver());
		}
		
		// A positive E_Status_Time shows the box and refreshes its name and HP every frame. Zero
		// or less hides it.
		if (nVar.E_Status_Time > 0) {
			Box_Enemy.SetActive(true);
			E_Name.GetComponent<Text>().text = nVar.E_Name;
			E_HP.GetComponent<Text>().text = nVar.E_HP + " / " + nVar.E_HP_Max;
			// The float cast keeps a fractional HP ratio, the same as the wave bar.
			E_HP_Bar.fillAmount = (float)nVar.E_HP / nVar.E_HP_Max;
			Box_Enemy.SetActive(true);
			// E_Status is set true before StartCoroutine, so later frames with the box showing do
			// not start a second SetHide_E_Status while the flag stays true.
			if (nVar.E_Status == false) {
				nVar.E_Status = true;
				StartCoroutine(SetHide_E_Status());
			}
		} else {
			Box_Enemy.SetActive(false); 
		}
//Building : Tip
		vTSawmill.transform.Find("Text").gameObject.GetComponent<Text>().text = "伐木场Lv."+nVar.Wood_Lv;
		// Each building label is rebuilt every frame from its level field, so level changes appear
		// on the next frame.
		vTFarmhouse.transform.Find("Text").gameObject.GetComponent<Text>().text = "农场Lv."+nVar.Food_Lv;
		vTMine.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿场Lv."+nVar.Ore_Lv;
		vTCastle.transform.Find("Text").gameObject.GetComponent<Text>().text = "城堡Lv."+nVar.Gold_Lv;

//T1
		if (nVar.T1 != "L") {
			vT1.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT1.transform.Find("L").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
			// For an "L" tile (land for sale) on T1, the background bar is emptied.
			vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0;
		}
		
		// Each tile field holds a one-letter code. The five checks are independent, so each frame
		// every icon child whose letter does not match is hidden, and the matching one, if any, is
		// shown. The "Text" child is turned on by any known letter and turned off only by an empty
		// code. An unknown non-empty code therefore hides every icon and leaves the text as the
		// last frame set it.
		if (nVar.T1 != "S") {
			vT1.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT1.transform.Find("S").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.SetActive(true);
			// The tile count from T1C is appended straight after the resource word, with no
			// separator.
			vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T1C;
			// On T1, every resource letter fills the background bar, unlike the "L" case. Tiles T2
			// to T8 never touch their BGBar.
			vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1;
		}
		
		if (nVar.T1 != "F") {
			vT1.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT1.transform.Find("F").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T1C;
			vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1;
		}
		
		if (nVar.T1 != "M") {
			vT1.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT1.transform.Find("M").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T1C;
			vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1;
		}
		
		if (nVar.T1 != "C") {
			vT1.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT1.transform.Find("C").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.SetActive(true);
			vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T1C;
			vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1;
		}

		// An empty T1 code hides the text and clears the bar, which undoes whatever an earlier
		// letter showed.
		if (nVar.T1 == "") {
			vT1.transform.Find("Text").gameObject.SetActive(false);
			vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0;
		}

//T2
		if (nVar.T2 != "L") {
			// T2 repeats T1's checks without any BGBar writes, so its bar keeps whatever fill it
			// already has in the scene.
			vT2.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT2.transform.Find("L").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T2 != "S") {
			vT2.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT2.transform.Find("S").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T2C;
		}

		if (nVar.T2 != "F") {
			vT2.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT2.transform.Find("F").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T2C;
		}

		if (nVar.T2 != "M") {
			vT2.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT2.transform.Find("M").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T2C;
		}

		if (nVar.T2 != "C") {
			vT2.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT2.transform.Find("C").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.SetActive(true);
			vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T2C;
		}

		// An empty code hides only the text here, because the icons were already hidden by the
		// five checks above.
		if (nVar.T2 == "") {
			vT2.transform.Find("Text").gameObject.SetActive(false);
		}

//T3
		if (nVar.T3 != "L") {
			// T3 follows the T2 pattern, with T3C as its count.
			vT3.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT3.transform.Find("L").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T3 != "S") {
			vT3.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT3.transform.Find("S").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T3C;
		}

		if (nVar.T3 != "F") {
			vT3.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT3.transform.Find("F").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T3C;
		}

		if (nVar.T3 != "M") {
			vT3.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT3.transform.Find("M").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T3C;
		}

		if (nVar.T3 != "C") {
			vT3.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT3.transform.Find("C").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.SetActive(true);
			vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T3C;
		}

		// The empty-code rule is the same as for T2.
		if (nVar.T3 == "") {
			vT3.transform.Find("Text").gameObject.SetActive(false);
		}

//T4
		if (nVar.T4 != "L") {
			// T4 follows the same pattern, with T4C as its count.
			vT4.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT4.transform.Find("L").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T4 != "S") {
			vT4.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT4.transform.Find("S").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T4C;
		}

		if (nVar.T4 != "F") {
			vT4.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT4.transform.Find("F").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T4C;
		}

		if (nVar.T4 != "M") {
			vT4.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT4.transform.Find("M").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T4C;
		}

		if (nVar.T4 != "C") {
			vT4.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT4.transform.Find("C").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.SetActive(true);
			vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T4C;
		}

		if (nVar.T4 == "") {
			vT4.transform.Find("Text").gameObject.SetActive(false);
		}

//T5
		if (nVar.T5 != "L") {
			// T5 follows the same pattern, with T5C as its count.
			vT5.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT5.transform.Find("L").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T5 != "S") {
			vT5.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT5.transform.Find("S").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T5C;
		}

		if (nVar.T5 != "F") {
			vT5.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT5.transform.Find("F").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T5C;
		}

		if (nVar.T5 != "M") {
			vT5.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT5.transform.Find("M").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T5C;
		}

		if (nVar.T5 != "C") {
			vT5.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT5.transform.Find("C").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.SetActive(true);
			vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T5C;
		}

		if (nVar.T5 == "") {
			vT5.transform.Find("Text").gameObject.SetActive(false);
		}
//T6
		if (nVar.T6 != "L") {
			// T6 follows the same pattern. Each slot repeats its transform.Find calls on every
			// frame, so the cost grows with the number of slots.
			vT6.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT6.transform.Find("L").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T6 != "S") {
			vT6.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT6.transform.Find("S").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T6C;
		}

		if (nVar.T6 != "F") {
			vT6.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT6.transform.Find("F").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T6C;
		}

		if (nVar.T6 != "M") {
			vT6.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT6.transform.Find("M").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T6C;
		}

		if (nVar.T6 != "C") {
			vT6.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT6.transform.Find("C").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.SetActive(true);
			vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T6C;
		}

		if (nVar.T6 == "") {
			vT6.transform.Find("Text").gameObject.SetActive(false);
		}

//T7
		if (nVar.T7 != "L") {
			// T7 follows the same pattern, with T7C as its count.
			vT7.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT7.transform.Find("L").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T7 != "S") {
			vT7.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT7.transform.Find("S").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T7C;
		}

		if (nVar.T7 != "F") {
			vT7.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT7.transform.Find("F").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T7C;
		}

		if (nVar.T7 != "M") {
			vT7.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT7.transform.Find("M").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T7C;
		}

		if (nVar.T7 != "C") {
			vT7.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT7.transform.Find("C").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.SetActive(true);
			vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T7C;
		}

		if (nVar.T7 == "") {
			vT7.transform.Find("Text").gameObject.SetActive(false);
		}
//T8
		if (nVar.T8 != "L") {
			// T8 is the last slot handled, and it follows the same pattern with T8C.
			vT8.transform.Find("L").gameObject.SetActive(false);
		} else {
			vT8.transform.Find("L").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "待售土地";
		}

		if (nVar.T8 != "S") {
			vT8.transform.Find("S").gameObject.SetActive(false);
		} else {
			vT8.transform.Find("S").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "木材"+nVar.T8C;
		}

		if (nVar.T8 != "F") {
			vT8.transform.Find("F").gameObject.SetActive(false);
		} else {
			vT8.transform.Find("F").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "食物"+nVar.T8C;
		}

		if (nVar.T8 != "M") {
			vT8.transform.Find("M").gameObject.SetActive(false);
		} else {
			vT8.transform.Find("M").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "矿石"+nVar.T8C;
		}

		if (nVar.T8 != "C") {
			vT8.transform.Find("C").gameObject.SetActive(false);
		} else {
			vT8.transform.Find("C").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.SetActive(true);
			vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "金币"+nVar.T8C;
		}

		// When every tile field is empty, every icon and every label is hidden, and only T1's bar
		// is cleared.
		if (nVar.T8 == "") {
			vT8.transform.Find("Text").gameObject.SetActive(false);
		}
		
	}
}

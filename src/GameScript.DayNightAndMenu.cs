/*
 * Runs the day/night clock, the end-of-game fades and the pause menu for GameScript, all through
 * the shared nVar state. SetDayNight advances nVar.DayNight_Circle by a small step on each call,
 * fades the night overlays and torches toward the current phase, and flips the phase each time the
 * dial wraps. At nightfall it advances the gate level counters, may declare victory, and writes an
 * autosave under keys ending in "_AS". SetGameOver and SetGameWin are coroutines that restart
 * themselves to fade a panel in. StartTipOK starts the clock, Pn_Menu pauses it, and ClickButton
 * routes menu and craft buttons by the selected object's name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GameScript : MonoBehaviour {

	/// <summary>
	/// Fades the game-over panel in by 0.02 alpha per 0.05 s step, so from alpha 0 it takes about
	/// 50 steps (roughly 2.5 s of scaled time). Once alpha reaches 1 it waits 4 s, resets and hides
	/// the panel, and loads scene 0.
	/// </summary>
	private IEnumerator SetGameOver(){
		if(Panel_Game_Over.GetComponent<UnityEngine.UI.Image>().color.a < 1){
			yield return new WaitForSeconds(0.05F);
			// The colour is rebuilt each step with fixed RGB, so only the alpha carries progress
			// from one step to the next.
			Panel_Game_Over.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5F, 0, 0, Panel_Game_Over.GetComponent<UnityEngine.UI.Image>().color.a + 0.02F);// 设置颜色
			// Each step starts a fresh coroutine instead of looping; this instance ends once the
			// new one is started.
			StartCoroutine(SetGameOver());
		}
		else{
			yield return new WaitForSeconds(4);
			Panel_Game_Over.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5F, 0, 0, 0);// 设置颜色
			Panel_Game_Over.SetActive(false);
			SceneManager.LoadScene(0);
		}
	}// Corutine

	/// <summary>
	/// Same self-restarting fade as SetGameOver, but in a teal colour. When full alpha is reached
	/// it waits 2 s and reveals Label_Win, and it loads no scene.
	/// </summary>
	private IEnumerator SetGameWin(){
		if(Panel_Game_Win.GetComponent<UnityEngine.UI.Image>().color.a < 1){
			yield return new WaitForSeconds(0.05F);
			Panel_Game_Win.GetComponent<UnityEngine.UI.Image>().color = new Color(0, 0.5F, 0.5F, Panel_Game_Win.GetComponent<UnityEngine.UI.Image>().color.a + 0.02F);// 设置颜色
			// The header text is written on every fade step, not just once.
			Panel_Game_Win.transform.Find("Text_Header").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Victory";// 改弹出框的标题
			StartCoroutine(SetGameWin());
		}
		else{
			yield return new WaitForSeconds(2);
			Panel_Game_Win.transform.Find("Label_Win").gameObject.SetActive(true);
		}
	}// Corutine

	/// <summary>
	/// Does nothing while the game is over, won or paused (timeScale 0), so the dial freezes
	/// whenever the menu is open. Per-call day step: 0.0012 - GLVR*0.000004, so GLVR 0 gives about
	/// 834 calls per day and GLVR 100 gives 0.0008, or 1250 calls.
	/// </summary>
	private void SetDayNight(){
		if(nVar.Game_Over == false && nVar.Game_Win == false && Time.timeScale != 0){
			// 昼夜圆盘时间逻辑
			if(nVar.DayNight == false){
				if(nVar.Boss == 2){
					// With Boss at 2 the day runs at a fixed 0.002, about 500 calls, whatever the
					// level.
					nVar.DayNight_Circle = nVar.DayNight_Circle + 0.002F;// 恒定时间
				}else{
					// The day grows longer as GLVR rises.
					nVar.DayNight_Circle = nVar.DayNight_Circle + (0.0012F - nVar.GLVR * 0.000004F);// 渐变
				}
			}else{
				// Night step: 0.0024 - GLVR*0.00001, so GLVR 0 gives about 417 calls per night and
				// GLVR 100 gives 0.0014, about 715 calls.
				nVar.DayNight_Circle = nVar.DayNight_Circle + (0.0024F - nVar.GLVR * 0.00001F);
			}

			// 设置 - 昼夜圆盘
			Day_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;
			Night_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;

			// Daytime fades everything out: overlays and shadows by 0.02 per call, torches by
			// 0.05. Each check comes before the subtraction, so the last step can land slightly
			// below zero, and the check then stops any further change.
			if(nVar.DayNight == false){
				if(DayNight.GetComponent<UnityEngine.UI.Image>().color.a > 0){
					DayNight.GetComponent<UnityEngine.UI.Image>().color = new Color(0.0F, 0.0F, 0.0F, DayNight.GetComponent<UnityEngine.UI.Image>().color.a - 0.02F);// 设置颜色
				}

				if(DarkSkyShadow.GetComponent<SpriteRenderer>().color.a > 0){
					DarkSkyShadow.GetComponent<SpriteRenderer>().color = new Color(0.0F, 0.0F, 0.0F, DarkSkyShadow.GetComponent<SpriteRenderer>().color.a - 0.02F);// 设置颜色
				}

				if(DarkTreeShadow.GetComponent<SpriteRenderer>().color.a > 0){
					DarkTreeShadow.GetComponent<SpriteRenderer>().color = new Color(0.0F, 0.0F, 0.0F, DarkTreeShadow.GetComponent<SpriteRenderer>().color.a - 0.02F);// 设置颜色
				}

				// 火炬明暗
				if(TorchFire1.GetComponent<SpriteRenderer>().color.a > 0){
					TorchFire1.GetComponent<SpriteRenderer>().color = new Color(1.0F, 1.0F, 1.0F, TorchFire1.GetComponent<SpriteRenderer>().color.a - 0.05F);// 设置颜色
				}

				if(TorchFire2.GetComponent<SpriteRenderer>().color.a > 0){
					TorchFire2.GetComponent<SpriteRenderer>().color = new Color(1.0F, 1.0F, 1.0F, TorchFire2.GetComponent<SpriteRenderer>().color.a - 0.05F);// 设置颜色
				}

				if(TorchFireLight.GetComponent<SpriteRenderer>().color.a > 0){
					// The torch light fades out as black, while at night it is rebuilt in orange.
					TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(0.0F, 0.0F, 0.0F, TorchFireLight.GetComponent<SpriteRenderer>().color.a - 0.05F);// 设置颜色
				}
			}else{
				// Night fades the screen tint up to about 0.2 alpha only, but the sky and tree
				// shadows and the torch sprites up to full alpha.
				if(DayNight.GetComponent<UnityEngine.UI.Image>().color.a < 0.2F){
					DayNight.GetComponent<UnityEngine.UI.Image>().color = new Color(0.0F, 0.0F, 0.0F, DayNight.GetComponent<UnityEngine.UI.Image>().color.a + 0.02F);// 设置颜色
				}

				if(DarkSkyShadow.GetComponent<SpriteRenderer>().color.a < 1){
					DarkSkyShadow.GetComponent<SpriteRenderer>().color = new Color(0.0F, 0.0F, 0.0F, DarkSkyShadow.GetComponent<SpriteRenderer>().color.a + 0.02F);// 设置颜色
				}

				if(DarkTreeShadow.GetComponent<SpriteRenderer>().color.a < 1){
					DarkTreeShadow.GetComponent<SpriteRenderer>().color = new Color(0.0F, 0.0F, 0.0F, DarkTreeShadow.GetComponent<SpriteRenderer>().color.a + 0.02F);// 设置颜色
				}

				// 火炬明暗
				if(TorchFire1.GetComponent<SpriteRenderer>().color.a < 1){
					TorchFire1.GetComponent<SpriteRenderer>().color = new Color(1.0F, 1.0F, 1.0F, TorchFire1.GetComponent<SpriteRenderer>().color.a + 0.05F);// 设置颜色
				}

				if(TorchFire2.GetComponent<SpriteRenderer>().color.a < 1){
					TorchFire2.GetComponent<SpriteRenderer>().color = new Color(1.0F, 1.0F, 1.0F, TorchFire2.GetComponent<SpriteRenderer>().color.a + 0.05F);// 设置颜色
				}

				// The torch light rises to 0.15 alpha in orange (green 0.5). After that its green
				// steps 0.5, 0.52 … up to 0.6, then snaps back to 0.5, a flicker loop of about six
				// calls.
				if(TorchFireLight.GetComponent<SpriteRenderer>().color.a < 0.15F){
					TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1.0F, 0.5F, 0.0F, TorchFireLight.GetComponent<SpriteRenderer>().color.a + 0.05F);// 设置颜色
				}else if(TorchFireLight.GetComponent<SpriteRenderer>().color.a >= 0.15F){
					if(TorchFireLight.GetComponent<SpriteRenderer>().color.g < 0.6F){
						TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1.0F, TorchFireLight.GetComponent<SpriteRenderer>().color.g + 0.02F, 0.0F, TorchFireLight.GetComponent<SpriteRenderer>().color.a);// 设置颜色
					}else{
						TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1.0F, 0.5F, 0.0F, TorchFireLight.GetComponent<SpriteRenderer>().color.a);// 设置颜色
					}
				}
			}

			// Runs when the dial completes a full turn of the current phase.
			if(nVar.DayNight_Circle >= 1){
				// On the final level (GLVR 100, third cycle), the night is pinned at 0.9999 and
				// cannot end while Boss is below 2. The fill is rewritten so the dial shows the
				// pinned value.
				if(nVar.GLVR == 100 && nVar.GLVC == 3 && nVar.DayNight == true && nVar.Boss < 2){
					nVar.DayNight_Circle = 0.9999F;
					Day_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;// 设置 - 昼夜圆盘
					Night_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;// 设置 - 昼夜圆盘
				}else{
					// Every other wrap resets the dial to 0 and flips day and night.
					nVar.DayNight_Circle = 0;
					Day_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;// 设置 - 昼夜圆盘
					Night_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;// 设置 - 昼夜圆盘

					// Day turning into night: this is the only place the level counters advance
					// and the autosave is written.
					if(nVar.DayNight == false){
						nVar.DayNight = true;

						nVar.Sound_ThemeNight = 1;
						Day_Time.SetActive(false);
						Night_Time.SetActive(true);

						// GLVC counts nights spent at the current GLVR. Example: GLVR 95, GLVC_Max
						// 2, GLVC 1: the next nightfall raises GLVC to 2, and the one after raises
						// GLVR to 96 and resets GLVC to 1. GLV only follows GLVR when they were
						// equal, so replaying a lower GLVR leaves GLV alone.
						if(nVar.GLVC >= nVar.GLVC_Max){
							if(nVar.GLVR == nVar.GLV){nVar.GLV ++;}
							nVar.GLVR ++;

							nVar.GLVC = 1;
							// Nights per level by tier: one for GLVR 0–94, two for 95–99, three
							// for 100 and up.
							if(nVar.GLVR >= 0 && nVar.GLVR <= 94){nVar.GLVC_Max = 1;}
							else if(nVar.GLVR >= 95 && nVar.GLVR <= 99){nVar.GLVC_Max = 2;}
							else if(nVar.GLVR >= 100){nVar.GLVC_Max = 3;}

							// Victory is reached by moving from GLVR 100 to 101 while GLV keeps
							// pace. Both are clamped back to 100 before the win is shown.
							if(nVar.GLVR == nVar.GLV && nVar.GLV >= 101){
								nVar.GLVR = 100;
								nVar.GLV = 100;

								// Game_Win makes the guard at the top of this method skip every
								// later call, so the clock stops.
								nVar.Game_Win = true;
								Panel_Game_Win.SetActive(true);

								nVar.Sound_Victory = 1;
								nVar.Sound_GameWin = 1;
								StartCoroutine(SetGameWin());
							}

							// 开始BOSS前，自动打开城门
							Box_Gate.transform.Find("BGate").gameObject.GetComponent<Animator>().enabled = true;
							StartCoroutine(SetAnimationGate());
						}else{
							// Not enough nights at this level yet, so only the count moves.
							nVar.GLVC ++;
						}

						// Both sounds play at every nightfall, whether or not the level changed.
						Sound_DayNight.Play();
						Sound_EnemyComing.Play();

						// 更新自动存档数据
						PlayerPrefs.SetFloat("C_HP_AS", nVar.C_HP);
						PlayerPrefs.SetInt("spC_HP_Max_AS", nVar.spC_HP_Max);
						PlayerPrefs.SetInt("spC_Heal_AS", nVar.spC_Heal);
						PlayerPrefs.SetInt("spC_D_AS", nVar.spC_D);

						PlayerPrefs.SetInt("PS_FastHand_AS", nVar.PS_FastHand);
						PlayerPrefs.SetInt("PS_RapidShot_AS", nVar.PS_RapidShot);
						PlayerPrefs.SetInt("PS_HeadShot_AS", nVar.PS_HeadShot);
						PlayerPrefs.SetInt("PS_Flame_AS", nVar.PS_Flame);
						PlayerPrefs.SetInt("PS_BigIce_AS", nVar.PS_BigIce);
						PlayerPrefs.SetInt("PS_Pusher_AS", nVar.PS_Pusher);
						PlayerPrefs.SetInt("PS_Impact_AS", nVar.PS_Impact);
						PlayerPrefs.SetInt("PS_Focus_AS", nVar.PS_Focus);
						PlayerPrefs.SetInt("PS_TeamWork_AS", nVar.PS_TeamWork);
						PlayerPrefs.SetInt("PS_Energize_AS", nVar.PS_Energize);
						PlayerPrefs.SetInt("PS_GodBless_AS", nVar.PS_GodBless);
						PlayerPrefs.SetInt("PS_MoreStrength_AS", nVar.PS_MoreStrength);
						PlayerPrefs.SetInt("PS_Powerful_AS", nVar.PS_Powerful);
						PlayerPrefs.SetInt("PS_MiniStun_AS", nVar.PS_MiniStun);
						PlayerPrefs.SetInt("PS_RollingStun_AS", nVar.PS_RollingStun);
						PlayerPrefs.SetInt("NS_RollingStone_AS", nVar.NS_RollingStone);
						PlayerPrefs.SetInt("NS_Thunderbolt_AS", nVar.NS_Thunderbolt);

						PlayerPrefs.SetInt("BaseDamage_AS", nVar.BaseDamage);
						PlayerPrefs.SetInt("BaseHP_AS", nVar.BaseHP);
						PlayerPrefs.SetInt("PLV_AS", nVar.PLV);
						PlayerPrefs.SetInt("GLV_AS", nVar.GLV);
						PlayerPrefs.SetInt("GLVR_AS", nVar.GLVR);
						PlayerPrefs.SetInt("GLVC_AS", nVar.GLVC);
						PlayerPrefs.SetInt("GLVC_Max_AS", nVar.GLVC_Max);

						PlayerPrefs.SetInt("PSP_AS", nVar.PSP);
						PlayerPrefs.SetFloat("PMP_AS", nVar.PMP);
						PlayerPrefs.SetInt("spP_Mana_AS", nVar.spP_Mana);
						PlayerPrefs.SetInt("PXP_AS", nVar.PXP);
						PlayerPrefs.SetInt("PXP_Max_AS", nVar.PXP_Max);
						PlayerPrefs.SetInt("spPR_AS", nVar.spPR);
						PlayerPrefs.SetInt("spPC_AS", nVar.spPC);

						PlayerPrefs.SetInt("BottleG_AS", nVar.BottleG);
						PlayerPrefs.SetInt("BottleB_AS", nVar.BottleB);
						PlayerPrefs.SetInt("ArrowA_AS", nVar.ArrowA);
						PlayerPrefs.SetInt("spAD_AS", nVar.spAD);
						PlayerPrefs.SetInt("spAC_AS", nVar.spAC);
						PlayerPrefs.SetInt("spAF_AS", nVar.spAF);
						PlayerPrefs.SetInt("spAR_AS", nVar.spAR);

						PlayerPrefs.SetInt("Wood_AS", nVar.Wood);
						PlayerPrefs.SetInt("Wood_Lv_AS", nVar.Wood_Lv);
						PlayerPrefs.SetInt("Food_AS", nVar.Food);
						PlayerPrefs.SetInt("Food_Lv_AS", nVar.Food_Lv);
						PlayerPrefs.SetInt("Ore_AS", nVar.Ore);
						PlayerPrefs.SetInt("Ore_Lv_AS", nVar.Ore_Lv);
						PlayerPrefs.SetInt("Gold_AS", nVar.Gold);
						PlayerPrefs.SetInt("Gold_Lv_AS", nVar.Gold_Lv);

						// Each T1–T8 slot is saved as a string with its count stored under the
						// matching "C" key.
						PlayerPrefs.SetString("T1_AS", nVar.T1);
						PlayerPrefs.SetInt("T1C_AS", nVar.T1C);
						PlayerPrefs.SetString("T2_AS", nVar.T2);
						PlayerPrefs.SetInt("T2C_AS", nVar.T2C);
						PlayerPrefs.SetString("T3_AS", nVar.T3);
						PlayerPrefs.SetInt("T3C_AS", nVar.T3C);
						PlayerPrefs.SetString("T4_AS", nVar.T4);
						PlayerPrefs.SetInt("T4C_AS", nVar.T4C);
						PlayerPrefs.SetString("T5_AS", nVar.T5);
						PlayerPrefs.SetInt("T5C_AS", nVar.T5C);
						PlayerPrefs.SetString("T6_AS", nVar.T6);
						PlayerPrefs.SetInt("T6C_AS", nVar.T6C);
						PlayerPrefs.SetString("T7_AS", nVar.T7);
						PlayerPrefs.SetInt("T7C_AS", nVar.T7C);
						PlayerPrefs.SetString("T8_AS", nVar.T8);
						PlayerPrefs.SetInt("T8C_AS", nVar.T8C);
					}else{
						// Night turning into day only swaps the dials and theme, with no level
						// change and no save.
						nVar.DayNight = false;
						nVar.Sound_ThemeDay = 1;
						Day_Time.SetActive(true);
						Night_Time.SetActive(false);
					}
				}
			}// =1
		}
	}// a clock

	/// <summary>
	/// Dismisses the start tip and unpauses. The dial starts at 0.5 rather than 0, so the first day
	/// lasts half as long. Setting StartTip to 0 also enables Pn_Menu and the Craft button.
	/// </summary>
	public void StartTipOK(){
		nVar.Sound_Click = 1;
		nVar.StartTip = 0;
		ArrowToResources.SetActive(true);

		Time.timeScale = 1; // 调整游戏时间
		nVar.DayNight_Circle = 0.5F;
		nVar.Sound_ThemeDay = 1;
		Day_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;// 设置 - 昼夜圆盘
		Night_Time.GetComponent<UnityEngine.UI.Image>().fillAmount = nVar.DayNight_Circle;// 设置 - 昼夜圆盘
	}

	// 菜单界面
	public void Pn_Menu(){// = Pause button
		// The menu opens only when not already paused, not game over and the tip is dismissed. It
		// always opens on the top-level Label with the save, sound and quit sub-panels hidden.
		if(nVar.Pause_Mode == "" && nVar.Game_Over == false && nVar.StartTip == 0){
			// Zero timescale also halts SetDayNight and any coroutine waiting on scaled time.
			Time.timeScale = 0; // 调整游戏时间
			nVar.Pause_Mode = "Yes";
			Panel_Menu.SetActive(true);

			Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Save").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Sound").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);


			Sound_Panel.Play();
		}
	}
	/// <summary>
	/// Clearing Pause_Mode to "" is what lets Pn_Menu open again.
	/// </summary>
	public void Pn_Menu_Resume(){// 菜单界面上的按钮，继续游戏
		Time.timeScale = 1; // 调整游戏时间
		nVar.Pause_Mode = "";
		Panel_Menu.SetActive(false);
		Sound_Panel.Play();
	}// Button

	/// <summary>
	/// One handler shared by many buttons, branching on the name of the EventSystem's currently
	/// selected object. Each name matches at most one branch. Save flow: BSave previews, then
	/// BSaveYes writes or BSaveNo cancels, then BSaveBack returns. Sound and Quit open and close
	/// their sub-panels the same way.
	/// </summary>
	public void ClickButton(){
		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BSave"){
			// 显示上一个存档信息
			if(PlayerPrefs.GetInt("PLV") <= 0){
				Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = "-";
			}else{
				// The summary is built from the stored PLV, PXP, GLVR and GLV, not the live
				// values.
				Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text 
					= "弓箭手Lv."+PlayerPrefs.GetInt("PLV")+"经验值"+PlayerPrefs.GetInt("PXP")+"-恶魔之门Lv."+PlayerPrefs.GetInt("GLVR")+"/"+PlayerPrefs.GetInt("GLV");
			}

			Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Save").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("Text_Top").gameObject.GetComponent<UnityEngine.UI.Text>().text = "上一个存档";
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("BSaveNo").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("BSaveYes").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("BSaveBack").gameObject.SetActive(false);
			Sound_Click.Play();

		}// Save

		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BSaveNo"){
			Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Save").gameObject.SetActive(false);
			Sound_Click.Play();
		}else if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BSaveYes"){
			// 将当前数据存档 
			PlayerPrefs.SetFloat("C_HP", nVar.C_HP);
			PlayerPrefs.SetInt("spC_HP_Max", nVar.spC_HP_Max);
			PlayerPrefs.SetInt("spC_Heal", nVar.spC_Heal);
			PlayerPrefs.SetInt("spC_D", nVar.spC_D);

			PlayerPrefs.SetInt("PS_FastHand", nVar.PS_FastHand);
			PlayerPrefs.SetInt("PS_RapidShot", nVar.PS_RapidShot);
			PlayerPrefs.SetInt("PS_HeadShot", nVar.PS_HeadShot);
			PlayerPrefs.SetInt("PS_Flame", nVar.PS_Flame);
			PlayerPrefs.SetInt("PS_BigIce", nVar.PS_BigIce);
			PlayerPrefs.SetInt("PS_Pusher", nVar.PS_Pusher);
			PlayerPrefs.SetInt("PS_Impact", nVar.PS_Impact);
			PlayerPrefs.SetInt("PS_Focus", nVar.PS_Focus);
			PlayerPrefs.SetInt("PS_TeamWork", nVar.PS_TeamWork);
			PlayerPrefs.SetInt("PS_Energize", nVar.PS_Energize);
			PlayerPrefs.SetInt("PS_GodBless", nVar.PS_GodBless);
			PlayerPrefs.SetInt("PS_MoreStrength", nVar.PS_MoreStrength);
			PlayerPrefs.SetInt("PS_Powerful", nVar.PS_Powerful);
			PlayerPrefs.SetInt("PS_MiniStun", nVar.PS_MiniStun);
			PlayerPrefs.SetInt("PS_RollingStun", nVar.PS_RollingStun);
			PlayerPrefs.SetInt("NS_RollingStone", nVar.NS_RollingStone);
			PlayerPrefs.SetInt("NS_Thunderbolt", nVar.NS_Thunderbolt);

			PlayerPrefs.SetInt("BaseDamage", nVar.BaseDamage);
			PlayerPrefs.SetInt("BaseHP", nVar.BaseHP);
			PlayerPrefs.SetInt("PLV", nVar.PLV);
			PlayerPrefs.SetInt("GLV", nVar.GLV);
			PlayerPrefs.SetInt("GLVR", nVar.GLVR);
			PlayerPrefs.SetInt("GLVC", nVar.GLVC);
			PlayerPrefs.SetInt("GLVC_Max", nVar.GLVC_Max);

			PlayerPrefs.SetInt("PSP", nVar.PSP);
			PlayerPrefs.SetFloat("PMP", nVar.PMP);
			PlayerPrefs.SetInt("spP_Mana", nVar.spP_Mana);
			PlayerPrefs.SetInt("PXP", nVar.PXP);
			PlayerPrefs.SetInt("PXP_Max", nVar.PXP_Max);
			PlayerPrefs.SetInt("spPR", nVar.spPR);
			PlayerPrefs.SetInt("spPC", nVar.spPC);

			PlayerPrefs.SetInt("BottleG", nVar.BottleG);
			PlayerPrefs.SetInt("BottleB", nVar.BottleB);
			PlayerPrefs.SetInt("ArrowA", nVar.ArrowA);
			PlayerPrefs.SetInt("spAD", nVar.spAD);
			PlayerPrefs.SetInt("spAC", nVar.spAC);
			PlayerPrefs.SetInt("spAF", nVar.spAF);
			PlayerPrefs.SetInt("spAR", nVar.spAR);

			PlayerPrefs.SetInt("Wood", nVar.Wood);
			PlayerPrefs.SetInt("Wood_Lv", nVar.Wood_Lv);
			PlayerPrefs.SetInt("Food", nVar.Food);
			PlayerPrefs.SetInt("Food_Lv", nVar.Food_Lv);
			PlayerPrefs.SetInt("Ore", nVar.Ore);
			PlayerPrefs.SetInt("Ore_Lv", nVar.Ore_Lv);
			PlayerPrefs.SetInt("Gold", nVar.Gold);
			PlayerPrefs.SetInt("Gold_Lv", nVar.Gold_Lv);
			
			PlayerPrefs.SetString("T1", nVar.T1);
			PlayerPrefs.SetInt("T1C", nVar.T1C);
			PlayerPrefs.SetString("T2", nVar.T2);
			PlayerPrefs.SetInt("T2C", nVar.T2C);
			PlayerPrefs.SetString("T3", nVar.T3);
			PlayerPrefs.SetInt("T3C", nVar.T3C);
			PlayerPrefs.SetString("T4", nVar.T4);
			PlayerPrefs.SetInt("T4C", nVar.T4C);
			PlayerPrefs.SetString("T5", nVar.T5);
			PlayerPrefs.SetInt("T5C", nVar.T5C);
			PlayerPrefs.SetString("T6", nVar.T6);
			PlayerPrefs.SetInt("T6C", nVar.T6C);
			PlayerPrefs.SetString("T7", nVar.T7);
			PlayerPrefs.SetInt("T7C", nVar.T7C);
			PlayerPrefs.SetString("T8", nVar.T8);
			PlayerPrefs.SetInt("T8C", nVar.T8C);

			// 将Label_Save的BSaveNo、YES按钮隐藏，显示 新的保存信息。
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("Text_Top").gameObject.GetComponent<UnityEngine.UI.Text>().text = "Complete";
			// After writing, the summary uses the live nVar values, which match what was just
			// stored. Yes/No are hidden so only Back remains.
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text 
					= "弓箭手Lv."+nVar.PLV+"经验值"+nVar.PXP+"-恶魔之门Lv."+nVar.GLVR+"/"+nVar.GLV;
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("BSaveNo").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("BSaveYes").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Save").gameObject.transform.Find("BSaveBack").gameObject.SetActive(true);
			Sound_Click.Play();
		}else if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BSaveBack"){
			Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Save").gameObject.SetActive(false);
			Sound_Click.Play();
		}

		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BSound"){
			Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Sound").gameObject.SetActive(true);
			Sound_Click.Play();
		}// Sound

		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BSoundBack"){
			Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Sound").gameObject.SetActive(false);
			Sound_Click.Play();
		}// Sound Back


		// Quit only swaps sub-panels; nothing is saved on this path.
		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BQuit"){
			Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
			Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(true);
			Sound_Click.Play();
		}// Quit

		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BQuitNo"){
			Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
			Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);
			Sound_Click.Play();
		}else if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "BQuitYes"){
			Sound_Click.Play();
			// Leaves without writing any save and without changing Time.timeScale.
			SceneManager.LoadScene(0);
		}// Quit

		// Craft toggles only once the tip is dismissed and the game is not paused. Panel_Mode
		// records which panel is open, so a second press closes it.
		if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "Craft" && 
			nVar.StartTip == 0 && nVar.Pause_Mode != "Yes")
		{
			if(nVar.Panel_Mode == "Panel_Craft"){
				nVar.Panel_Mode = "";
				Panel_Craft.SetActive(false);
			}else{
				// Opening Craft hides the status, skill, BoxC and level panels so only the craft
				// panel shows.
				nVar.Panel_Mode = "Panel_Craft";
				Panel_Status.SetActive(false);
				Panel_Skill.SetActive(false);
				Panel_Craft.SetActive(true);
				BoxC.SetActive(false);
				Panel_Level.SetActive(false);
			}
			Sound_Panel.Play();
		}
	}// Click Onscreen Button
}

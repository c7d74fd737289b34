/*
 * Drives one enemy in a lane-based fight. Start picks stats by eName, rolls a speed and sets a
 * stopping point ET beside Warrior_Position, and Update then walks Enemy_All toward ET, with
 * knockback arcs and pushes while ground-effect flags are set. Arrow collisions and ground
 * triggers lower HP and start coroutines for burn, frost, stun and timed damage; a bool flag
 * guards each kind so only one chain of it runs. Once the enemy is in reach, two looping
 * coroutines trade blows with the warrior through static fields on nVar. At zero HP the death
 * branch runs once, awards EXP and gold, and destroys Enemy_All.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The three sprite children Enemy_Move, Enemy_Attack and Enemy_Death are found under a child named
/// after eName, so that child must exist before Start runs.
/// </summary>
public class EnemyScript : MonoBehaviour {
	/// <summary>
	/// Start offsets the stopping point from this x, and the attack coroutine places the block
	/// marker beside this position.
	/// </summary>
	public Vector2 Warrior_Position = new Vector2 (0, 0);

	public GameObject Enemy_All;
	public GameObject Enemy_Move;
	public GameObject Enemy_Attack;
	public GameObject Enemy_Death;
	public GameObject Fire_Burn;
	public GameObject Ice_Ground;
	public GameObject TrapNinjaAttack_Ground;
	public GameObject Block;
	public GameObject TextDamage;
	public GameObject TextExp;

	/// <summary>
	/// Euler angles that Update writes to Enemy_All's rotation, changing z by one degree per second
	/// against the sign of this object's rotation z.
	/// </summary>
	private Vector3 setRotation;

	public string eName;
	/// <summary>
	/// Base values from the name table. Start copies them into the live fields: eS becomes the
	/// rolled ES, eAS becomes EAS (the wait between strikes), eD becomes ED (damage to nVar.C_HP),
	/// and eHP becomes HP_Max.
	/// </summary>
	public int eS;
	public float eAS;
	public int eD;
	public int eHP;
	public int EXP;
	public int GOLD;
	/// <summary>
	/// Stopping point: the enemy moves toward it and is snapped onto it, and after death it is
	/// frozen at the spot where the enemy fell.
	/// </summary>
	public Vector2 ET;
	/// <summary>
	/// Live movement speed in units per second. Stuns and the stone rise set it to 0, and it is
	/// restored from ES_Max afterwards.
	/// </summary>
	public float ES;
	public float ES_Max;
	public float EAS;
	public int ED;
	public int HP_Max;
	public int HP;
	/// <summary>
	/// Set once when HP first reaches zero, so the death sounds and the death coroutine run a
	/// single time.
	/// </summary>
	public bool Death;
	/// <summary>
	/// Burn and Frost mark a running tick chain. The Count fields hold how many ticks remain, and
	/// new hits refresh them.
	/// </summary>
	public bool Burn;
	public int BurnCount;
	/// <summary>
	/// Each ground flag stops a second coroutine of that kind from starting while one is pending.
	/// OnTriggerStay2D fires every physics step, so without these flags each step would start a new
	/// coroutine.
	/// </summary>
	public bool Burn_Ground;
	public bool Frost;
	public int FrostCount;
	public bool Frost_Ground;
	public bool Stone_Ground;
	public bool Bolt_Ground;
	public bool Trap_Ground;
	public bool TrapNinja_Ground;
	public bool TrapNinjaAtt_Ground;
	/// <summary>
	/// Becomes true once the stone knockback arc passes its peak, which switches Update from the
	/// rising branches to the falling ones.
	/// </summary>
	public bool Stone_KnockBack;
	public bool Stone_KnockBack_MaxTop;
	public int GetDamage;

	/// <summary>
	/// Attack and GetAttack stop a second exchange coroutine of the same kind from starting while
	/// one is still waiting.
	/// </summary>
	bool Attack;
	bool GetAttack;
	float nX;

	int rSound;
	/// <summary>
	/// Distance to move this frame, used only by MoveTowards.
	/// </summary>
	float step;

	// Use this for initialization
	void Start () {
		// The lane is read from the exact spawn y. For example, a spawn at y 130 stops 10 units
		// right of the warrior. A y value not in the list leaves nX at its default.
		if (Enemy_All.transform.position.y == 120) {
			nX = Warrior_Position.x + 5;
		} else if (Enemy_All.transform.position.y == 130) {
			nX = Warrior_Position.x + 10;
		} else if (Enemy_All.transform.position.y == 140) {
			nX = Warrior_Position.x + 15;
		} else if (Enemy_All.transform.position.y == 300) {
			nX = Warrior_Position.x + 10;
		} else if (Enemy_All.transform.position.y == 400) {
			nX = Warrior_Position.x + 10;
		} else if (Enemy_All.transform.position.y == 500) {
			nX = Warrior_Position.x + 10;
		}
		ET = new Vector2 (nX, Enemy_All.transform.position.y);

		// Per-name stat table. A name not listed keeps whatever values the fields already hold.
		// Fire_Devil and Frost_Devil share one row.
		if (eName == "Green_Wing") {
			eS = 120;
			eAS = 0.5f;
			eD = 10;
			eHP = 500;
			EXP = 5;
			GOLD = 2;
		} else if (eName == "Red_Poisonous") {
			eS = 60;
			eAS = 0.5f;
			eD = 10;
			eHP = 2950;
			EXP = 60;
			GOLD = 3;
		} else if (eName == "One_Eye") {
			eS = 100;
			eAS = 0.5f;
			eD = 15;
			eHP = 2550;
			EXP = 175;
			GOLD = 3;
		} else if (eName == "Goblin") {
			eS = 70;
			eAS = 0.5f;
			eD = 15;
			eHP = 9500;
			EXP = 250;
			GOLD = 4;
		} else if (eName == "Giant_Goblin") {
			eS = 60;
			eAS = 0.5f;
			eD = 20;
			eHP = 19500;
			EXP = 525;
			GOLD = 4;
		} else if (eName == "Red_Ghost") {
			eS = 130;
			eAS = 0.5f;
			eD = 25;
			eHP = 13500;
			EXP = 675;
			GOLD = 5;
		} else if (eName == "Scarecrow") {
			eS = 70;
			eAS = 0.5f;
			eD = 25;
			eHP = 28500;
			EXP = 825;
			GOLD = 5;
		} else if (eName == "Blue_Ghost") {
			eS = 140;
			eAS = 0.5f;
			eD = 35;
			eHP = 24500;
			EXP = 900;
			GOLD = 6;
		} else if (eName == "Dark_Scarecrow") {
			eS = 70;
			eAS = 0.5f;
			eD = 45;
			eHP = 75000;
			EXP = 1000;
			GOLD = 6;
		} else if (eName == "Dark_Ghost") {
			eS = 150;
			eAS = 0.5f;
			eD = 40;
			eHP = 60000;
			EXP = 1150;
			GOLD = 7;
		} else if (eName == "Bison_Eye") {
			eS = 70;
			eAS = 0.5f;
			eD = 45;
			eHP = 135000;
			EXP = 1300;
			GOLD = 7;
		} else if (eName == "Spiky") {
			eS = 150;
			eAS = 0.5f;
			eD = 55;
			eHP = 120000;
			EXP = 1450;
			GOLD = 8;
		} else if (eName == "Bison_Horn") {
			eS = 90;
			eAS = 0.5f;
			eD = 75;
			eHP = 185000;
			EXP = 1850;
			GOLD = 8;
		} else if (eName == "Dark_Spiky") {
			eS = 160;
			eAS = 0.5f;
			eD = 85;
			eHP = 215000;
			EXP = 2250;
			GOLD = 9;
		} else if (eName == "Bison_Hell") {
			eS = 115;
			eAS = 0.5f;
			eD = 95;
			eHP = 500000;
			EXP = 2350;
			GOLD = 10;
		} else if (eName == "Purple_Crystal") {
			eS = 160;
			eAS = 0.5f;
			eD = 125;
			eHP = 450000;
			EXP = 2450;
			GOLD = 12;
		} else if (eName == "Dark_Crystal") {
			eS = 90;
			eAS = 0.5f;
			eD = 135;
			eHP = 650000;
			EXP = 2550;
			GOLD = 14;
		} else if (eName == "Light_Devil") {
			eS = 160;
			eAS = 0.5f;
			eD = 115;
			eHP = 500000;
			EXP = 2850;
			GOLD = 16;
		} else if (eName == "Fire_Devil" || eName == "Frost_Devil") {
			eS = 110;
			eAS = 0.5f;
			eD = 125;
			eHP = 650000;
			EXP = 2950;
			GOLD = 18;
		} else if (eName == "The_Devil") {
			eS = 90;
			eAS = 0.5f;
			eD = 135;
			eHP = 700000;
			EXP = 3000;
			GOLD = 20;
		} else if (eName == "The_Devil_Boss") {
			eS = 80;
			eAS = 0.5f;
			eD = 250;
			eHP = 3500000;
			EXP = 10000;
			GOLD = 100;
		}
		// Random.Range on ints excludes the upper bound, hence the +1. An eS of 100 gives 70 to
		// 130 inclusive. ES_Max keeps this roll so stuns can restore it.
		ES = Random.Range (Mathf.CeilToInt (eS * 0.7f), Mathf.CeilToInt (eS * 1.3f) + 1);
		ES_Max = ES;
		EAS = eAS;
		ED = eD;
		HP_Max = eHP;
		HP = HP_Max;
		// Each lookup expects the hierarchy eName/Enemy_Move and so on below this transform; a
		// missing child throws here.
		Enemy_Move = transform.Find (eName).gameObject.transform.Find ("Enemy_Move").gameObject;
		Enemy_Attack = transform.Find (eName).gameObject.transform.Find ("Enemy_Attack").gameObject;
		Enemy_Death = transform.Find (eName).gameObject.transform.Find ("Enemy_Death").gameObject;
		Enemy_Move.SetActive (true);
		Enemy_Attack.SetActive (false);
		Enemy_Death.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		// Nothing moves, heals or dies while the time scale is zero, so a pause freezes the enemy
		// entirely.
		if (Time.timeScale != 0) {
			if (Frost) {
				// Frost scales speed by (1 - nVar.mAR). For example, an ES of 100 with an mAR of
				// 0.3 gives 70 units per second.
				step = (ES - ES * nVar.mAR) * Time.deltaTime;
			} else {
				step = ES * Time.deltaTime;
			}
			// The boss's own death coroutine sets Boss to 2. From then on, every enemy's HP is
			// forced to zero each frame, which sends it down the death branch.
			if (nVar.Boss == 2) {
				HP = 0;
			}

			// This reads the quaternion's z component, not an angle; only its sign is used to
			// choose the direction.
			if (transform.rotation.z < 0) {
				setRotation += Vector3.forward * 1 * Time.deltaTime;
				Enemy_All.transform.rotation = Quaternion.Euler (setRotation);
			} else if (transform.rotation.z > 0) {
				setRotation -= Vector3.forward * 1 * Time.deltaTime;
				Enemy_All.transform.rotation = Quaternion.Euler (setRotation);
			}

			if (HP > 0) {
				// Enemies approach from larger x. While still right of ET they move; otherwise
				// they are clamped onto ET.
				if (Enemy_All.transform.position.x > ET.x) {
					// The ninja attack push takes priority: 750 units per second to the right
					// while the flag is set. The flag lasts 0.2 seconds in
					// SetActionTrapNinjaAtt_Ground, so the push is roughly 150 units.
					if (TrapNinjaAtt_Ground == true) {
						Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (750 * Time.deltaTime), Enemy_All.transform.position.y);
					} else if (Stone_Ground == true) {
						if (Enemy_All.transform.position.y <= ET.y + 4 && Stone_KnockBack == false) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (600 * Time.deltaTime), Enemy_All.transform.position.y + (150 * Time.deltaTime));
							ES = 0;
						} else if (Enemy_All.transform.position.y <= ET.y + 6 && Stone_KnockBack == false) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (500 * Time.deltaTime), Enemy_All.transform.position.y + (90 * Time.deltaTime));
						} else if (Enemy_All.transform.position.y <= ET.y + 8 && Stone_KnockBack == false) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (400 * Time.deltaTime), Enemy_All.transform.position.y + (30 * Time.deltaTime));
						} else if (Enemy_All.transform.position.y > ET.y + 8 && Stone_KnockBack == false) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (300 * Time.deltaTime), Enemy_All.transform.position.y + (0 * Time.deltaTime));
							Stone_KnockBack = true;
						} else if (Enemy_All.transform.position.y > ET.y + 6 && Stone_KnockBack == true) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (200 * Time.deltaTime), Enemy_All.transform.position.y - (30 * Time.deltaTime));
						} else if (Enemy_All.transform.position.y > ET.y + 4 && Stone_KnockBack == true) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (100 * Time.deltaTime), Enemy_All.transform.position.y - (90 * Time.deltaTime));
						} else if (Enemy_All.transform.position.y > ET.y + 1 && Stone_KnockBack == true) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + (50 * Time.deltaTime), Enemy_All.transform.position.y - (120 * Time.deltaTime));
						} else if (Enemy_All.transform.position.y > ET.y && Stone_KnockBack == true) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x - (10 * Time.deltaTime), ET.y);
						} else if (Enemy_All.transform.position.y <= ET.y && Stone_KnockBack == true) {
							Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x, ET.y);
						}
					} else {
						// MoveTowards can shift y as well, so y is pinned back to the lane
						// afterwards.
						Enemy_All.transform.position = Vector2.MoveTowards (Enemy_All.transform.position, ET, step);
						Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x, ET.y);
					}
					// Within 40 units of ET the attack sprite shows. The move sprite is made fully
					// transparent rather than deactivated, and its transform is still used to
					// position damage text.
					if (Enemy_All.transform.position.x <= ET.x + 40) {
						Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
						Enemy_Attack.SetActive (true);
						// These flags make the exchanges loop. Each coroutine clears its flag when
						// it finishes normally, and the next frame in range starts it again.
						if (Attack == false) {
							Attack = true;
							StartCoroutine (SetActionAttack ());
						}
						if (GetAttack == false) {
							GetAttack = true;
							StartCoroutine (SetActionGetAttack ());
						}
					}
				} else {
					// At or past ET the enemy is snapped onto it. Knockback from hits can move it
					// back to the right.
					Enemy_All.transform.position = new Vector2 (ET.x, ET.y);
					if (Attack == false) {
						Attack = true;
						StartCoroutine (SetActionAttack ());
					}
					if (GetAttack == false) {
						GetAttack = true;
						StartCoroutine (SetActionGetAttack ());
					}
				}
			} else {
				// The death branch runs once. ET is frozen at the current position, so the enemy
				// is held where it fell on every later frame.
				if (Death == false) {
					Death = true;
					ET = Enemy_All.transform.position;
					// Picks a death sound flag by enemy family. Goblin types roll one of three,
					// since Random.Range(1, 4) gives 1 to 3.
					if (eName == "Green_Wing" || eName == "One_Eye" || eName == "Spiky" || eName == "Dark_Spiky") {
						nVar.Sound_EOE1 = 1;
					} else if (eName == "Red_Poisonous") {
						nVar.Sound_EPR1 = 1;
					} else if (eName == "Goblin" || eName == "Giant_Goblin") {
						rSound = Random.Range (1, 4);
						if (rSound == 1) {
							nVar.Sound_EG1 = 1;
						} else if (rSound == 2) {
							nVar.Sound_EG2 = 1;
						} else if (rSound == 3) {
							nVar.Sound_EG3 = 1;
						}
					} else if (eName == "Red_Ghost" || eName == "Blue_Ghost" || eName == "Dark_Ghost") {
						nVar.Sound_EGR1 = 1;
					} else if (eName == "Scarecrow" || eName == "Dark_Scarecrow") {
						nVar.Sound_ES1 = 1;
					} else if (eName == "Bison_Eye"  || eName == "Bison_Horn"  || eName == "Bison_Hell") {
						nVar.Sound_EBE1 = 1;
					} else if (eName == "Purple_Crystal" || eName == "Dark_Crystal") {
						nVar.Sound_ES1 = 1;
					} else if (eName == "Light_Devil" || eName == "Fire_Devil" || eName == "Frost_Devil" || eName == "The_Devil") {
						nVar.Sound_ETD1 = 1;
					} else if (eName == "The_Devil_Boss") {
						nVar.Sound_ETD1BOSS = 1;
					}
					Enemy_Move.SetActive (false);
					Enemy_Attack.SetActive (false);
					Enemy_Death.SetActive (true);
					// Disabling the collider stops further arrow collisions with the corpse.
					Enemy_All.GetComponent<BoxCollider2D> ().enabled = false;
					StartCoroutine (SetActionDeath ());
				}
				Enemy_All.transform.position = new Vector2 (ET.x, ET.y);
			}
		}
	}

	/// <summary>
	/// Arrow hit handler. Damage starts from nVar.mAD: frost arrows roll 100 to 125 percent and the
	/// others 85 to 100 percent, so an mAD of 100 gives 100..125 or 85..100. Destroy is deferred to
	/// the end of the frame, so the arrow's tag can still be read later in this call.
	/// </summary>
	void OnCollisionEnter2D (Collision2D obj) {
		if (obj.gameObject.tag == "Arrow_Normal" || obj.gameObject.tag == "Arrow_Fire" || obj.gameObject.tag == "Arrow_Frost") {
			if (HP > 0) {
				Destroy (obj.gameObject);
				int aDamage = nVar.mAD;
				if (obj.gameObject.tag == "Arrow_Frost") {
					aDamage = Random.Range (Mathf.CeilToInt (aDamage * 1f), Mathf.CeilToInt (aDamage * 1.25f) + 1);
				} else {
					aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
				}

				// The crit roll is 1 to 100, so nVar.PC works as a percent chance. A PC of 25
				// crits on rolls 1 to 25 and multiplies the damage by nVar.mAC, rounded up. The
				// same roll later picks the text colour.
				int critRoll = Random.Range (1, 101);
				if (critRoll <= nVar.PC) {
					aDamage = Mathf.CeilToInt (aDamage * nVar.mAC);
				}

				// HP is clamped at zero. The new values are then published to nVar, with the
				// name's underscores turned into spaces and E_Status_Time set to 3.
				HP -= aDamage;
				if (HP < 0) {
					HP = 0;
				}
				nVar.E_HP = HP;
				nVar.E_HP_Max = HP_Max;
				nVar.E_Name = eName.Replace ("_", " ");
				nVar.E_Status_Time = 3;

				// The damage text is parented with worldPositionStays false, so its position is
				// set again afterwards, 30 left of and 50 above Enemy_Move. It is destroyed after
				// 0.7 seconds.
				GameObject TextHit = Instantiate (TextDamage, new Vector3 (Enemy_Move.transform.position.x, Enemy_Move.transform.position.y, 0), transform.rotation);
				TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
				GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
				Damage_Number.GetComponent<Text> ().text = "" + aDamage;
				// Frost styling takes precedence over crit styling, so a frost crit still shows
				// cyan.
				if (obj.gameObject.tag == "Arrow_Frost") {
					TextHit.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
					Damage_Number.GetComponent<Text> ().color = new Color (0.2f, 0.9f, 0.9f, 1f);
				} else if (critRoll <= nVar.PC) {
					TextHit.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
					Damage_Number.GetComponent<Text> ().color = new Color (1, 0, 0, 1f);
				} else {
					Damage_Number.GetComponent<Text> ().color = new Color (1, 1, 1, 1f);
				}
				TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
				Destroy (TextHit, 0.7f);

				// Random.Range(1, 5) gives 1 to 4, so one of the four hit sound flags is raised on
				// each hit.
				rSound = Random.Range (1, 5);
				if (rSound == 1) {
					nVar.Sound_Hit1 = 1;
				} else if (rSound == 2) {
					nVar.Sound_Hit2 = 1;
				} else if (rSound == 3) {
					nVar.Sound_Hit3 = 1;
				} else if (rSound == 4) {
					nVar.Sound_Hit4 = 1;
				}

				// Each hit pushes the enemy 3 units right, or 6 when nVar.PS_Pusher is 1; Update
				// then walks it back.
				if (nVar.PS_Pusher == 1) {
					Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + 6, Enemy_All.transform.position.y);
				} else {
					Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + 3, Enemy_All.transform.position.y);
				}
				// Only normal arrows flash the sprite red, and SetActionHit restores the tint
				// after 0.1 seconds.
				if (obj.gameObject.tag == "Arrow_Normal") {
					if (Enemy_Attack.activeInHierarchy == true) {
						Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.5f, 0.5f, 1f);
					} else {
						Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.5f, 0.5f, 1f);
					}
					StartCoroutine (SetActionHit ());
				} else if (obj.gameObject.tag == "Arrow_Fire") {
					// A new fire hit resets the count to 5 without starting a second chain. The
					// running chain reads the count only after its wait, so the first hit also
					// gets five ticks.
					if (Burn == false) {
						Burn = true;
						StartCoroutine (SetActionBurn ());
					}
					BurnCount = 5;
					Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
					Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
					Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
				} else if (obj.gameObject.tag == "Arrow_Frost") {
					// A frost count of 2 gives three 0.25-second waits, about 0.75 seconds of
					// slow. Further hits reset the count.
					if (Frost == false) {
						Frost = true;
						StartCoroutine (SetActionFrost ());
					}
					FrostCount = 2;
					Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
					Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
					Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
				}
				// When nVar.PS_MiniStun is 1, each hit has a 20 percent chance (rolls 1 to 20 out
				// of 100) to stop the enemy for 1.5 seconds.
				if (nVar.PS_MiniStun == 1 && Random.Range (1, 101) <= 20) {
					ES = 0;
					Enemy_All.transform.Find ("Stunned").gameObject.SetActive (true);
					StartCoroutine (SetActionStunned (1.5f));
				}
			}
		}
	}

	/// <summary>
	/// Runs every physics step while the enemy overlaps a ground effect. Each tag starts its
	/// coroutine only when its flag is clear, and that coroutine clears the flag, so damage lands
	/// once per coroutine period rather than every step.
	/// </summary>
	void OnTriggerStay2D (Collider2D obj) {
		if(obj.gameObject.tag == "Fire_Burn"){
			if (Burn_Ground == false) {
				Burn_Ground = true;
				StartCoroutine (SetActionBurn_Ground ());
			}
		}
		if(obj.gameObject.tag == "Ice_Ground"){
			if (Frost == false) {
				Frost = true;

				Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
				Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
				Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);

				StartCoroutine (SetActionFrost ());
			}
			// Standing in ice keeps topping the count back up to 2, so the slow lasts while the
			// enemy is inside and up to about 0.75 seconds after it leaves.
			FrostCount++;
			if (FrostCount > 2) {
				FrostCount = 2;
			}
		}
		if(obj.gameObject.tag == "RollingStone"){
			if (Stone_Ground == false) {
				Stone_Ground = true;
				// With nVar.PS_RollingStun set, the stun marker shows and SetActionRollingStone
				// waits 2.5 seconds instead of 0.75 before restoring speed.
				if (nVar.PS_RollingStun == 1) {
					Enemy_All.transform.Find ("Stunned").gameObject.SetActive (true);
				}
				StartCoroutine (SetActionRollingStone());
			}
		}
		if(obj.gameObject.tag == "Thunderbolt"){
			if (Bolt_Ground == false) {
				Bolt_Ground = true;
				StartCoroutine (SetActionBolt_Ground());
			}		
		}
		if(obj.gameObject.tag == "Trap_Ground"){
			if (Trap_Ground == false) {
				Trap_Ground = true;
				StartCoroutine (SetActionTrap_Ground());
			}
		}
		if(obj.gameObject.tag == "TrapNinja_Ground"){
			if (TrapNinja_Ground == false) {
				TrapNinja_Ground = true;
				// Random.Range(1, 26) gives 1 to 25, so 1 roll in 25 spawns an attack object 20
				// units left of the enemy for 0.75 seconds. The flag resets every 0.25 seconds, so
				// the roll repeats about four times a second while the enemy is inside.
				if (Random.Range (1, 26) == 25) {
					GameObject Attack_Ground = Instantiate (TrapNinjaAttack_Ground, new Vector3 (0, 0, 0), transform.rotation);
					Attack_Ground.transform.SetParent(GameObject.Find ("Enemy").transform, false);
					Attack_Ground.transform.position = new Vector2 (Enemy_All.transform.position.x - 20, Enemy_All.transform.position.y);
					Destroy(Attack_Ground, 0.75f);
					nVar.Sound_Slash = 1;
				}
				StartCoroutine (SetActionTrapNinja_Ground());
			}
		}
		// Touching that spawned attack object starts the push-and-stun sequence.
		if (obj.gameObject.tag == "TrapNinjaAttack_Ground") {
			if (TrapNinjaAtt_Ground == false) {
				TrapNinjaAtt_Ground = true;
				StartCoroutine (SetActionTrapNinjaAtt_Ground ());
			}
		}
	}

	/// <summary>
	/// Leaving fire or thunderbolt ground clears the flag at once, so re-entering can start a new
	/// tick even while an earlier one is still waiting.
	/// </summary>
	void OnTriggerExit2D (Collider2D obj)
	{
		if (obj.gameObject.tag == "Fire_Burn") {
			Burn_Ground = false;
		}
		if (obj.gameObject.tag == "Thunderbolt") {
			Bolt_Ground = false;
		}
	}

	/// <summary>
	/// Restores the hit flash after 0.1 seconds. The burn tint comes first, then the frost tint;
	/// otherwise white is applied to whichever of the attack or move sprites is active.
	/// </summary>
	IEnumerator SetActionHit () {
		yield return new WaitForSeconds (0.1f);
		if (Burn == true) {
			Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
			Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
			Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
		} else if (Frost == true) {
			Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
			Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
			Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
		} else if (Enemy_Attack.activeInHierarchy == true) {
			Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		} else {
			Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// One burn tick every 0.25 seconds: mAD rolled at 85 to 100 percent, times nVar.mAF, rounded
	/// up. For example, mAD 100 with a roll of 90 and mAF 1.5 gives 135. Each tick starts the next
	/// until the count runs out or HP reaches zero; the chain then restores the frost or white tint
	/// and clears Burn.
	/// </summary>
	IEnumerator SetActionBurn () {
		yield return new WaitForSeconds (0.25f);
		if(HP <= 0){
			BurnCount = 0;
		}
		if (Burn == true && BurnCount > 0) {
			int aDamage = nVar.mAD;
			aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
			aDamage = Mathf.CeilToInt (aDamage * nVar.mAF);
			HP -= aDamage;
			if (HP < 0) {
				HP = 0;
			}
			nVar.E_HP = HP;
			nVar.E_HP_Max = HP_Max;
			nVar.E_Name = eName.Replace ("_", " ");
			nVar.E_Status_Time = 3;

			GameObject TextHit = Instantiate (TextDamage, new Vector3 (Enemy_Move.transform.position.x, Enemy_Move.transform.position.y, 0), transform.rotation);
			TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
			GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
			Damage_Number.GetComponent<Text> ().text = "" + aDamage;
			Damage_Number.GetComponent<Text> ().color = new Color (1f, 0.8f, 0f, 1f);
			TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
			Destroy (TextHit, 0.5f);
			BurnCount--;
			StartCoroutine (SetActionBurn ());
		} else {
			if (Frost == true) {
				Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
				Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
				Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.9f, 1f, 1f);
			} else {
				Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			}
			Burn = false;
		}
	}

	/// <summary>
	/// Ground fire deals half a burn tick after 0.5 seconds. For example, a roll of 90 with mAF 2
	/// gives 180, halved to 90.
	/// </summary>
	IEnumerator SetActionBurn_Ground () {
		yield return new WaitForSeconds (0.5f);
		int aDamage = nVar.mAD;
		aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
		aDamage = Mathf.CeilToInt (aDamage * nVar.mAF);
		aDamage = Mathf.CeilToInt (aDamage * 0.5f);
		HP -= aDamage;
		if (HP < 0) {
			HP = 0;
		}
		nVar.E_HP = HP;
		nVar.E_HP_Max = HP_Max;
		nVar.E_Name = eName.Replace ("_", " ");
		nVar.E_Status_Time = 3;

		GameObject TextHit = Instantiate (TextDamage, new Vector3 (Enemy_Move.transform.position.x, Enemy_Move.transform.position.y, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + aDamage;
		Damage_Number.GetComponent<Text> ().color = new Color (1f, 0.8f, 0f, 1f);
		TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
		Destroy (TextHit, 0.5f);

		Burn_Ground = false;
	}

	/// <summary>
	/// Frost deals no damage. The chain only counts down every 0.25 seconds while Update reads
	/// Frost to slow movement, then restores the burn or white tint.
	/// </summary>
	IEnumerator SetActionFrost () {
		yield return new WaitForSeconds (0.25f);
		if(HP <= 0){
			FrostCount = 0;
		}
		if (Frost == true && FrostCount > 0) {
			FrostCount--;
			StartCoroutine (SetActionFrost ());
		} else {
			if (Burn == true) {
				Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
				Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
				Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (1f, 0.8f, 0f, 1f);
			} else {
				Enemy_Move.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				Enemy_Attack.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				Enemy_Death.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			}
			Frost = false;
		}
	}

	/// <summary>
	/// Damage lands at once with no wait: 85 to 100 percent of mAD times 1.75, plus an 8-unit push
	/// to the right. For example, a roll of 90 gives 157.5, rounded up to 158. The wait afterwards
	/// is the stun, after which knockback and speed are reset.
	/// </summary>
	IEnumerator SetActionRollingStone () {
		int aDamage = nVar.mAD;
		aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
		aDamage = Mathf.CeilToInt (aDamage * 1.75f);
		HP -= aDamage;
		if (HP < 0) {
			HP = 0;
		}
		nVar.E_HP = HP;
		nVar.E_HP_Max = HP_Max;
		nVar.E_Name = eName.Replace ("_", " ");
		nVar.E_Status_Time = 3;
		Enemy_All.transform.position = new Vector2 (Enemy_All.transform.position.x + 8, Enemy_All.transform.position.y);

		GameObject TextHit = Instantiate (TextDamage, new Vector3 (0, 0, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + aDamage;
		Damage_Number.GetComponent<Text> ().color = new Color (0.5f, 0.5f, 0.5f, 1f);
		TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
		Destroy (TextHit, 0.5f);
		nVar.Sound_StoneHit = 1;
		float sT = 0.75f;
		if (nVar.PS_RollingStun == 1) {
			sT = 2.5f;
		}
		yield return new WaitForSeconds (sT);
		Stone_Ground = false;
		Stone_KnockBack = false;
		Enemy_All.transform.Find ("Stunned").gameObject.SetActive (false);
		ES = ES_Max;
	}

	/// <summary>
	/// After 0.3 seconds, deals 85 to 100 percent of mAD times 3.25; a roll of 100 gives 325.
	/// </summary>
	IEnumerator SetActionBolt_Ground () {
		yield return new WaitForSeconds (0.3f);
		int aDamage = nVar.mAD;
		aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
		aDamage = Mathf.CeilToInt (aDamage * 3.25f);
		HP -= aDamage;
		if (HP < 0) {
			HP = 0;
		}
		nVar.E_HP = HP;
		nVar.E_HP_Max = HP_Max;
		nVar.E_Name = eName.Replace ("_", " ");
		nVar.E_Status_Time = 3;

		GameObject TextHit = Instantiate (TextDamage, new Vector3 (0, 0, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + aDamage;
		Damage_Number.GetComponent<Text> ().color = new Color (0.2f, 0.9f, 0.9f, 1f);
		TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
		Destroy (TextHit, 0.5f);

		nVar.Sound_Bolt = 1;
		Bolt_Ground = false;
	}

	/// <summary>
	/// After 0.35 seconds, deals a plain 85 to 100 percent roll of mAD; the times-one step leaves
	/// the value unchanged.
	/// </summary>
	IEnumerator SetActionTrap_Ground () {
		yield return new WaitForSeconds (0.35f);
		int aDamage = nVar.mAD;
		aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
		aDamage = Mathf.CeilToInt (aDamage * 1f);
		HP -= aDamage;
		if (HP < 0) {
			HP = 0;
		}
		nVar.E_HP = HP;
		nVar.E_HP_Max = HP_Max;
		nVar.E_Name = eName.Replace ("_", " ");
		nVar.E_Status_Time = 3;

		GameObject TextHit = Instantiate (TextDamage, new Vector3 (0, 0, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + aDamage;
		Damage_Number.GetComponent<Text> ().color = new Color (0.7f, 0.8f, 0.5f, 1f);
		TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
		Destroy (TextHit, 0.5f);

		rSound = Random.Range (1, 5);
		if (rSound == 1) {
			nVar.Sound_Hit1 = 1;
		} else if (rSound == 2) {
			nVar.Sound_Hit2 = 1;
		} else if (rSound == 3) {
			nVar.Sound_Hit3 = 1;
		} else if (rSound == 4) {
			nVar.Sound_Hit4 = 1;
		}

		Trap_Ground = false;
	}

	/// <summary>
	/// Only rearms the ninja trap roll, after 0.25 seconds.
	/// </summary>
	IEnumerator SetActionTrapNinja_Ground () {
		yield return new WaitForSeconds (0.25f);
		TrapNinja_Ground = false;
	}

	/// <summary>
	/// Hits at once for 4.25 times the roll, so 100 gives 425. After 0.2 seconds it ends the push
	/// and stuns the enemy for 1.5 seconds.
	/// </summary>
	IEnumerator SetActionTrapNinjaAtt_Ground () {
		int aDamage = nVar.mAD;
		aDamage = Random.Range (Mathf.CeilToInt (aDamage * 0.85f), Mathf.CeilToInt (aDamage * 1f) + 1);
		aDamage = Mathf.CeilToInt (aDamage * 4.25f);
		HP -= aDamage;
		if (HP < 0) {
			HP = 0;
		}
		nVar.E_HP = HP;
		nVar.E_HP_Max = HP_Max;
		nVar.E_Name = eName.Replace ("_", " ");
		nVar.E_Status_Time = 3;

		GameObject TextHit = Instantiate (TextDamage, new Vector3 (0, 0, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + aDamage;
		Damage_Number.GetComponent<Text> ().color = new Color (1f, 0, 0, 1f);
		TextHit.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
		TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 50);
		Destroy (TextHit, 0.5f);

		yield return new WaitForSeconds (0.2f);
		TrapNinjaAtt_Ground = false;
		ES = 0;
		Enemy_All.transform.Find ("Stunned").gameObject.SetActive (true);
		StartCoroutine (SetActionStunned (1.5f));
	}

	/// <summary>
	/// Holds speed at zero for sTime, then restores ES_Max. If the enemy is already dead, the stun
	/// marker is hidden at once.
	/// </summary>
	IEnumerator SetActionStunned (float sTime) {
		if (HP <= 0) {
			Enemy_All.transform.Find ("Stunned").gameObject.SetActive (false);
		}
		yield return new WaitForSeconds (sTime);
		Enemy_All.transform.Find ("Stunned").gameObject.SetActive (false);
		ES = ES_Max;
	}

	/// <summary>
	/// One enemy strike per EAS seconds: ED is taken from nVar.C_HP, which is clamped at 0, and
	/// nVar.UseG is set to 0. When nVar.PS_Powerful is 1, damage drops by 35 percent rounded up (ED
	/// 10 loses 4 and deals 6) and a block marker shows beside the warrior. A dead enemy stops
	/// before dealing damage and leaves Attack set.
	/// </summary>
	IEnumerator SetActionAttack () {
		yield return new WaitForSeconds (EAS);
		if (HP <= 0) {
			yield break;
		}
		int AD = ED;
		if (nVar.PS_Powerful == 1) {
			AD -= Mathf.CeilToInt(AD * 0.35f);
			GameObject Block_Name = Instantiate (Block, new Vector3 (Enemy_Move.transform.position.x, Enemy_Move.transform.position.y, 0), transform.rotation);
			Block_Name.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
			Block_Name.transform.position = new Vector2 (Warrior_Position.x - 40, Warrior_Position.y + 40);
			Destroy (Block_Name, 0.5f);
		}
		nVar.C_HP -= AD;
		if (nVar.C_HP <= 0) {
			nVar.C_HP = 0;
		}
		Attack = false;
		nVar.UseG = 0;
	}

	/// <summary>
	/// The warrior's blow every 0.3 seconds while in range: mAD times nVar.mC_D, then an 85 to 100
	/// percent roll, then the same crit rule as arrows. For example, mAD 100 with mC_D 1.5 gives
	/// 150, so the roll lands between 128 and 150.
	/// </summary>
	IEnumerator SetActionGetAttack () {
		yield return new WaitForSeconds (0.3f);
		int cDamage = nVar.mAD;
		cDamage = Mathf.CeilToInt (cDamage * nVar.mC_D);
		cDamage = Random.Range (Mathf.CeilToInt (cDamage * 0.85f), Mathf.CeilToInt (cDamage * 1f) + 1);
		int critRoll = Random.Range (1, 101);
		if (critRoll <= nVar.PC) {
			cDamage = Mathf.CeilToInt (cDamage * nVar.mAC);
		}
		HP -= cDamage;
		if (HP < 0) {
			HP = 0;
		}
		nVar.E_HP = HP;
		nVar.E_HP_Max = HP_Max;
		nVar.E_Name = eName.Replace ("_", " ");
		nVar.E_Status_Time = 3;

		GameObject TextHit = Instantiate (TextDamage, new Vector3 (Enemy_Move.transform.position.x, Enemy_Move.transform.position.y, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + cDamage;
		if (critRoll <= nVar.PC) {
			TextHit.transform.localScale = new Vector3 (1.3f, 1.3f, 1);
			Damage_Number.GetComponent<Text> ().color = new Color (1, 0, 0, 1f);
		} else {
			Damage_Number.GetComponent<Text> ().color = new Color (1, 1, 1, 1f);
		}
		TextHit.transform.position = new Vector2 (Enemy_Move.transform.position.x - 30, Enemy_Move.transform.position.y + 30);
		Destroy (TextHit, 0.5f);

		rSound = Random.Range (1, 5);
		if (rSound == 1) {
			nVar.Sound_Hit1 = 1;
		} else if (rSound == 2) {
			nVar.Sound_Hit2 = 1;
		} else if (rSound == 3) {
			nVar.Sound_Hit3 = 1;
		} else if (rSound == 4) {
			nVar.Sound_Hit4 = 1;
		}

		GetAttack = false;
	}

	/// <summary>
	/// Runs once on death. The boss sets nVar.Boss to 2, which kills every other enemy through
	/// Update. EXP and GOLD are added; if PXP reaches PXP_Max, the surplus carries over and at most
	/// one level is gained per kill.
	/// </summary>
	IEnumerator SetActionDeath () {
		if (eName == "The_Devil_Boss") {
			nVar.Boss = 2;
		}
		nVar.PXP += EXP;
		nVar.Gold += GOLD;
		// Below level 100 the level rises by one, PSP gains 2, and the next threshold becomes 8
		// times the level squared; reaching level 5, for example, sets it to 200. At level 100 the
		// level stays, and BaseDamage rises by 25 and BaseHP by 100 instead.
		if (nVar.PXP >= nVar.PXP_Max) {
			if (nVar.PXP > nVar.PXP_Max) {
				nVar.PXP -= nVar.PXP_Max;
			} else {
				nVar.PXP = 0;
			}
			if (nVar.PLV <= 99) {
				nVar.PLV += 1;
				nVar.PSP += 2;
				nVar.PXP_Max = 8 * nVar.PLV * nVar.PLV;
				nVar.PLV_Effect = 1;
				nVar.PLV_Up = 1;
				nVar.Sound_LevelupPlayer = 1;
			} else {
				nVar.BaseDamage += 25;
				nVar.BaseHP += 100;
				nVar.PLV = 100;
				nVar.PLV_Effect = 1;
				nVar.PLV_Up = 1;
				nVar.Sound_LevelupPlayer = 1;
			}
		}

		// The EXP text appears 10 left of and 50 above nVar.PP and disappears after 0.7 seconds.
		GameObject TextHit = Instantiate (TextExp, new Vector3 (nVar.PP.x, nVar.PP.y, 0), transform.rotation);
		TextHit.transform.SetParent (GameObject.Find ("Text_Damage_Store").transform, false);
		TextHit.transform.position = new Vector2 (nVar.PP.x - 10, nVar.PP.y + 50);
		GameObject Damage_Number = TextHit.transform.Find ("Text_Red").gameObject;
		Damage_Number.GetComponent<Text> ().text = "" + EXP + "经验值";
		Damage_Number.GetComponent<Text> ().color = new Color (0.9f, 0.7f, 0f, 1f);
		Destroy (TextHit, 0.7f);

		Enemy_All.transform.Find ("Stunned").gameObject.SetActive (false);
		// The corpse stays for 2.5 seconds while the death sprite shows, and then Enemy_All is
		// destroyed.
		yield return new WaitForSeconds (2.5f);

		Destroy (Enemy_All);
	}
}

/*
 * Handles the player's collisions: buying shields, hearts and green potions with collected coins,
 * spending a shield, green potion or hp on hazards, restarting or ending the run, and advancing
 * levels. Awake loads the counters from PlayerPrefs into static fields. OnTriggerEnter runs as a
 * coroutine so the death branches can wait before loading a scene, and Update writes five counters
 * back every frame. The statics and saved keys are shared state: other scripts read TotalShields
 * and TotalHp, and the saved level index picks the scene a death reloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collider script.
/// </summary>
[Serializable]
public class ColliderScript : MonoBehaviour
{
	/// <summary>
	/// Counters are static, so every instance shares them; Awake reloads them from PlayerPrefs
	/// whenever this component wakes.
	/// </summary>
	public static int shields;
	public static int hp;
	/// <summary>
	/// Zero-based level index: 0 maps to scene "Level 1" and 11 to "Level 12"; touching EndLevel
	/// advances it.
	/// </summary>
	public static int level;
	public static int Coins;
	/// <summary>
	/// Flag read from "SaveWin": on game over, 1 loads "MenuWin" and 0 loads "Menu"; any other
	/// value loads neither.
	/// </summary>
	public static int Win;
	public static int GreenPotion;
	public AudioClip ShieldSon;
	public AudioClip DeadSon;
	public AudioClip VieSon;
	public AudioClip CoinSon;
	public AudioClip GreenBlocDestroySon;
	public AudioClip bateau;

	/// <summary>
	/// The score ghost.
	/// </summary>
	public static int ScoreGhost = +1000;
	/// <summary>
	/// The score shield.
	/// </summary>
	public static int ScoreShield = +500;
	/// <summary>
	/// The score vie.
	/// </summary>
	public static int ScoreVie = +1000;
	/// <summary>
	/// The score (pieces).
	/// </summary>
	public static int scorePieces = 10;
	/// <summary>
	/// Current run score, saved as "Sauvegarde" and reset to 0 on game over.
	/// </summary>
	public static int score;
	public static int TotalScore;
	/// <summary>
	/// Popup prefabs are spawned at the player's position; those spawned here are destroyed after
	/// one second, except DoudouDead and GameOverPicture, which stay.
	/// </summary>
	public GameObject GhostScorePicture;
	public GameObject ShieldScorePicture;
	public GameObject VietScorePicture;
	public GameObject PiecesScorePicture;
	public GameObject LostBluePotionPicture;
	public GameObject LostRedPotionPicture;
	public GameObject GameOverPicture;
	public GameObject DoudouDead;
	public GameObject CoinsScorePicture;
	public GameObject NoMoneyBluePotions;
	public GameObject NoMoneyRedPotions;
	public GameObject MoinsCinqGoldPicture;
	public GameObject MoinsCinquanteGoldPicture;
	public GameObject MoinsDixGoldPicture;
	public GameObject PlusCinqPicture;
	public GameObject LostGreenPotionPicture;
	public GameObject GreenPotionScorePicture;
	public GameObject NoMoneyGreenPotions;

	public virtual void Awake()
	{
		// A key missing from PlayerPrefs reads as 0, so a first run starts with no shields, coins
		// or hp at level index 0; writing shields and green potions straight back creates those
		// keys.
		Win = PlayerPrefs.GetInt("SaveWin");
		shields = PlayerPrefs.GetInt("TotalShields");
		PlayerPrefs.SetInt("TotalShields", shields);
		GreenPotion = PlayerPrefs.GetInt("TotalGreenPotion");
		PlayerPrefs.SetInt("TotalGreenPotion", GreenPotion);
		hp = PlayerPrefs.GetInt("TotalHp");
		TotalScore = PlayerPrefs.GetInt("scoreSauvegarde");
		score = PlayerPrefs.GetInt("Sauvegarde");
		level = PlayerPrefs.GetInt("level");
		Coins = PlayerPrefs.GetInt("Coins");
	}

	/// <summary>
	/// Unity runs a trigger message that returns IEnumerator as a coroutine, which lets the death
	/// branches yield before switching scenes. Each branch tests a different tag, so one contact
	/// runs at most one of them.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider objectInfo)
	{
		// Coins cost nothing: each adds 10 to score and one coin, saved at once.
		if(objectInfo.gameObject.tag == "piece") {
			GameObject tempPieces = (GameObject)UnityEngine.Object.Instantiate(PiecesScorePicture, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(tempPieces, 1);
			GetComponent<AudioSource>().PlayOneShot(this.CoinSon);
			UnityEngine.Object.Destroy(objectInfo.gameObject);
			score += scorePieces;
			Coins++;
			PlayerPrefs.SetInt("Coins", Coins);
		}

		if(objectInfo.gameObject.tag == "Shield") {
			// A shield costs 10 coins: with 12 coins the player pays, keeps 2, scores 500 and
			// gains one shield; with 9 only a refusal popup shows and the pickup stays in the
			// scene.
			if(Coins >= 10) {
				GameObject tempShield = (GameObject)UnityEngine.Object.Instantiate(ShieldScorePicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempShield, 1);
				GameObject tempMoinsDixGold = (GameObject)UnityEngine.Object.Instantiate(MoinsDixGoldPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempMoinsDixGold, 1);
				Coins -= 10;
				PlayerPrefs.SetInt("Coins", Coins);
				GetComponent<AudioSource>().PlayOneShot(this.ShieldSon);
				UnityEngine.Object.Destroy(objectInfo.gameObject);
				score += ScoreShield;
				// The new shield count is saved by Update on the next frame.
				shields++;
			} else {
				GameObject tempNoMoneyBluePotions = (GameObject)UnityEngine.Object.Instantiate(NoMoneyBluePotions, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempNoMoneyBluePotions, 1);
			}
		}

		if(objectInfo.gameObject.tag == "Coeur") {
			// A heart costs 50 coins and adds one hp, which is saved immediately; with fewer coins
			// the heart is left in place.
			if(Coins >= 50) {
				Coins -= 50;
				GameObject tempVie = (GameObject)UnityEngine.Object.Instantiate(VietScorePicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempVie, 1);
				GameObject tempMoinsCinquanteGold = (GameObject)UnityEngine.Object.Instantiate(MoinsCinquanteGoldPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempMoinsCinquanteGold, 1);
				GetComponent<AudioSource>().PlayOneShot(this.VieSon);
				UnityEngine.Object.Destroy(objectInfo.gameObject);
				score += ScoreVie;
				hp++;
				PlayerPrefs.SetInt("TotalHp", hp);
			} else {
				GameObject tempNoMoneyRedPotions = (GameObject)UnityEngine.Object.Instantiate(NoMoneyRedPotions, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempNoMoneyRedPotions, 1);
			}
		}

		if(objectInfo.gameObject.tag == "Ghost") {
			Handheld.Vibrate();

			// The lost-hp popup appears whenever hp is at least 1, before it is known whether a
			// shield will absorb the hit.
			if(hp >= 1) {
				GameObject tempLostRedPotion = (GameObject)UnityEngine.Object.Instantiate(LostRedPotionPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempLostRedPotion, 1);
			}

			// A shield absorbs the hit: it is spent and saved, the ghost is destroyed and 1000
			// points are added.
			if(shields > 0) {
				GameObject tempLostBluePotion = (GameObject)UnityEngine.Object.Instantiate(LostBluePotionPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempLostBluePotion, 1);
				GameObject tempGhost = (GameObject)UnityEngine.Object.Instantiate(GhostScorePicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempGhost, 1);
				GetComponent<AudioSource>().PlayOneShot(this.DeadSon);
				UnityEngine.Object.Destroy(objectInfo.gameObject);
				score += ScoreGhost;
				shields--;
				PlayerPrefs.SetInt("TotalShields", shields);
			} else {
				// With no shield the player is hidden, its SphereCollider and AudioSource are
				// switched off, a count of zero or less is set to 0, and one hp is lost and saved.
				gameObject.GetComponent<Renderer>().enabled = false;
				gameObject.GetComponent<SphereCollider>().enabled = false;
				gameObject.GetComponent<AudioSource>().enabled = false;
				shields = 0;
				hp--;
				PlayerPrefs.SetInt("TotalShields", shields);
				PlayerPrefs.SetInt("TotalHp", hp);
				UnityEngine.Object.Instantiate(DoudouDead, transform.position, transform.rotation);
				// Leaves the DoudouDead prefab on screen for one second before any scene change.
				yield return new WaitForSeconds(1);

				// hp of 0 or more reloads the scene for the saved level index: with hp 2 a hit
				// leaves 1 and, at level 3, loads "Level 4". An index outside 0 to 11 matches no
				// branch and loads nothing.
				if(hp >= 0) {
					PlayerPrefs.SetInt("TotalHp", hp);

					if(level == 0) {
						Application.LoadLevel("Level 1");
					}

					if(level == 1) {
						Application.LoadLevel("Level 2");
					}

					if(level == 2) {
						Application.LoadLevel("Level 3");
					}

					if(level == 3) {
						Application.LoadLevel("Level 4");
					}

					if(level == 4) {
						Application.LoadLevel("Level 5");
					}

					if(level == 5) {
						Application.LoadLevel("Level 6");
					}

					if(level == 6) {
						Application.LoadLevel("Level 7");
					}

					if(level == 7) {
						Application.LoadLevel("Level 8");
					}

					if(level == 8) {
						Application.LoadLevel("Level 9");
					}

					if(level == 9) {
						Application.LoadLevel("Level 10");
					}

					if(level == 10) {
						Application.LoadLevel("Level 11");
					}

					if(level == 11) {
						Application.LoadLevel("Level 12");
					}
				}

				// Below zero the run ends: with hp 0 a hit gives -1, so hp and score are reset to
				// 0 and saved before a menu is loaded.
				if(hp < 0) {
					hp = 0;
					score = 0;
					UnityEngine.Object.Instantiate(GameOverPicture, transform.position, transform.rotation);
					PlayerPrefs.SetInt("TotalHp", hp);
					PlayerPrefs.SetInt("Sauvegarde", score);
					// Realtime waits ignore timeScale, so the coroutine still resumes while the
					// game is paused; timeScale is set back to 1 before the menu loads so the next
					// scene does not start paused.
					Time.timeScale = 0;
					yield return new WaitForSecondsRealtime(0.001f);
					Time.timeScale = 1;

					if(Win == 0) {
						Application.LoadLevel("Menu");
					}

					if(Win == 1) {
						Application.LoadLevel("MenuWin");
					}
				}
			}
		}

		// Walls have no shield check: every contact costs one hp and follows the same restart or
		// game-over path as an unshielded ghost.
		if(objectInfo.gameObject.tag == "Murs") {
			if(hp >= 1) {
				GameObject tempLostRed2Potion = (GameObject)UnityEngine.Object.Instantiate(LostRedPotionPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempLostRed2Potion, 1);
			}

			Handheld.Vibrate();
			// The lowered hp reaches PlayerPrefs through Update on later frames and again in the
			// hp >= 0 branch below.
			hp--;
			PlayerPrefs.SetInt("TotalShields", shields);
			UnityEngine.Object.Instantiate(DoudouDead, transform.position, transform.rotation);
			gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<SphereCollider>().enabled = false;
			gameObject.GetComponent<AudioSource>().enabled = false;
			yield return new WaitForSeconds(1);

			if(hp >= 0) {
				PlayerPrefs.SetInt("TotalHp", hp);

				if(level == 0) {
					Application.LoadLevel("Level 1");
				}

				if(level == 1) {
					Application.LoadLevel("Level 2");
				}

				if(level == 2) {
					Application.LoadLevel("Level 3");
				}

				if(level == 3) {
					Application.LoadLevel("Level 4");
				}

				if(level == 4) {
					Application.LoadLevel("Level 5");
				}

				if(level == 5) {
					Application.LoadLevel("Level 6");
				}

				if(level == 6) {
					Application.LoadLevel("Level 7");
				}

				if(level == 7) {
					Application.LoadLevel("Level 8");
				}

				if(level == 8) {
					Application.LoadLevel("Level 9");
				}

				if(level == 9) {
					Application.LoadLevel("Level 10");
				}

				if(level == 10) {
					Application.LoadLevel("Level 11");
				}

				if(level == 11) {
					Application.LoadLevel("Level 12");
				}
			}

			if(hp < 0) {
				UnityEngine.Object.Instantiate(GameOverPicture, transform.position, transform.rotation);
				hp = 0;
				score = 0;
				PlayerPrefs.SetInt("Sauvegarde", score);
				PlayerPrefs.SetInt("TotalHp", hp);
				Time.timeScale = 0;
				yield return new WaitForSecondsRealtime(0.001f);
				Time.timeScale = 1;

				if(Win == 0) {
					Application.LoadLevel("Menu");
				}

				if(Win == 1) {
					Application.LoadLevel("MenuWin");
				}
			}
		}

		// A green potion costs 10 coins like a shield and uses the shield's score and sound; the
		// new count is saved by Update.
		if(objectInfo.gameObject.tag == "GreenPotion") {
			if(Coins >= 10) {
				GameObject tempGreenPotionScore2 = (GameObject)UnityEngine.Object.Instantiate(GreenPotionScorePicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempGreenPotionScore2, 1);
				GameObject tempMoinsDixGold2 = (GameObject)UnityEngine.Object.Instantiate(MoinsDixGoldPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempMoinsDixGold2, 1);
				Coins -= 10;
				PlayerPrefs.SetInt("Coins", Coins);
				GetComponent<AudioSource>().PlayOneShot(this.ShieldSon);
				UnityEngine.Object.Destroy(objectInfo.gameObject);
				score += ScoreShield;
				GreenPotion++;
			} else {
				GameObject tempNoMoneyGreenPotions = (GameObject)UnityEngine.Object.Instantiate(NoMoneyGreenPotions, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempNoMoneyGreenPotions, 1);
			}
		}

		// Green blocks follow the ghost rules but are cleared by spending a green potion instead
		// of a shield, scoring ScoreGhost.
		if(objectInfo.gameObject.tag == "GreenBloc") {
			Handheld.Vibrate();

			if(hp >= 1) {
				GameObject tempLostRed3Potion = (GameObject)UnityEngine.Object.Instantiate(LostRedPotionPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempLostRed3Potion, 1);
			}

			if(GreenPotion > 0) {
				GetComponent<AudioSource>().PlayOneShot(this.GreenBlocDestroySon);
				GameObject tempLostGreenPotion = (GameObject)UnityEngine.Object.Instantiate(LostGreenPotionPicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempLostGreenPotion, 1);
				GameObject tempGreenPotionScore = (GameObject)UnityEngine.Object.Instantiate(GhostScorePicture, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(tempGreenPotionScore, 1);
				UnityEngine.Object.Destroy(objectInfo.gameObject);
				score += ScoreGhost;
				GreenPotion--;
				PlayerPrefs.SetInt("TotalGreenPotion", GreenPotion);
			} else {
				gameObject.GetComponent<Renderer>().enabled = false;
				gameObject.GetComponent<SphereCollider>().enabled = false;
				gameObject.GetComponent<AudioSource>().enabled = false;
				// Sets a count of zero or less to 0 before it is saved.
				GreenPotion = 0;
				hp--;
				PlayerPrefs.SetInt("TotalGreenPotion", GreenPotion);
				PlayerPrefs.SetInt("TotalHp", hp);
				UnityEngine.Object.Instantiate(DoudouDead, transform.position, transform.rotation);
				yield return new WaitForSeconds(1);

				if(hp >= 0) {
					PlayerPrefs.SetInt("TotalHp", hp);

					if(level == 0) {
						Application.LoadLevel("Level 1");
					}

					if(level == 1) {
						Application.LoadLevel("Level 2");
					}

					if(level == 2) {
						Application.LoadLevel("Level 3");
					}

					if(level == 3) {
						Application.LoadLevel("Level 4");
					}

					if(level == 4) {
						Application.LoadLevel("Level 5");
					}

					if(level == 5) {
						Application.LoadLevel("Level 6");
					}

					if(level == 6) {
						Application.LoadLevel("Level 7");
					}

					if(level == 7) {
						Application.LoadLevel("Level 8");
					}

					if(level == 8) {
						Application.LoadLevel("Level 9");
					}

					if(level == 9) {
						Application.LoadLevel("Level 10");
					}

					if(level == 10) {
						Application.LoadLevel("Level 11");
					}

					if(level == 11) {
						Application.LoadLevel("Level 12");
					}
				}

				if(hp < 0) {
					hp = 0;
					score = 0;
					UnityEngine.Object.Instantiate(GameOverPicture, transform.position, transform.rotation);
					PlayerPrefs.SetInt("TotalHp", hp);
					PlayerPrefs.SetInt("Sauvegarde", score);
					Time.timeScale = 0;
					yield return new WaitForSecondsRealtime(0.001f);
					Time.timeScale = 1;

					if(Win == 0) {
						Application.LoadLevel("Menu");
					}

					if(Win == 1) {
						Application.LoadLevel("MenuWin");
					}
				}
			}
		}

		// Finishing a level saves the next index: leaving level 10 stores 11 and loads "Stage
		// Complete"; leaving level 11 stores 12 and loads "lv12Finish".
		if(objectInfo.gameObject.tag == "EndLevel") {
			level++;
			PlayerPrefs.SetInt("level", level);

			if(level < 12) {
				Application.LoadLevel("Stage Complete");
			}

			if(level >= 12) {
				Application.LoadLevel("lv12Finish");
			}
		}
	}

	/// <summary>
	/// Saving every frame keeps PlayerPrefs in step with the statics, including changes such as
	/// shield and green-potion purchases that are not saved where they happen.
	/// </summary>
	public virtual void Update()
	{
		PlayerPrefs.SetInt("TotalShields", shields);
		PlayerPrefs.SetInt("TotalHp", hp);
		PlayerPrefs.SetInt("Sauvegarde", score);
		PlayerPrefs.SetInt("Coins", Coins);
		PlayerPrefs.SetInt("TotalGreenPotion", GreenPotion);
	}
}

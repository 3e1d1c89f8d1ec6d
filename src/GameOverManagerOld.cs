/*
 * Runs the end-of-run sequence: the GameOver coroutine first pays lifetime milestone rewards, then
 * destroys every object tagged DestroyOnGameOver and reveals the result screen in four steps half
 * a second apart, ending with the menu and restart objects. CheckAchievements copies five lifetime
 * totals from PlayerPrefs into fields and hands each one to its own check method. Each check maps
 * its total onto a tier from 1 to 10 through a ladder of thresholds, pays the coinsReward entries
 * for every tier between the stored tier and the new one into the TotalCoins preference, and
 * stores the new tier under its own ACH key. The fields i and limit are shared by all five checks
 * and by the destroy loop in GameOver, so every user sets i before reading it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A MonoBehaviour, so it lives on a GameObject in the scene, and its public fields are filled in
/// through the Inspector.
/// </summary>
[Serializable]
public class GameOverManagerOld : MonoBehaviour
{

	/// <summary>
	/// Shown on its own before the first wait; the objects after it are revealed in pairs.
	/// </summary>
	public GameObject gameOverTextureObj;

	/// <summary>
	/// Each label object is activated in the same frame as its matching numbers object, so a label
	/// never appears without its value.
	/// </summary>
	public GameObject coinsTextureObj;
	public GameObject coinsNumbersTextureObj;
	public GameObject distanceTextureObj;
	public GameObject distanceNumbersTextureObj;
	public GameObject scoreTextureObj;
	public GameObject scoreNumbersTextureObj;
	public GameObject menuTextureObj;
	public GameObject restartTextureObj;
	/// <summary>
	/// Lifetime totals copied from PlayerPrefs by CheckAchievements. Each check method reads only
	/// its own field, so the copy has to happen before that check runs.
	/// </summary>
	public float totalDistance;
	public float totalJumpHeight;
	public float totalJumpDistance;
	public int totalNearbyCars;
	public int totalCollectedCoins;
	/// <summary>
	/// Shared cursor. Each check method loads it with the stored tier and advances it while paying
	/// rewards, and GameOver then reuses it as the destroy loop counter. After any call it holds
	/// whatever the last user left in it.
	/// </summary>
	public int i;
	/// <summary>
	/// Tier reached by the most recent check, from 1 to 10. It is only meaningful inside the branch
	/// that set it.
	/// </summary>
	public int limit;
	public string[] TotalJumpHeightID;
	public string[] TotalJumpDistanceID;
	public string[] TotalDistanceID;
	public string[] TotalNearbyCarsID;
	public string[] TotalCollectedCoinsID;
	/// <summary>
	/// Reward for each tier, indexed by tier minus one. The checks read indices 0 through 9, so the
	/// array needs at least ten entries, or the payout at a high tier throws
	/// IndexOutOfRangeException.
	/// </summary>
	public int[] coinsReward;
	public GameObject interstitialAd;
	// Use this for initialization
	public virtual void Start()
	{
	}

	/// <summary>
	/// Calling this directly only creates the iterator and runs nothing, so it must be started with
	/// StartCoroutine. Everything up to the first wait, including the reward payout, runs at once
	/// inside that StartCoroutine call. Disabling the object during the waits would stop the
	/// reveal, but the coins would already be stored.
	/// </summary>
	public virtual IEnumerator GameOver()
	{
		// This local hides the field of the same name, which is why the destroy loop below has to
		// write this.i.
		int i;
		GameObject[] DestroyedSpawnTriggersORRoadTiles; //spawn triggers, roadtiles destroyed
		// GameState has saved the lifetime totals by now, so the milestones are paid from them.
		CheckAchievements();
		// The integer overload of Random.Range excludes its maximum, so this gives 1, 2 or 3.
		i = UnityEngine.Random.Range(1, 4);
		// Returns an empty array when nothing carries the tag, and the loop then does nothing. If
		// the tag is not defined in the project, Unity throws instead.
		DestroyedSpawnTriggersORRoadTiles = GameObject.FindGameObjectsWithTag("DestroyOnGameOver");
		for (this.i = 0; this.i < DestroyedSpawnTriggersORRoadTiles.Length; this.i++)
		{
			// Destroy is deferred until the end of the current frame, so these objects still exist
			// until the first wait below.
			Destroy(DestroyedSpawnTriggersORRoadTiles[this.i]);
		}
		// Four reveal steps, each half a second apart, put the menu and restart objects on screen
		// two seconds after the coroutine starts.
		gameOverTextureObj.active = true;
		// WaitForSeconds counts scaled time. If Time.timeScale is zero, the coroutine stays here
		// and none of the later objects appear.
		yield return new WaitForSeconds(0.5f);
		coinsTextureObj.active = true;
		coinsNumbersTextureObj.active = true;
		yield return new WaitForSeconds(0.5f);
		distanceTextureObj.active = true;
		distanceNumbersTextureObj.active = true;
		yield return new WaitForSeconds(0.5f);
		scoreTextureObj.active = true;
		scoreNumbersTextureObj.active = true;
		yield return new WaitForSeconds(0.5f);
		// Menu and restart are activated last, so they cannot be clicked until the whole result
		// sequence has played.
		menuTextureObj.active = true;
		restartTextureObj.active = true;
		// Runs after the buttons are shown. The body in this class is empty, so any effect here
		// comes from an override.
		ChekInternet();
		yield break;
	}

	/// <summary>
	/// Empty virtual hook that GameOver calls as its final step.
	/// </summary>
	public virtual void ChekInternet()
	{
	}

	/// <summary>
	/// Each total is read just before its own check. A missing key reads as 0, which is below every
	/// first threshold, so a fresh profile earns nothing. All five checks add to the same
	/// TotalCoins key, so payouts from one call stack up.
	/// </summary>
	public virtual void CheckAchievements()
	{
		totalJumpHeight = PlayerPrefs.GetFloat("TotalJumpHeight", 0);
		CheckTotalJumpHeight();
		totalJumpDistance = PlayerPrefs.GetFloat("TotalJumpDistance", 0);
		CheckTotalJumpDistance();
		totalDistance = PlayerPrefs.GetFloat("TotalDistance", 0);
		CheckTotalDistance();
		totalNearbyCars = PlayerPrefs.GetInt("TotalNearbyCars", 0);
		CheckTotalNearbyCars();
		totalCollectedCoins = PlayerPrefs.GetInt("TotalCollectedCoins", 0);
		CheckTotalCollectedCoins();
	}

	public virtual void CheckAllScores()
	{
	}

	/// <summary>
	/// Tests thresholds from highest to lowest, so the first match wins. Totals of 10, 50, 100,
	/// 200, 500, 1000, 2000, 5000, 10000 and 50000 give tiers 1 to 10. Example: a stored tier of 3
	/// with a total of 1200 reaches tier 6. The code pays coinsReward[3], [4] and [5], then stores
	/// 6.
	/// </summary>
	public virtual void CheckTotalJumpHeight()
	{
		// Tier 10 is the top. Once it is stored, the whole ladder is skipped and this category
		// pays nothing more.
		if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < 10)
		{
			// Rewards are indexed by tier minus one, so the stored tier is also the index of the
			// first unpaid reward.
			i = PlayerPrefs.GetInt("TotalJumpHeightACH", 0);
			// Top rung. With a stored 9, the else branch pays coinsReward[9] alone. With a stored
			// 0, the loop pays all ten entries, indices 0 to 9.
			if (totalJumpHeight >= 50000)
			{
				limit = 10;
				// True only when the stored tier is below the tier just reached. An equal or
				// higher stored tier pays nothing.
				if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
				{
					// When exactly one tier is gained, i already equals limit - 1, so the else
					// branch pays the same single reward the loop would have paid.
					if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
					{
						while (i < limit)
						{
							// Each pass reads TotalCoins again, so the rewards add up. A missing
							// key counts as 5000 on the first read only, because the first write
							// creates it.
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							i++;
						}
					}
					else
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
					}
				}
				// Written whenever this rung is reached, whether or not anything was paid.
				// Afterwards the stored tier equals the rung just matched.
				PlayerPrefs.SetInt("TotalJumpHeightACH", 10);
			}
			else
			{
				// Every lower rung repeats the same pattern with limit one smaller. Tier 9 covers
				// totals from 10000 up to just under 50000.
				if (totalJumpHeight >= 10000)
				{
					limit = 9;
					if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
					{
						if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
						{
							while (i < limit)
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								i++;
							}
						}
						else
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
						}
					}
					PlayerPrefs.SetInt("TotalJumpHeightACH", 9);
				}
				else
				{
					// The test is >=, so a total of exactly 5000 meets this rung and reaches tier
					// 8, not tier 7.
					if (totalJumpHeight >= 5000)
					{
						limit = 8;
						if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
						{
							if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
							{
								while (i < limit)
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									i++;
								}
							}
							else
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							}
						}
						PlayerPrefs.SetInt("TotalJumpHeightACH", 8);
					}
					else
					{
						// Example: a stored 6 with a total of 3000 reaches tier 7. Since 6 equals
						// limit - 1, the else branch pays coinsReward[6] and stores 7.
						if (totalJumpHeight >= 2000)
						{
							limit = 7;
							if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
							{
								if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
								{
									while (i < limit)
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										i++;
									}
								}
								else
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								}
							}
							PlayerPrefs.SetInt("TotalJumpHeightACH", 7);
						}
						else
						{
							if (totalJumpHeight >= 1000)
							{
								limit = 6;
								if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
								{
									if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
									{
										while (i < limit)
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											i++;
										}
									}
									else
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									}
								}
								PlayerPrefs.SetInt("TotalJumpHeightACH", 6);
							}
							else
							{
								if (totalJumpHeight >= 500)
								{
									limit = 5;
									if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
									{
										if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
										{
											while (i < limit)
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												i++;
											}
										}
										else
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										}
									}
									PlayerPrefs.SetInt("TotalJumpHeightACH", 5);
								}
								else
								{
									// Tier 4 starts at 200. A stored 1 here runs the loop for i =
									// 1, 2 and 3, paying three rewards before 4 is stored.
									if (totalJumpHeight >= 200)
									{
										limit = 4;
										if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
										{
											if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
											{
												while (i < limit)
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													i++;
												}
											}
											else
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											}
										}
										PlayerPrefs.SetInt("TotalJumpHeightACH", 4);
									}
									else
									{
										if (totalJumpHeight >= 100)
										{
											limit = 3;
											if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
											{
												if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
												{
													while (i < limit)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
														i++;
													}
												}
												else
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												}
											}
											PlayerPrefs.SetInt("TotalJumpHeightACH", 3);
										}
										else
										{
											if (totalJumpHeight >= 50)
											{
												limit = 2;
												if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
												{
													if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) < limit - 1)
													{
														while (i < limit)
														{
															PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
															i++;
														}
													}
													else
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
												}
												PlayerPrefs.SetInt("TotalJumpHeightACH", 2);
											}
											else
											{
												// The bottom rung has no loop. Tier 1 is paid only
												// when the stored tier is 0 or less, and with a
												// stored 0 that pays coinsReward[0]. Below 10 no
												// rung matches, and neither the coins nor the stored
												// tier change.
												if (totalJumpHeight >= 10)
												{
													limit = 1;
													if (PlayerPrefs.GetInt("TotalJumpHeightACH", 0) <= limit - 1)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
													// Stored even when the branch above paid nothing,
													// matching the other rungs.
													PlayerPrefs.SetInt("TotalJumpHeightACH", 1);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same tier and payout scheme as CheckTotalJumpHeight, driven by totalJumpDistance and the
	/// TotalJumpDistanceACH key. Thresholds of 50, 250, 500, 1000, 2500, 5000, 10000, 20000, 50000
	/// and 100000 give tiers 1 to 10. Each category keeps its own stored tier, so the same
	/// coinsReward index can be paid once per category.
	/// </summary>
	public virtual void CheckTotalJumpDistance()
	{
		// Skips the ladder once tier 10 is stored for jump distance.
		if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < 10)
		{
			// Starts the shared cursor at the stored jump distance tier, overwriting whatever the
			// jump height check left in it.
			i = PlayerPrefs.GetInt("TotalJumpDistanceACH", 0);
			// The top rung for jump distance needs twice the 50000 that tier 10 of jump height
			// needs.
			if (totalJumpDistance >= 100000)
			{
				limit = 10;
				if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
				{
					if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
					{
						while (i < limit)
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							i++;
						}
					}
					else
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
					}
				}
				PlayerPrefs.SetInt("TotalJumpDistanceACH", 10);
			}
			else
			{
				// Example: a stored 7 with a distance of 60000 reaches tier 9. Since 7 is below
				// limit - 1, the loop pays coinsReward[7] and [8] and stores 9.
				if (totalJumpDistance >= 50000)
				{
					limit = 9;
					if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
					{
						if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
						{
							while (i < limit)
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								i++;
							}
						}
						else
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
						}
					}
					PlayerPrefs.SetInt("TotalJumpDistanceACH", 9);
				}
				else
				{
					if (totalJumpDistance >= 20000)
					{
						limit = 8;
						if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
						{
							if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
							{
								while (i < limit)
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									i++;
								}
							}
							else
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							}
						}
						PlayerPrefs.SetInt("TotalJumpDistanceACH", 8);
					}
					else
					{
						// Tier 7 covers distances from 10000 up to just under 20000.
						if (totalJumpDistance >= 10000)
						{
							limit = 7;
							if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
							{
								if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
								{
									while (i < limit)
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										i++;
									}
								}
								else
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								}
							}
							PlayerPrefs.SetInt("TotalJumpDistanceACH", 7);
						}
						else
						{
							if (totalJumpDistance >= 5000)
							{
								limit = 6;
								if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
								{
									if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
									{
										while (i < limit)
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											i++;
										}
									}
									else
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									}
								}
								PlayerPrefs.SetInt("TotalJumpDistanceACH", 6);
							}
							else
							{
								// Tier 5 covers distances from 2500 up to just under 5000.
								if (totalJumpDistance >= 2500)
								{
									limit = 5;
									if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
									{
										if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
										{
											while (i < limit)
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												i++;
											}
										}
										else
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										}
									}
									PlayerPrefs.SetInt("TotalJumpDistanceACH", 5);
								}
								else
								{
									if (totalJumpDistance >= 1000)
									{
										limit = 4;
										if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
										{
											if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
											{
												while (i < limit)
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													i++;
												}
											}
											else
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											}
										}
										PlayerPrefs.SetInt("TotalJumpDistanceACH", 4);
									}
									else
									{
										// Example: a stored 0 with a distance of 700 reaches tier
										// 3, and the loop pays coinsReward[0], [1] and [2].
										if (totalJumpDistance >= 500)
										{
											limit = 3;
											if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
											{
												if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
												{
													while (i < limit)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
														i++;
													}
												}
												else
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												}
											}
											PlayerPrefs.SetInt("TotalJumpDistanceACH", 3);
										}
										else
										{
											if (totalJumpDistance >= 250)
											{
												limit = 2;
												if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
												{
													if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) < limit - 1)
													{
														while (i < limit)
														{
															PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
															i++;
														}
													}
													else
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
												}
												PlayerPrefs.SetInt("TotalJumpDistanceACH", 2);
											}
											else
											{
												// From a stored 0, a distance of at least 50 but
												// under 250 pays coinsReward[0] and stores 1.
												// Anything under 50 leaves both keys untouched.
												if (totalJumpDistance >= 50)
												{
													limit = 1;
													if (PlayerPrefs.GetInt("TotalJumpDistanceACH", 0) <= limit - 1)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
													PlayerPrefs.SetInt("TotalJumpDistanceACH", 1);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same scheme for the overall distance total and the TotalDistanceACH key. Thresholds of 500,
	/// 2500, 5000, 10000, 25000, 50000, 100000, 200000, 500000 and 1000000 give tiers 1 to 10. The
	/// total is a float compared with whole-number thresholds, so 999999.9 still counts as tier 9.
	/// </summary>
	public virtual void CheckTotalDistance()
	{
		// Skips the ladder once tier 10 is stored for distance.
		if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < 10)
		{
			// Reloads the shared cursor from this category's stored tier before any payout.
			i = PlayerPrefs.GetInt("TotalDistanceACH", 0);
			if (totalDistance >= 1000000)
			{
				limit = 10;
				if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
				{
					if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
					{
						while (i < limit)
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							i++;
						}
					}
					else
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
					}
				}
				PlayerPrefs.SetInt("TotalDistanceACH", 10);
			}
			else
			{
				// Example: a stored 0 with a distance of 600000 reaches tier 9. The loop pays
				// coinsReward[0] through [8], nine rewards in one call, then stores 9.
				if (totalDistance >= 500000)
				{
					limit = 9;
					if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
					{
						if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
						{
							while (i < limit)
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								i++;
							}
						}
						else
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
						}
					}
					PlayerPrefs.SetInt("TotalDistanceACH", 9);
				}
				else
				{
					if (totalDistance >= 200000)
					{
						limit = 8;
						if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
						{
							if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
							{
								while (i < limit)
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									i++;
								}
							}
							else
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							}
						}
						PlayerPrefs.SetInt("TotalDistanceACH", 8);
					}
					else
					{
						// Tier 7 covers distances from 100000 up to just under 200000.
						if (totalDistance >= 100000)
						{
							limit = 7;
							if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
							{
								if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
								{
									while (i < limit)
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										i++;
									}
								}
								else
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								}
							}
							PlayerPrefs.SetInt("TotalDistanceACH", 7);
						}
						else
						{
							if (totalDistance >= 50000)
							{
								limit = 6;
								if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
								{
									if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
									{
										while (i < limit)
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											i++;
										}
									}
									else
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									}
								}
								PlayerPrefs.SetInt("TotalDistanceACH", 6);
							}
							else
							{
								// Tier 5 covers distances from 25000 up to just under 50000.
								if (totalDistance >= 25000)
								{
									limit = 5;
									if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
									{
										if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
										{
											while (i < limit)
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												i++;
											}
										}
										else
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										}
									}
									PlayerPrefs.SetInt("TotalDistanceACH", 5);
								}
								else
								{
									if (totalDistance >= 10000)
									{
										limit = 4;
										if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
										{
											if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
											{
												while (i < limit)
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													i++;
												}
											}
											else
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											}
										}
										PlayerPrefs.SetInt("TotalDistanceACH", 4);
									}
									else
									{
										// Example: a stored 2 with a distance of 5000 reaches tier
										// 3. Since 2 equals limit - 1, the else branch pays
										// coinsReward[2].
										if (totalDistance >= 5000)
										{
											limit = 3;
											if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
											{
												if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
												{
													while (i < limit)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
														i++;
													}
												}
												else
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												}
											}
											PlayerPrefs.SetInt("TotalDistanceACH", 3);
										}
										else
										{
											if (totalDistance >= 2500)
											{
												limit = 2;
												if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
												{
													if (PlayerPrefs.GetInt("TotalDistanceACH", 0) < limit - 1)
													{
														while (i < limit)
														{
															PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
															i++;
														}
													}
													else
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
												}
												PlayerPrefs.SetInt("TotalDistanceACH", 2);
											}
											else
											{
												// The lowest distance rung starts at 500, and from a
												// stored 0 it pays coinsReward[0].
												if (totalDistance >= 500)
												{
													limit = 1;
													if (PlayerPrefs.GetInt("TotalDistanceACH", 0) <= limit - 1)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
													PlayerPrefs.SetInt("TotalDistanceACH", 1);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same scheme for the nearby cars count, an int read from TotalNearbyCars, and the
	/// TotalNearbyCarsACH key. Thresholds of 5, 10, 20, 50, 100, 200, 500, 1000, 2000 and 50000
	/// give tiers 1 to 10, so tier 9 spans every count from 2000 to 49999.
	/// </summary>
	public virtual void CheckTotalNearbyCars()
	{
		// Skips the ladder, and the log line, once tier 10 is stored for nearby cars.
		if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < 10)
		{
			i = PlayerPrefs.GetInt("TotalNearbyCarsACH", 0);
			// Logged on every call below the top tier, including calls where no rung matches.
			Debug.Log("totalNearbyCars: " + totalNearbyCars);
			// Integer comparison, so a count of exactly 50000 reaches tier 10.
			if (totalNearbyCars >= 50000)
			{
				limit = 10;
				if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
				{
					if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
					{
						while (i < limit)
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							i++;
						}
					}
					else
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
					}
				}
				PlayerPrefs.SetInt("TotalNearbyCarsACH", 10);
			}
			else
			{
				// Example: a stored 5 with a count of 3000 reaches tier 9. The loop pays
				// coinsReward[5] through [8] and stores 9.
				if (totalNearbyCars >= 2000)
				{
					limit = 9;
					if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
					{
						if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
						{
							while (i < limit)
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								i++;
							}
						}
						else
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
						}
					}
					PlayerPrefs.SetInt("TotalNearbyCarsACH", 9);
				}
				else
				{
					if (totalNearbyCars >= 1000)
					{
						limit = 8;
						if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
						{
							if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
							{
								while (i < limit)
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									i++;
								}
							}
							else
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							}
						}
						PlayerPrefs.SetInt("TotalNearbyCarsACH", 8);
					}
					else
					{
						if (totalNearbyCars >= 500)
						{
							limit = 7;
							if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
							{
								if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
								{
									while (i < limit)
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										i++;
									}
								}
								else
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								}
							}
							PlayerPrefs.SetInt("TotalNearbyCarsACH", 7);
						}
						else
						{
							// Tier 6 covers counts from 200 to 499.
							if (totalNearbyCars >= 200)
							{
								limit = 6;
								if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
								{
									if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
									{
										while (i < limit)
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											i++;
										}
									}
									else
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									}
								}
								PlayerPrefs.SetInt("TotalNearbyCarsACH", 6);
							}
							else
							{
								if (totalNearbyCars >= 100)
								{
									limit = 5;
									if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
									{
										if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
										{
											while (i < limit)
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												i++;
											}
										}
										else
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										}
									}
									PlayerPrefs.SetInt("TotalNearbyCarsACH", 5);
								}
								else
								{
									if (totalNearbyCars >= 50)
									{
										limit = 4;
										if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
										{
											if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
											{
												while (i < limit)
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													i++;
												}
											}
											else
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											}
										}
										PlayerPrefs.SetInt("TotalNearbyCarsACH", 4);
									}
									else
									{
										// Example: a stored 2 with a count of 25 reaches tier 3.
										// Since 2 equals limit - 1, the else branch pays
										// coinsReward[2].
										if (totalNearbyCars >= 20)
										{
											limit = 3;
											if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
											{
												if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
												{
													while (i < limit)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
														i++;
													}
												}
												else
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												}
											}
											PlayerPrefs.SetInt("TotalNearbyCarsACH", 3);
										}
										else
										{
											if (totalNearbyCars >= 10)
											{
												limit = 2;
												if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
												{
													if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) < limit - 1)
													{
														while (i < limit)
														{
															PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
															i++;
														}
													}
													else
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
												}
												PlayerPrefs.SetInt("TotalNearbyCarsACH", 2);
											}
											else
											{
												// Five nearby cars are enough for tier 1, the lowest
												// first threshold of the five categories.
												if (totalNearbyCars >= 5)
												{
													limit = 1;
													if (PlayerPrefs.GetInt("TotalNearbyCarsACH", 0) <= limit - 1)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
													PlayerPrefs.SetInt("TotalNearbyCarsACH", 1);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same scheme for the collected coins count and the TotalCollectedCoinsACH key, with the same
	/// thresholds as jump height: 10, 50, 100, 200, 500, 1000, 2000, 5000, 10000 and 50000. It runs
	/// last, so TotalCoins already includes the payouts of the four earlier checks. Rewards go to
	/// TotalCoins, not to TotalCollectedCoins, so paying them does not raise the total this check
	/// reads.
	/// </summary>
	public virtual void CheckTotalCollectedCoins()
	{
		// Skips the ladder once tier 10 is stored for collected coins.
		if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < 10)
		{
			// Reloads the shared cursor. The value it ends with is the starting point for the
			// destroy loop in GameOver.
			i = PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0);
			if (totalCollectedCoins >= 50000)
			{
				limit = 10;
				if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
				{
					if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
					{
						while (i < limit)
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							i++;
						}
					}
					else
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
					}
				}
				PlayerPrefs.SetInt("TotalCollectedCoinsACH", 10);
			}
			else
			{
				if (totalCollectedCoins >= 10000)
				{
					limit = 9;
					if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
					{
						if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
						{
							while (i < limit)
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								i++;
							}
						}
						else
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
						}
					}
					PlayerPrefs.SetInt("TotalCollectedCoinsACH", 9);
				}
				else
				{
					// Example: a count of 7500 reaches tier 8. If 8 is already stored, the test
					// below fails, nothing is paid, and 8 is written back unchanged.
					if (totalCollectedCoins >= 5000)
					{
						limit = 8;
						if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
						{
							if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
							{
								while (i < limit)
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									i++;
								}
							}
							else
							{
								PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
							}
						}
						PlayerPrefs.SetInt("TotalCollectedCoinsACH", 8);
					}
					else
					{
						if (totalCollectedCoins >= 2000)
						{
							limit = 7;
							if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
							{
								if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
								{
									while (i < limit)
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										i++;
									}
								}
								else
								{
									PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
								}
							}
							PlayerPrefs.SetInt("TotalCollectedCoinsACH", 7);
						}
						else
						{
							// Tier 6 covers counts from 1000 to 1999.
							if (totalCollectedCoins >= 1000)
							{
								limit = 6;
								if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
								{
									if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
									{
										while (i < limit)
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											i++;
										}
									}
									else
									{
										PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
									}
								}
								PlayerPrefs.SetInt("TotalCollectedCoinsACH", 6);
							}
							else
							{
								if (totalCollectedCoins >= 500)
								{
									limit = 5;
									if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
									{
										if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
										{
											while (i < limit)
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												i++;
											}
										}
										else
										{
											PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
										}
									}
									PlayerPrefs.SetInt("TotalCollectedCoinsACH", 5);
								}
								else
								{
									// Example: a stored 0 with a count of 300 reaches tier 4. The
									// loop pays coinsReward[0] through [3] and stores 4.
									if (totalCollectedCoins >= 200)
									{
										limit = 4;
										if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
										{
											if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
											{
												while (i < limit)
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													i++;
												}
											}
											else
											{
												PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
											}
										}
										PlayerPrefs.SetInt("TotalCollectedCoinsACH", 4);
									}
									else
									{
										if (totalCollectedCoins >= 100)
										{
											limit = 3;
											if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
											{
												if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
												{
													while (i < limit)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
														i++;
													}
												}
												else
												{
													PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
												}
											}
											PlayerPrefs.SetInt("TotalCollectedCoinsACH", 3);
										}
										else
										{
											// Tier 2 covers counts from 50 to 99.
											if (totalCollectedCoins >= 50)
											{
												limit = 2;
												if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
												{
													if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) < limit - 1)
													{
														while (i < limit)
														{
															PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
															i++;
														}
													}
													else
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
												}
												PlayerPrefs.SetInt("TotalCollectedCoinsACH", 2);
											}
											else
											{
												// Ten collected coins reach tier 1. From a stored 0,
												// this pays coinsReward[0].
												if (totalCollectedCoins >= 10)
												{
													limit = 1;
													if (PlayerPrefs.GetInt("TotalCollectedCoinsACH", 0) <= limit - 1)
													{
														PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 5000) + coinsReward[i]);
													}
													// Stored whether or not a reward was paid above,
													// leaving the stored tier at 1.
													PlayerPrefs.SetInt("TotalCollectedCoinsACH", 1);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}

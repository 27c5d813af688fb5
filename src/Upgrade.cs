/*
 * Runs an upgrade shop for the selected car. Start reads the car index stored under "CarID", loads
 * that car's four upgrade levels from SecurePlayerPrefs keys of the form "Car<index><Stat>", shows
 * them in four Text labels and attaches one click listener to each upgrade button. Each listener
 * charges pnnnn from the shared "AllScore" balance, raises its level by one up to a cap of 7, and
 * writes the new level back under the same key. The balance is read from SecurePlayerPrefs again
 * on every click rather than held in a field. Pressing G in Update writes zero to the stored
 * levels of car indices 0 through 14.
 */
using UnityEngine;
using UnityEngine.UI;
using SecPlayerPrefs;
public class Upgrade : MonoBehaviour {
	private int Engine;
	private int Suspenionnn;
	private int Fual;
	private int Con;
	/// <summary>
	/// Buttons and labels pair up by stat: bEngine with tEngine, bSuspension with tSuspension,
	/// bFual with tFual, and bSpeed with tCon.
	/// </summary>
	public Button bEngine;
	public Button bSuspension;
	public Button bFual;
	public Button bSpeed;
	public Text tEngine;
	public Text tSuspension;
	public Text tFual;
	public Text tCon;
	/// <summary>
	/// Shows the "AllScore" balance. It is set once in Start and rewritten after each successful
	/// purchase.
	/// </summary>
	public Text ScoreTXT;
	/// <summary>
	/// Activated only by the engine button of cars 0 and 4 to 7 when the balance is too low.
	/// Nothing in this class deactivates it again.
	/// </summary>
	public GameObject Caution;
	/// <summary>
	/// Amount taken from "AllScore" for every purchase, for every stat and every car. A purchase
	/// needs the balance to be strictly greater than this value. It is public, so it is serialized
	/// and can be set in the Inspector.
	/// </summary>
	public int pnnnn;
	/// <summary>
	/// These four level fields are used only for car 0. The blocks for cars 1 to 7 declare locals
	/// with the same names, which hide these fields inside those blocks.
	/// </summary>
	int EngineLevel;
	int SusLevel;
	int FualLevel;
	int SpeedLevel;
	/// <summary>
	/// Loads the scene with the given name through Application.LoadLevel. The single string
	/// parameter fits a UI button's OnClick event.
	/// </summary>
	public void LoadLevel(string name){
		Application.LoadLevel (name);
	}

	/// <summary>
	/// Fills the level fields from car 0's four keys and writes them to the labels. It must run
	/// before car 0's listeners are used, because those listeners compare and increment these
	/// fields, not the stored keys.
	/// </summary>
	public void LoadUpgrade()
	{
		EngineLevel = SecurePlayerPrefs.GetInt ("Car0Engine");
		SusLevel = SecurePlayerPrefs.GetInt ("Car0Sus");
		FualLevel = SecurePlayerPrefs.GetInt ("Car0Fual");
		SpeedLevel = SecurePlayerPrefs.GetInt ("Car0Speed");
		tEngine.text = EngineLevel.ToString();
		tSuspension.text = SusLevel.ToString();
		tFual.text = FualLevel.ToString();
		tCon.text = SpeedLevel.ToString();
	}
	// Use this for initialization
	void Start () {
		// Start shows the balance and then tests CarID against each index from 0 to 7 in separate
		// if statements, so at most one block runs. Any other index attaches no listeners and
		// leaves the four level labels as they were.
		ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();

		// Car 0 keeps its levels in the class fields through LoadUpgrade, while every other car
		// uses locals captured by its lambdas.
		if (SecurePlayerPrefs.GetInt ("CarID") == 0) {
						LoadUpgrade ();
			// Worked example: with the engine at level 3, AllScore at 500 and pnnnn at 100, a
			// click sets AllScore to 400, sets the level to 4, shows "4" and stores 4 under
			// "Car0Engine". If AllScore equals pnnnn, say 100, then 100 > 100 is false and Caution
			// is shown instead. At level 7 the click does nothing at all and Caution stays hidden.
			bEngine.onClick.AddListener(() =>
			    {
				if(EngineLevel< 7)
				{
					if(SecurePlayerPrefs.GetInt ("AllScore")>pnnnn){
					// The balance is read, reduced and written back first. The label then reads
					// the stored value again, and the new level is saved last.
					SecurePlayerPrefs.SetInt("AllScore",SecurePlayerPrefs.GetInt ("AllScore")-pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						EngineLevel++;
						tEngine.text=EngineLevel.ToString();
						SecurePlayerPrefs.SetInt("Car0Engine",EngineLevel);
					}
					else
					{
						Caution.SetActive(true);
					}
				}

			});
						// The test uses Unity's object truth conversion, so the suspension
						// listener is attached only when the button is assigned and not destroyed.
						// The other three buttons are used without this check.
						if (bSuspension) {
								bSuspension.onClick.AddListener (() => {
										// Level cap and balance are checked together, so either
										// failure ignores the click silently, without the Caution
										// response the engine button gives.
										if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
											SecurePlayerPrefs.SetInt("AllScore",SecurePlayerPrefs.GetInt ("AllScore")-pnnnn);
											ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
												SusLevel++;
												tSuspension.text = SusLevel.ToString ();
												SecurePlayerPrefs.SetInt ("Car0Sus", SusLevel);
										}
								});
						}
			// Same purchase flow for the fuel stat, stored under "Car0Fual". Six successful clicks
			// from level 1 end at 7, after which further clicks change nothing.
			bFual.onClick.AddListener(() =>
			    {
				if(FualLevel< 7 && SecurePlayerPrefs.GetInt ("AllScore")>pnnnn)
				{
					SecurePlayerPrefs.SetInt("AllScore",SecurePlayerPrefs.GetInt ("AllScore")-pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					FualLevel++;
					tFual.text=FualLevel.ToString();
					SecurePlayerPrefs.SetInt("Car0Fual",FualLevel);
				}
				
			});
			// The speed upgrade is shown in tCon and saved under "Car0Speed".
			bSpeed.onClick.AddListener(() =>
			    {
				if(SpeedLevel< 7 && SecurePlayerPrefs.GetInt ("AllScore")>pnnnn)
				{
					SecurePlayerPrefs.SetInt("AllScore",SecurePlayerPrefs.GetInt ("AllScore")-pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					SpeedLevel++;
					tCon.text=SpeedLevel.ToString();
					SecurePlayerPrefs.SetInt("Car0Speed",SpeedLevel);
				}
				
			});

			
		}

		// For car 1 the levels are locals captured by the lambdas below. A C# closure captures the
		// variable itself, so each increment made by a click is seen by the next click of the same
		// button, while the class fields stay at their defaults.
		if (SecurePlayerPrefs.GetInt ("CarID") == 1) {
						// These locals are loaded and displayed before any listener is attached,
						// so the first click compares against the stored level.
						int EngineLevel = SecurePlayerPrefs.GetInt ("Car1Engine");
						int SusLevel = SecurePlayerPrefs.GetInt ("Car1Sus");
						int FualLevel = SecurePlayerPrefs.GetInt ("Car1Fual");
						int SpeedLevel = SecurePlayerPrefs.GetInt ("Car1Speed");
						tEngine.text = EngineLevel.ToString ();
						tSuspension.text = SusLevel.ToString ();
						tFual.text = FualLevel.ToString ();
						tCon.text = SpeedLevel.ToString ();
						// Unlike car 0, car 1's engine listener combines both checks, so a short
						// balance shows no Caution.
						bEngine.onClick.AddListener (() => {
								if (EngineLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										EngineLevel++;
										tEngine.text = EngineLevel.ToString ();
										// The captured local is written to "Car1Engine" only after
										// it is incremented, so the stored value and the label
										// always agree after a purchase.
										SecurePlayerPrefs.SetInt ("Car1Engine", EngineLevel);
								}
						});
						// As with car 0, the suspension listener is attached only when that button
						// exists.
						if (bSuspension) {
								bSuspension.onClick.AddListener (() => {
										if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
												SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
												ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
												SusLevel++;
												tSuspension.text = SusLevel.ToString ();
												SecurePlayerPrefs.SetInt ("Car1Sus", SusLevel);
										}
								});
						}
						// Fuel purchase for car 1 under "Car1Fual", with the same cap of 7 and the
						// same strict balance test.
						bFual.onClick.AddListener (() => {
								if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										FualLevel++;
										tFual.text = FualLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car1Fual", FualLevel);
								}
			
						});
						// Speed purchase for car 1, again shown in tCon.
						bSpeed.onClick.AddListener (() => {
								if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										SpeedLevel++;
										tCon.text = SpeedLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car1Speed", SpeedLevel);
								}
			
						});
		} 
		// Car 2 repeats car 1's pattern with keys prefixed "Car2", including the silent ignore on
		// a short balance for all four stats.
		if (SecurePlayerPrefs.GetInt ("CarID") == 2) {
						int EngineLevel = SecurePlayerPrefs.GetInt ("Car2Engine");
						int SusLevel = SecurePlayerPrefs.GetInt ("Car2Sus");
						int FualLevel = SecurePlayerPrefs.GetInt ("Car2Fual");
						int SpeedLevel = SecurePlayerPrefs.GetInt ("Car2Speed");
						tEngine.text = EngineLevel.ToString ();
						tSuspension.text = SusLevel.ToString ();
						tFual.text = FualLevel.ToString ();
						tCon.text = SpeedLevel.ToString ();
			
						// Engine purchase for car 2. For example, AllScore at 250 and pnnnn at 100
						// allows two clicks (250 to 150 to 50); a third fails because 50 > 100 is
						// false.
						bEngine.onClick.AddListener (() => {
								if (EngineLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										EngineLevel++;
										tEngine.text = EngineLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car2Engine", EngineLevel);
								}
			
						});
						if (bSuspension) {
								// The closing parenthesis of this AddListener call sits on its own
								// line; the listener body is the same as for the other cars.
								bSuspension.onClick.AddListener (() => {
										if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
												SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
												ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
												SusLevel++;
												tSuspension.text = SusLevel.ToString ();
												SecurePlayerPrefs.SetInt ("Car2Sus", SusLevel);
										}
			
								}
								);
						}
						// Fuel purchase for car 2 under "Car2Fual".
						bFual.onClick.AddListener (() => {
								if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
				
										FualLevel++;
										tFual.text = FualLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car2Fual", FualLevel);
								}
			
						});
						// Speed purchase for car 2 under "Car2Speed".
						bSpeed.onClick.AddListener (() => {
								if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										SpeedLevel++;
										tCon.text = SpeedLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car2Speed", SpeedLevel);
								}
			
						});
		} 

		// Car 3 repeats the same pattern with keys prefixed "Car3".
		if (SecurePlayerPrefs.GetInt ("CarID") == 3) {
						int EngineLevel = SecurePlayerPrefs.GetInt ("Car3Engine");
						int SusLevel = SecurePlayerPrefs.GetInt ("Car3Sus");
						int FualLevel = SecurePlayerPrefs.GetInt ("Car3Fual");
						int SpeedLevel = SecurePlayerPrefs.GetInt ("Car3Speed");
						tEngine.text = EngineLevel.ToString ();
						tSuspension.text = SusLevel.ToString ();
						tFual.text = FualLevel.ToString ();
						tCon.text = SpeedLevel.ToString ();
			
						// Engine purchase for car 3, with no Caution on a short balance.
						bEngine.onClick.AddListener (() => {
								if (EngineLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										EngineLevel++;
										tEngine.text = EngineLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car3Engine", EngineLevel);
								}
			
						});
						if (bSuspension) {
								// Suspension purchase for car 3 under "Car3Sus".
								bSuspension.onClick.AddListener (() => {
										if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
												SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
												ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
												SusLevel++;
												tSuspension.text = SusLevel.ToString ();
												SecurePlayerPrefs.SetInt ("Car3Sus", SusLevel);
										}
			
								}
								);
						}
						// Fuel purchase for car 3 under "Car3Fual".
						bFual.onClick.AddListener (() => {
								if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					
										FualLevel++;
										tFual.text = FualLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car3Fual", FualLevel);
								}
			
						});
						// Speed purchase for car 3 under "Car3Speed".
						bSpeed.onClick.AddListener (() => {
								if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
										SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
										ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
										SpeedLevel++;
										tCon.text = SpeedLevel.ToString ();
										SecurePlayerPrefs.SetInt ("Car3Speed", SpeedLevel);
								}
			
						});
		} 
		// Cars 4 to 7 use captured locals like cars 1 to 3, but their engine buttons follow car
		// 0's nested checks and show Caution.
		if (SecurePlayerPrefs.GetInt ("CarID") == 4) {
			
			int EngineLevel = SecurePlayerPrefs.GetInt ("Car4Engine");
			int SusLevel = SecurePlayerPrefs.GetInt ("Car4Sus");
			int FualLevel = SecurePlayerPrefs.GetInt ("Car4Fual");
			int SpeedLevel = SecurePlayerPrefs.GetInt ("Car4Speed");
			tEngine.text = EngineLevel.ToString ();
			tSuspension.text = SusLevel.ToString ();
			tFual.text = FualLevel.ToString ();
			tCon.text = SpeedLevel.ToString ();
			bEngine.onClick.AddListener (() => {
				// The outer test alone decides whether a click at the cap is ignored. Only a level
				// below 7 with a short balance reaches the else branch below.
				if (EngineLevel < 7) {
					if (SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						EngineLevel++;
						tEngine.text = EngineLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car4Engine", EngineLevel);
					} else {
						// Caution is only activated here, so repeated failed clicks leave it
						// active.
						Caution.SetActive (true);
					}
				}
				
			});
			// Suspension purchase for car 4 under "Car4Sus", attached only when the button exists.
			if (bSuspension) {
				bSuspension.onClick.AddListener (() => {
					if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						SusLevel++;
						tSuspension.text = SusLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car4Sus", SusLevel);
					}
				
				});
			}
			// Fuel purchase for car 4 under "Car4Fual".
			bFual.onClick.AddListener (() => {
				if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					FualLevel++;
					tFual.text = FualLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car4Fual", FualLevel);
				}
				
			});
			// Speed purchase for car 4 under "Car4Speed".
			bSpeed.onClick.AddListener (() => {
				if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					SpeedLevel++;
					tCon.text = SpeedLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car4Speed", SpeedLevel);
				}
				
			});
		} 
		// Car 5 repeats car 4's pattern with keys prefixed "Car5".
		if (SecurePlayerPrefs.GetInt ("CarID") == 5) {
			int EngineLevel = SecurePlayerPrefs.GetInt ("Car5Engine");
			int SusLevel = SecurePlayerPrefs.GetInt ("Car5Sus");
			int FualLevel = SecurePlayerPrefs.GetInt ("Car5Fual");
			int SpeedLevel = SecurePlayerPrefs.GetInt ("Car5Speed");
			tEngine.text = EngineLevel.ToString ();
			tSuspension.text = SusLevel.ToString ();
			tFual.text = FualLevel.ToString ();
			tCon.text = SpeedLevel.ToString ();
			// Engine purchase for car 5 under "Car5Engine", showing Caution when the balance does
			// not exceed pnnnn.
			bEngine.onClick.AddListener (() => {
				if (EngineLevel < 7) {
					if (SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						EngineLevel++;
						tEngine.text = EngineLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car5Engine", EngineLevel);
					} else {
						Caution.SetActive (true);
					}
				}
				
			});
			if (bSuspension) {
				// Suspension, fuel and speed for car 5 ignore a short balance silently.
				bSuspension.onClick.AddListener (() => {
					if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						SusLevel++;
						tSuspension.text = SusLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car5Sus", SusLevel);
					}
					
				});
			}
			bFual.onClick.AddListener (() => {
				if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					FualLevel++;
					tFual.text = FualLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car5Fual", FualLevel);
				}
				
			});
			bSpeed.onClick.AddListener (() => {
				if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					SpeedLevel++;
					tCon.text = SpeedLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car5Speed", SpeedLevel);
				}
				
			});
		} 
		// Car 6 repeats car 4's pattern with keys prefixed "Car6".
		if (SecurePlayerPrefs.GetInt ("CarID") == 6) {
			int EngineLevel = SecurePlayerPrefs.GetInt ("Car6Engine");
			int SusLevel = SecurePlayerPrefs.GetInt ("Car6Sus");
			int FualLevel = SecurePlayerPrefs.GetInt ("Car6Fual");
			int SpeedLevel = SecurePlayerPrefs.GetInt ("Car6Speed");
			tEngine.text = EngineLevel.ToString ();
			tSuspension.text = SusLevel.ToString ();
			tFual.text = FualLevel.ToString ();
			tCon.text = SpeedLevel.ToString ();
			
			// Engine purchase for car 6 under "Car6Engine", with the Caution branch.
			bEngine.onClick.AddListener (() => {
				if (EngineLevel < 7) {
					if (SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						EngineLevel++;
						tEngine.text = EngineLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car6Engine", EngineLevel);
					} else {
						Caution.SetActive (true);
					}
				}
				
			});
			// Remaining stats for car 6 use the combined check.
			if (bSuspension) {
				bSuspension.onClick.AddListener (() => {
					if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						SusLevel++;
						tSuspension.text = SusLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car6Sus", SusLevel);
					}
					
				});
			}
			bFual.onClick.AddListener (() => {
				if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					FualLevel++;
					tFual.text = FualLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car6Fual", FualLevel);
				}
				
			});
			bSpeed.onClick.AddListener (() => {
				if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					SpeedLevel++;
					tCon.text = SpeedLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car6Speed", SpeedLevel);
				}
				
			});
		} 
		// Car 7 is the last index Start handles and repeats car 4's pattern with keys prefixed
		// "Car7".
		if (SecurePlayerPrefs.GetInt ("CarID") == 7) {
			int EngineLevel = SecurePlayerPrefs.GetInt ("Car7Engine");
			int SusLevel = SecurePlayerPrefs.GetInt ("Car7Sus");
			int FualLevel = SecurePlayerPrefs.GetInt ("Car7Fual");
			int SpeedLevel = SecurePlayerPrefs.GetInt ("Car7Speed");
			tEngine.text = EngineLevel.ToString ();
			tSuspension.text = SusLevel.ToString ();
			tFual.text = FualLevel.ToString ();
			tCon.text = SpeedLevel.ToString ();
			
			// Engine purchase for car 7 under "Car7Engine", with the Caution branch.
			bEngine.onClick.AddListener (() => {
				if (EngineLevel < 7) {
					if (SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						EngineLevel++;
						tEngine.text = EngineLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car7Engine", EngineLevel);
					} else {
						Caution.SetActive (true);
					}
				}
				
			});
			// Suspension, fuel and speed for car 7 follow the same combined check and cap of 7.
			if (bSuspension) {
				bSuspension.onClick.AddListener (() => {
					if (SusLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
						SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
						ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
						SusLevel++;
						tSuspension.text = SusLevel.ToString ();
						SecurePlayerPrefs.SetInt ("Car7Sus", SusLevel);
					}
					
				});
			}
			bFual.onClick.AddListener (() => {
				if (FualLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					FualLevel++;
					tFual.text = FualLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car7Fual", FualLevel);
				}
				
			});
			bSpeed.onClick.AddListener (() => {
				if (SpeedLevel < 7 && SecurePlayerPrefs.GetInt ("AllScore") > pnnnn) {
					SecurePlayerPrefs.SetInt ("AllScore", SecurePlayerPrefs.GetInt ("AllScore") - pnnnn);
					ScoreTXT.text = SecurePlayerPrefs.GetInt ("AllScore").ToString ();
					SpeedLevel++;
					tCon.text = SpeedLevel.ToString ();
					SecurePlayerPrefs.SetInt ("Car7Speed", SpeedLevel);
				}
				
			});
		} 
	}

	/// <summary>
	/// Checked every frame. GetKeyDown is true only in the frame the G key goes down, so holding
	/// the key resets the levels once.
	/// </summary>
	void Update(){
		if (Input.GetKeyDown(KeyCode.G)){
			// The bound is inclusive, so indices 0 to 14 are covered: 15 cars and 60 keys, more
			// than the 8 indices Start reads. It does not touch AllScore, the labels or the levels
			// held in memory, which reflect the reset only after Start runs again.
			for(int i=0;i<=14;i++)
			{
			SecurePlayerPrefs.SetInt ("Car" + i.ToString () + "Engine",0);
			SecurePlayerPrefs.SetInt ("Car" + i.ToString () + "Sus",0);
			SecurePlayerPrefs.SetInt ("Car" + i.ToString () + "Fual",0);
			SecurePlayerPrefs.SetInt ("Car" + i.ToString () + "Speed",0);
			}
		
		}
	}

}

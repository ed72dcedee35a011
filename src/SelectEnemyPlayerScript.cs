/*
 * Shows the match-up screen. Awake reads GameConstants.mode to choose the opponent (playerNum,
 * mirrored in ControllerScript.team2) and shows both teams, and InstantiateEnemy fills in the
 * opponent's name, flag, rank and stat bars. In quick mode the change buttons step playerNum
 * around 1..8, and each step refreshes the stats, the price and the localized name. Start match
 * writes playerNum into ControllerScript.team2 and loads gameplay. The time buttons step a
 * play-time factor around 1..5, stored in ControllerScript and held as text in timeLabel.
 */
using UnityEngine;

public class SelectEnemyPlayerScript : MonoBehaviour {
	
	public UILabel team1Name, team2Name;
	public GameObject buyButtonWidget;
	public UILabel playerPriceLabel;
	public UISprite team1Flag, team2Flag;

	public UILabel RankLabel;

	public UISlider staminaSlider, powerSlider, defenseSlider, quicknessSlider, passSlider, kickSlider;
	public UILabel staminaVal, powerVal, defenseVal, quicknessVal, passVal, kickVal;
	
	private int randonmAnimationCount;
	/// <summary>
	/// Opponent index, also shown as the rank. The change buttons keep it in 1..8. In modes other
	/// than quick it copies ControllerScript.team2.
	/// </summary>
	private int playerNum = 8;
	/// <summary>
	/// Set only by updateEnemyPrice, so it stays 0 until a change button is pressed.
	/// </summary>
	private int playerPrice;

	public AudioClip swipeSound;
	public GameObject nextButton;
	public GameObject PlayerChangeButtons;
	public Material opponentsShortsMaterial;
	public UILabel timeLabel;
	void Awake()
	{
		// Loads the player's team first so that team1Name is ready when it is shown at the end of
		// Awake.
		GameConstants.loadMySelectedTeam();
		buyButtonWidget.SetActive (false);
		MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
		if (GameConstants.mode == GameConstants.GameMode.QUICK) {
			PlayerChangeButtons.SetActive(true);
			playerNum = 8;
			team2Name.text = ControllerScript.getTeamNameInt (playerNum);
			// Using the displayed English name as the UILocalize key and reloading the language
			// swaps in the translated team name.
			team2Name.GetComponent<UILocalize>().key = team2Name.text;
			Localization.LoadAndSelect (Localization.language);
			
			RankLabel.text = "" + playerNum;
			team2Flag.spriteName = ControllerScript.getTeamNameInt (playerNum);
			InstantiateEnemy ();
		} else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			PlayerChangeButtons.SetActive(false);
			team2Name.text = ControllerScript.getTeamNameInt (ControllerScript.team2);
			team2Flag.spriteName = ControllerScript.getTeamNameInt (ControllerScript.team2);
			playerNum = ControllerScript.team2;
			team2Name.text = ControllerScript.getTeamNameInt (playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameInt (playerNum);
			InstantiateEnemy();
		} 
		else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP) 
		{
			PlayerChangeButtons.SetActive(false);
			team2Name.text = ControllerScript.getTeamNameInt (ControllerScript.team2);
			team2Flag.spriteName = ControllerScript.getTeamNameInt (ControllerScript.team2);
			playerNum = ControllerScript.team2;
			team2Name.text = ControllerScript.getTeamNameInt (playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameInt (playerNum);
			InstantiateEnemy();
		} else if (GameConstants.mode == GameConstants.GameMode.LEAGUE) {
			PlayerChangeButtons.SetActive(false);
			UnityEngine.Debug.Log(" controller scipt team 2 is.  "+ ControllerScript.team2);
			// League mode takes names from the league lookup instead of getTeamNameInt.
			team2Name.text = ControllerScript.getTeamNameIntForLeaguage (ControllerScript.team2);
			team2Flag.spriteName = ControllerScript.getTeamNameIntForLeaguage (ControllerScript.team2);
			playerNum = ControllerScript.team2;
			team2Name.text = ControllerScript.getTeamNameIntForLeaguage (playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameIntForLeaguage (playerNum);
			UnityEngine.Debug.Log(" player number "+playerNum+" "+team2Name.text+"  "+team2Flag.spriteName);
			InstantiateEnemy ();
		}
		
		team1Name.text = ControllerScript.team1Name;
		team1Flag.spriteName = ControllerScript.team1Name;
		// The label holds the factor as plain integer text, because increaseTime and decreaseTime
		// parse it back with int.Parse.
		timeLabel.text = ControllerScript.getGamePlayTimeFactor().ToString();
	}
	
	/// <summary>
	/// Creates nothing; it only redraws the opponent panel from playerNum. It branches on
	/// GameModeManager.mode, not the GameConstants.mode used in Awake, and only the quick branch
	/// writes playerNum back into ControllerScript.team2.
	/// </summary>
	void InstantiateEnemy()
	{
		if (GameModeManager.mode == GameModeManager.GameMode.LEAGUE) {
			team2Name.text = ControllerScript.getTeamNameIntForLeaguage (playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameIntForLeaguage (playerNum);
		} else if (GameModeManager.mode == GameModeManager.GameMode.QUICK) {

			ControllerScript.team2 = playerNum;
			team2Name.text = ControllerScript.getTeamNameInt (playerNum);
			team2Flag.spriteName = ControllerScript.getTeamNameInt (playerNum);
		}
		
		RankLabel.text = "" + playerNum;
		
		staminaVal.text = "" + GameConstants.ENEMY_SPEED_VALUE;
		powerVal.text = "" + GameConstants.ENEMY_ATTACK_VALUE;
		defenseVal.text = "" + GameConstants.ENEMY_DEFENCE_VALUE;
		quicknessVal.text = "" + GameConstants.ENEMY_QUICKNESS_VALUE;
		kickVal.text = "" + GameConstants.ENEMY_KICK_VALUE;
		
		// Stat values are read as percentages. For example, a value of 75 sets its slider to 0.75.
		staminaSlider.value = GameConstants.ENEMY_SPEED_VALUE/100f;
		powerSlider.value = GameConstants.ENEMY_ATTACK_VALUE/100f;
		defenseSlider.value = GameConstants.ENEMY_DEFENCE_VALUE/100f;
		quicknessSlider.value = GameConstants.ENEMY_QUICKNESS_VALUE/100f;
		
		kickSlider.value = GameConstants.ENEMY_KICK_VALUE/100f;
	}
	void Start () {
		
	}
	
	
	// Update is called once per frame
	void Update () {
	}
	
	public void buttonUpClicked()
	{
		// Steps backwards and wraps from 1 to 8. buttonDownClicked mirrors this and wraps from 8
		// to 1.
		if(playerNum > 1)
		{
			playerNum--;
			InstantiateEnemy();
			updateEnemyPrice();
			updateLanguage();
		}
		else 
		{
			playerNum = 8;
			updateEnemyPrice();
			InstantiateEnemy();
			updateLanguage();
		}
		if (playerNum != 8) {
			if (GameConstants.isItemUnlocked ("Opponent_" + playerNum)) {
				buyButtonWidget.SetActive (false);
			} else {
				buyButtonWidget.SetActive (true);
			}
		} else { //player num is equal to 8
			buyButtonWidget.SetActive (false);
		}
		buyButtonWidget.SetActive (false);
	}
	
	public void buttonDownClicked()
	{
		if(playerNum < 8)
		{
			playerNum++;
			InstantiateEnemy();
			updateEnemyPrice();
			updateLanguage();
		}
		else 
		{
			playerNum = 1;
			updateEnemyPrice();
			InstantiateEnemy();
			updateLanguage();
		}
		if (playerNum != 8) {
			if (GameConstants.isItemUnlocked ("Opponent_" + playerNum)) {
				buyButtonWidget.SetActive (false);
			} else {
				buyButtonWidget.SetActive (true);
			}
		} else { //player num is equal to 8
			buyButtonWidget.SetActive (false);
		}
		buyButtonWidget.SetActive (false);
	}
	
	public void startMatchButtonClicked()
	{
		// Copies the shown opponent into team2 before the scene load, so gameplay uses whichever
		// team was picked last.
		ControllerScript.team2 = playerNum;
		ControllerScript.LoadGamePlayScene ();
		// Destroys the whole menu hierarchy, not just this component.
		Destroy (transform.root.gameObject);
	}
	
	public void backButtonClicked()
	{
		
		
		// Opens the menu prefab for the current mode. If the mode matches none of these, the menu
		// is only destroyed.
		if (GameConstants.mode == GameConstants.GameMode.QUICK) {
			Instantiate(Resources.Load("Menus/MainMenu"));
		} else if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			Instantiate(Resources.Load("Menus/SuddenDeathTournament"));
		} else if (GameConstants.mode == GameConstants.GameMode.LEAGUE) {
			Instantiate(Resources.Load("Menus/LeaguaeLevelsMenu"));
		}else if (GameConstants.mode == GameConstants.GameMode.WORLDCUP) {
			Instantiate (Resources.Load ("Menus/wcGroupStage"));
		}
		Destroy (transform.root.gameObject);
	}
	
	public void buyButtonClicked()
	{
		// With enough coins, it deducts the price, refreshes the coin display on the object tagged
		// "Header", and unlocks "Opponent_N".
		if(GameConstants.getCoins() >= playerPrice)
		{
			GameConstants.updateCoins(GameConstants.getCoins() - playerPrice);
			GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
			
			GameConstants.unlockItem("Opponent_"+playerNum);
			buyButtonWidget.SetActive(false);
		}
		else 
		{
			// Records the shortfall before opening the dialog. For example, a price of 500 with
			// 320 coins stores 180.
			GameConstants.neededCoins = playerPrice - GameConstants.getCoins();
			// Subscribes to the dialog's static event. The handler below removes itself when the
			// dialog is confirmed.
			InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += new InsufficientAmountDialogListener.OnClickEvent(AlertDialogConfirmButtonClicked);
			InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
			AlertDialogManager.enableCloseButton = true;
			Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog"));
		}
	}
	
	void AlertDialogConfirmButtonClicked()
	{
		// Removing a newly built delegate works because delegates compare equal by target and
		// method, so this detaches the one added in buyButtonClicked.
		InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= new InsufficientAmountDialogListener.OnClickEvent(AlertDialogConfirmButtonClicked);
	}
	
	
	void updateEnemyPrice()
	{
		// The array is indexed directly by playerNum (1..8), so it needs at least nine entries.
		playerPrice = itemsPriceMenu.unlockEnemyPrice[playerNum];
		playerPriceLabel.text = "" + playerPrice;
	}
	
	void updateLanguage()
	{
		team2Name.GetComponent<UILocalize>().key = team2Name.text;
		Localization.LoadAndSelect (Localization.language);
	}

	public void increaseTime()
	{
		// Relies on timeLabel holding a number, as set in Awake and by these methods. Values run
		// 1..5 and wrap from 5 to 1, and decreaseTime wraps from 1 to 5.
		int timeValue = int.Parse(timeLabel.text);
		if(timeValue<5)
		{
			timeValue++;
		}
		else
		{
			timeValue=1;

		}
		// Stores the new factor in ControllerScript before updating the label, so the stored
		// factor and the shown text match.
		ControllerScript.setGamePlayTimeFactor(timeValue);
		timeLabel.text = "" + timeValue;
	}

	public void decreaseTime()
	{
		int timeValue = int.Parse(timeLabel.text);
		if(timeValue>1)
		{
			timeValue--;
		}
		else
		{
			timeValue=5;
		}
		ControllerScript.setGamePlayTimeFactor(timeValue);
		timeLabel.text = "" + timeValue;
	}

}

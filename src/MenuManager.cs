/*
 * Reads the static menu state when the scene starts, instantiates the matching menu prefab from
 * Resources, and for the main, sudden death, world cup and league menus tells the AdManager on the
 * object tagged "UI" to switch to its main-menu ad state. A first-time block runs only while
 * GameConstants.isfirstTime is true, then clears it. Players without a profile are sent to
 * PlayerProfileMenu, and the root object holding this manager is destroyed.
 */
using UnityEngine;


public class MenuManager : MonoBehaviour {
	
	public enum MenuState{ MAIN_MENU, LANGUAGE_MENU, PLAYER_CUSTOM_MENU, PLAYER_GYM_MENU, PLAYER_POSTCUSTOM_MENU, 
		INSUFFICIENT_COIN_MENU, MAP_MENU, FIGHT_MENU, TOURNAMENT_MENU, 
		LEAGUAE_MENU,SUDDEN_DEATH_MENU,VERSUS_MENU, CUSTOMIZE_MENU,WORLDCUP_MENU, SELECTION_MENU,WCKNOCKOUTS,CAREER_MENU,STADIUM_SELECTION_MENU,ACHIEVEMENT_MENU,EARN_COINS_MENU};

	public enum SubMenuState{VERSUS, MAIN_MENU, CUSTOM_PLAYER, POST_CUSTOM, STORE, GYM};


    /// <summary>
    /// Static, so it survives scene loads; if never assigned it holds MAIN_MENU, the enum's first
    /// member with value 0.
    /// </summary>
    public static MenuState state;
    public static SubMenuState subState;
	
	void Start () {

		GameConstants.loadMySelectedTeam ();
        GameObject ads = GameObject.FindGameObjectWithTag("UI");
        // The UI object may be absent. Clearing the flag here means the OnBecomeActive ad
        // transition fires just once.
        if (ads != null && GameConstants.isfirstTime)
        {

            GameConstants.loadMySelectedTeam();
            GameConstants.isfirstTime = false;
            AdConstants.currentState = AdConstants.States.OnBecomeActive;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();

            // A getEmail value of 1 sends a custom analytics event.
            if (AndroidNativeConstants.getEmail == 1)
            {
                GameAnalyticsManager.SendCustomEvent("mainmenu:savingemail");
            }
         }
		if( state == MenuState.MAIN_MENU )
		{
            // An empty team1Name leads to the profile menu instead of the main menu.
            if (ControllerScript.team1Name == string.Empty)
            {
                Instantiate(Resources.Load("Menus/PlayerProfileMenu"));
                Destroy(transform.root.gameObject); 
            }
            else
            {
                Instantiate(Resources.Load("Menus/MainMenu"));
            }
                // The ad switch follows the menu spawn, and both branches above reach it. The
                // sudden death, world cup and league branches repeat this same pattern.
                ads = GameObject.FindGameObjectWithTag("UI");
                if (ads != null)
                {
                    AdConstants.currentState = AdConstants.States.OnMainMenu;
                    GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
                }


            
			
		}
		else if ( state == MenuState.SUDDEN_DEATH_MENU )
		{
			Instantiate(Resources.Load("Menus/SuddenDeathTournament"));

            ads = GameObject.FindGameObjectWithTag("UI");
            if (ads != null)
            {
                AdConstants.currentState = AdConstants.States.OnMainMenu;
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
            }
		}
		else if ( state == MenuState.WORLDCUP_MENU )
		{
			// A wcknockoutMatch of 0 spawns the group stage; any other value spawns the knockouts
			// prefab.
			if( GameConstants.wcknockoutMatch == 0)
				Instantiate(Resources.Load("Menus/wcGroupStage"));
			else
				Instantiate(Resources.Load("Menus/wcKnockOuts"));

             ads = GameObject.FindGameObjectWithTag("UI");
            if (ads != null)
            {
                AdConstants.currentState = AdConstants.States.OnMainMenu;
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
            }
		}
		else if ( state == MenuState.LEAGUAE_MENU )
		{
			Instantiate(Resources.Load("Menus/LeaguaeLevelsMenu"));

             ads = GameObject.FindGameObjectWithTag("UI");
            if (ads != null)
            {
                AdConstants.currentState = AdConstants.States.OnMainMenu;
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
            }
		}

        else if (state == MenuState.PLAYER_POSTCUSTOM_MENU)
		{
            // This state and the ones below spawn their prefab without changing the ad state.
            Instantiate(Resources.Load("Menus/PostCustomizationMenu"));
		}
        else if (state == MenuState.PLAYER_GYM_MENU)
		{
            Instantiate(Resources.Load("Menus/PlayerGymMenu"));
		}
		else if (state == MenuState.CAREER_MENU)
		{
			Instantiate(Resources.Load("Menus/CareerMenu"));
		}
		else if (state == MenuState.VERSUS_MENU)
		{
			Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
		}
        else if (state == MenuState.WCKNOCKOUTS)
        {
            Instantiate(Resources.Load("Menus/wcKnockOuts"));
        }
        else if (state == MenuState.LANGUAGE_MENU)
		{
			Instantiate(Resources.Load("Menus/LanguageSettings"));
		}

		else
		{
			//if player name is not set then prompt him to do so...
			if ( GameConstants.getPlayerName() == string.Empty && GameConstants.getPlayerAge() == string.Empty )
			{
                
				Instantiate(Resources.Load("Menus/PlayerProfileMenu"));
				Destroy (transform.root.gameObject);
			}
			else
			{
				Instantiate(Resources.Load("Menus/MainMenu"));
			}
		}
	}

}

/*
 * Holds game-wide state that is kept across scene loads. That state is the chosen item for each
 * category as strings, the tiara's position, scale and rotation, the pause flags, and the item
 * catalogues that Awake copies from DataProvider. The rewarded-ad path ends here, because
 * AdManager's reward handler calls WatchVedioSuccessfully.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : Singleton<GameManager> {

	public string RateUsLink;	
	public string moreAppsLink;
	
	
	public int characterSelectionIndex;
	
	
	public string blushon;
	public string lipStick;
	public string lenses;
	public string eyeMakeup;
	public string mascara;
	public string eyePencil;
	public string hair;
	public string tiara;
	

	public Vector3 tiaraPos;
	public Vector3 tiaraScale;
	public Vector3 tiaraRotation;
	
	public Dictionary<string, BaseItem> blushonList;
	public Dictionary<string, BaseItem> eyeMakeupList;
	public Dictionary<string, BaseItem> eyePencilList;
	
	public Dictionary<string, BaseItem> maskaraLashesList;
	public Dictionary<string, BaseItem> eyeLensesList;
	public Dictionary<string, BaseItem> lipstickList;
	public Dictionary<string, BaseItem> tiaraList;
	public Dictionary<string, BaseItem> hairsList;
	
	public bool isPaused;
	public bool isSoundPaused;
	public void PauseGame() {
		isPaused = true;
		// A timeScale of 0 also stops physics steps, so the trigger-driven washing in FaceWash,
		// Shower and Towel makes no progress while paused.
		Time.timeScale = 0f;
	}
	
	public void UnPauseGame() {
		isPaused = false;
		Time.timeScale = 1f;
	}
	
	void Awake()
	{
		// If more than one object is tagged GameManager, this one is removed. Destroy takes effect
		// only at the end of the frame, so the lines below still run on the copy being removed.
		if(GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
		}
	
	Singleton<GameManager>.Instance.isSoundPaused = false;
               
		blushonList = DataProvider.getBlushOnList();
		eyeMakeupList = DataProvider.getEyeMakeupList();
		eyePencilList = DataProvider.getEyePencilList();
		
		eyeLensesList = DataProvider.getEyeLensesList();
		maskaraLashesList = DataProvider.getMaskaraLashesList();
		tiaraList = DataProvider.getTiaraList();
		hairsList = DataProvider.getHairsList();
		lipstickList = DataProvider.getLipsList();
	

	}
	
	public void OnDestroy()
	{
		// Make sure you ONLY DO THIS IS THE GAMEMANAGER OBJECT IS BEING DESTROYED!!!
		if (GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
		{
			applicationIsQuitting = true;
		}
	}

	public void WatchVedio(){
				GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
				Debug.Log("watchvedio");
	}
		
		public void WatchVedioSuccessfully(){
			Singleton<InAppPurchases>.Instance.RewardUser1();
		}
		
		

}

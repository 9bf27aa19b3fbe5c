/*
 * Runs the makeup screen. On start it shows the chosen base character, clears every saved makeup
 * choice in GameManager and hides the lock icon of each unlocked item. Eight category buttons
 * share one routine: it collapses every button tween, slides in that category's grid and, half a
 * second later, lights only that category's circle. Tapping an unlocked item loads its texture
 * from Resources by the item's GameObject name and stores that name in GameManager. A locked item
 * instead hands its data to InAppPurchases and opens the watch-video popup. Delete buttons undo a
 * choice, tiara controls scale and rotate it, and Next saves the tiara transform before moving on.
 */
using UnityEngine;

public class MakeupPanel : BasePanel
{

    /// <summary>
    /// Catalogue entry of the last item tapped in any category. It is set before the lock check and
    /// passed to InAppPurchases when that item is locked.
    /// </summary>
    private BaseItem itemsToUnlock;


    /// <summary>
    /// Indexed by characterSelectionIndex minus one, so slots 0–3 hold the four base characters
    /// and, in hair, their default hair.
    /// </summary>
    public GameObject[] character;
    public GameObject[] hair;
    /// <summary>
    /// One item grid per category, in button order: blushon, lipstick, lenses, eye makeup, mascara,
    /// eye pencil, hair, tiara.
    /// </summary>
    public GameObject[] sideGrids;
    /// <summary>
    /// One highlight per category, in the same order as sideGrids; OnSelectionFinish leaves only
    /// one of them active.
    /// </summary>
    public GameObject[] selectedCircle;
    /// <summary>
    /// Two tweens per category button, at indices 2k and 2k+1 for zero-based category k;
    /// buttonChilscl uses the same layout.
    /// </summary>
    public TweenPosition[] buttonChilPos;
    public TweenScale[] buttonChilscl;
    public UITexture blushon;
    public UITexture lipStick;
    public UITexture lenses;
    public UITexture eyeMakeup;
    public UITexture mascara;
    public UITexture eyePencil;
    public UITexture hairStyle;
    public UITexture tiara;
    /// <summary>
    /// Textures restored by the lipstick, lens, mascara and eye pencil delete buttons, whose layers
    /// stay visible instead of being hidden.
    /// </summary>
    public Texture defaultLipstick;
    public Texture defaultLens;
    public Texture defaultMascara;
    public Texture defaultEyePencil;
    public GameObject tiaraOnScreen;
    public TweenPosition tiaraPanel;

    /// <summary>
    /// Lock icons per category, matched to catalogue entries by position: the nth key enumerated
    /// from a list pairs with the nth icon here. Each array must therefore be at least as long as
    /// its list and in the same order.
    /// </summary>
    public GameObject[] blushonsLocks;
    public GameObject[] eyePencilLocks;
    public GameObject[] eyeMakeupLocks;
    public GameObject[] maskaraLocks;
    public GameObject[] lensesLocks;
    public GameObject[] lipsticksLocks;
    public GameObject[] tiarasLocks;
    public GameObject[] hairsLocks;


    bool fullDressCheck;

    /// <summary>
    /// One-based category of the last button pressed (1 blushon through 8 tiara); OnSelectionFinish
    /// subtracts one to pick the circle.
    /// </summary>
    private int buttonSelectionIndex = 0;

	// Use this for initialization
	void Start ()
    {
		// The banner stays hidden on this screen; SelectionScreenPanel is where it is shown.
		AdManager.Instance.hideBanner();
		// Maps index 1–4 to slot 0–3; any other value activates no character or hair.
		if(GameManager.Instance.characterSelectionIndex == 1)
        {
            character[0].SetActive(true);
            hair[0].SetActive(true);
        }
        else if (GameManager.Instance.characterSelectionIndex == 2)
        {
            character[1].SetActive(true);
            hair[1].SetActive(true);
        }
        else if (GameManager.Instance.characterSelectionIndex == 3)
        {
            character[2].SetActive(true);
            hair[2].SetActive(true);
        }
        else if (GameManager.Instance.characterSelectionIndex == 4)
        {
            character[3].SetActive(true);
            hair[3].SetActive(true);
        }


        // Clears all eight saved choices so earlier selections do not carry into this visit; the
        // select handlers fill them again and the delete buttons null them.
        GameManager.Instance.blushon = null;
        GameManager.Instance.lipStick = null;
        GameManager.Instance.lenses = null;
        GameManager.Instance.eyeMakeup = null;
        GameManager.Instance.mascara = null;
        GameManager.Instance.eyePencil = null;
        GameManager.Instance.hair = null;
        GameManager.Instance.tiara = null;
        

        // Each of these calls touches only its own list and lock array, so their relative order
        // does not matter.
        InitializeBlushons();
        InitializeEyePencils();
        InitializeEyeMakeup();
        InitializeMaskara();
        InitializeLenses();
        InitializeLipsticks();
        InitializeTiaras();
        InitializeHairs();
	}

    /// <summary>
    /// Walks the blushon keys with a running position i. An unlocked entry hides blushonsLocks[i],
    /// while a locked one leaves its icon as it was, so this only ever removes locks. The seven
    /// methods below follow the same pattern for their own list and lock array.
    /// </summary>
    public void InitializeBlushons()
    {
        int i = 0;

        // i advances for every key, locked or not, so a key's position in enumeration order is its
        // icon index.
        foreach (string e in GameManager.Instance.blushonList.Keys)
        {
            if(GameManager.Instance.blushonList[e].isLocked == false)
            {
                blushonsLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }


    public void InitializeEyePencils()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.eyePencilList.Keys)
        {
            if (GameManager.Instance.eyePencilList[e].isLocked == false)
            {
                eyePencilLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }

    public void InitializeEyeMakeup()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.eyeMakeupList.Keys)
        {
            if (GameManager.Instance.eyeMakeupList[e].isLocked == false)
            {
                eyeMakeupLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }


    public void InitializeMaskara()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.maskaraLashesList.Keys)
        {
            if (GameManager.Instance.maskaraLashesList[e].isLocked == false)
            {
                maskaraLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }

    public void InitializeLenses()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.eyeLensesList.Keys)
        {
            if (GameManager.Instance.eyeLensesList[e].isLocked == false)
            {
                lensesLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }

    public void InitializeLipsticks()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.lipstickList.Keys)
        {
            if (GameManager.Instance.lipstickList[e].isLocked == false)
            {
                lipsticksLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }

    public void InitializeTiaras()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.tiaraList.Keys)
        {
            if (GameManager.Instance.tiaraList[e].isLocked == false)
            {
                tiarasLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }


    public void InitializeHairs()
    {
        int i = 0;

        foreach (string e in GameManager.Instance.hairsList.Keys)
        {
            if (GameManager.Instance.hairsList[e].isLocked == false)
            {
                hairsLocks[i].gameObject.SetActive(false);
            }

            i++;
        }
    }

    /// <summary>
    /// Callers must fill InAppPurchases.itemToUnlock, itemToUnlockText and itemToUnlockTexture
    /// first, as the locked branches of the select handlers do.
    /// </summary>
    public void ShowRewardedAd()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
    }

    /// <summary>
    /// Reapplies every category's lock state, which hides icons for anything unlocked since Start,
    /// then plays the shine effect.
    /// </summary>
    private void RewardUsermakeUPITems()
    {
        InitializeBlushons();
        InitializeEyePencils();
        InitializeEyeMakeup();
        InitializeMaskara();
        InitializeLenses();
        InitializeLipsticks();
        InitializeTiaras();
        InitializeHairs();

		EmitShineParticles.Instance.EmitTheParticles ();
    }

	// Update is called once per frame
	void Update ()
    {
	}


    /// <summary>
    /// Category button 1 of 8. Every category handler runs this same sequence and differs only by
    /// its index k (1 for blushon). It uses tweens 2(k-1) and 2(k-1)+1, circle and grid k-1, and
    /// stores k; lipstick, with k = 2, plays tweens 2 and 3 and shows sideGrids[1].
    /// </summary>
    public void OnBlushonButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();


        // Hiding every grid first leaves just the chosen category's grid open.
        for(int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        // All button tweens play backward to collapse whichever button was raised before, then the
        // chosen pair plays forward.
        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }
        
        // Every category except tiara sends the tiara panel back.
        tiaraPanel.PlayReverse();

        buttonChilscl[0].PlayForward();
        buttonChilscl[1].PlayForward();

        buttonChilPos[0].PlayForward();
        buttonChilPos[1].PlayForward();

        selectedCircle[0].SetActive(true);

        // Rewinding before activation makes the grid slide in from its start position each time,
        // instead of staying at the end of its last run.
        sideGrids[0].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[0].SetActive(true);

        sideGrids[0].GetComponent<TweenPosition>().PlayForward();

        // Read by OnSelectionFinish; if another category is pressed within the delay, the later
        // value wins.
        buttonSelectionIndex = 1;

        // Invoked by name after 0.5 s, so renaming OnSelectionFinish breaks this call without a
        // compile error.
        Invoke("OnSelectionFinish", 0.5f);
    }

    public void OnLipStickButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();


        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        tiaraPanel.PlayReverse();

        buttonChilscl[2].PlayForward();
        buttonChilscl[3].PlayForward();

        buttonChilPos[2].PlayForward();
        buttonChilPos[3].PlayForward();

        selectedCircle[1].SetActive(true);

        sideGrids[1].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[1].SetActive(true);

        sideGrids[1].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 2;

        Invoke("OnSelectionFinish", 0.5f);

    }

    public void OnLensesButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();


        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        tiaraPanel.PlayReverse();

        buttonChilscl[4].PlayForward();
        buttonChilscl[5].PlayForward();

        buttonChilPos[4].PlayForward();
        buttonChilPos[5].PlayForward();

        selectedCircle[2].SetActive(true);

        sideGrids[2].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[2].SetActive(true);

        sideGrids[2].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 3;

        Invoke("OnSelectionFinish", 0.5f);
    }

    public void OnEyeMakeupButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();

        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        tiaraPanel.PlayReverse();

        buttonChilscl[6].PlayForward();
        buttonChilscl[7].PlayForward();

        buttonChilPos[6].PlayForward();
        buttonChilPos[7].PlayForward();

        selectedCircle[3].SetActive(true);

        sideGrids[3].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[3].SetActive(true);

        sideGrids[3].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 4;

        Invoke("OnSelectionFinish", 0.5f);
    }

    public void OnMascaraButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();

        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        tiaraPanel.PlayReverse();

        buttonChilscl[8].PlayForward();
        buttonChilscl[9].PlayForward();

        buttonChilPos[8].PlayForward();
        buttonChilPos[9].PlayForward();

        selectedCircle[4].SetActive(true);

        sideGrids[4].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[4].SetActive(true);

        sideGrids[4].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 5;

        Invoke("OnSelectionFinish", 0.5f);
    }

    public void OnEyePencilStyleButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();


        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        tiaraPanel.PlayReverse();

        buttonChilscl[10].PlayForward();
        buttonChilscl[11].PlayForward();

        buttonChilPos[10].PlayForward();
        buttonChilPos[11].PlayForward();

        selectedCircle[5].SetActive(true);

        sideGrids[5].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[5].SetActive(true);

        sideGrids[5].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 6;

        Invoke("OnSelectionFinish", 0.5f);
    }

    public void OnHairStylingButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();


        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        tiaraPanel.PlayReverse();

        buttonChilscl[12].PlayForward();
        buttonChilscl[13].PlayForward();

        buttonChilPos[12].PlayForward();
        buttonChilPos[13].PlayForward();

        selectedCircle[6].SetActive(true);

        sideGrids[6].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[6].SetActive(true);

        sideGrids[6].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 7;

        Invoke("OnSelectionFinish", 0.5f);
    }

    public void OnTiaraButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonClickSound();

        for (int i = 0; i < sideGrids.Length; i++)
        {
            sideGrids[i].SetActive(false);
        }

        for (int i = 0; i < buttonChilPos.Length; i++)
        {
            buttonChilPos[i].PlayReverse();
            buttonChilPos[i].PlayReverse();
        }

        for (int i = 0; i < buttonChilscl.Length; i++)
        {
            buttonChilscl[i].PlayReverse();
            buttonChilscl[i].PlayReverse();
        }

        // The tiara button is the only one that plays the tiara panel forward.
        tiaraPanel.PlayForward();

        buttonChilscl[14].PlayForward();
        buttonChilscl[15].PlayForward();

        buttonChilPos[14].PlayForward();
        buttonChilPos[15].PlayForward();

        selectedCircle[7].SetActive(true);

        sideGrids[7].GetComponent<TweenPosition>().ResetToBeginning();
        sideGrids[7].SetActive(true);

        sideGrids[7].GetComponent<TweenPosition>().PlayForward();

        buttonSelectionIndex = 8;

        Invoke("OnSelectionFinish", 0.5f);
    }

    /// <summary>
    /// Turns off every circle, then lights the one at buttonSelectionIndex - 1, so only the latest
    /// category stays highlighted even after several quick presses. It runs only after a button
    /// press has set the index to 1–8.
    /// </summary>
    void OnSelectionFinish()
    {
        for (int i = 0; i < selectedCircle.Length; i++)
        {
            selectedCircle[i].SetActive(false);
        }

        selectedCircle[buttonSelectionIndex - 1].SetActive(true);
    }


    /// <summary>
    /// Looks up the tapped item by its GameObject name, so the name must match a blushonList key
    /// exactly. An unlocked item shows the layer, loads "Blushon/&lt;name&gt;" from Resources and
    /// saves the name. A locked item passes its entry, a label and the tile's own texture to
    /// InAppPurchases and opens the video popup. The other select handlers follow this shape with
    /// their own list, folder and label.
    /// </summary>
    public void OnBlushonSelectionClicked (GameObject item)
    {

        itemsToUnlock = GameManager.Instance.blushonList[item.name];

        if (GameManager.Instance.blushonList [item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();
            blushon.gameObject.SetActive(true);
            // The Resources folder and file name must match the item's GameObject name for the
            // texture to load.
            blushon.mainTexture = Resources.Load<Texture>("Blushon/" + item.name);
			GameManager.Instance.blushon = item.name;
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "BlushOn";
            // The tapped tile's own texture is what the unlock flow receives as
            // itemToUnlockTexture.
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

    public void OnLipStickSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.lipstickList[item.name];

        // Lipstick is activated here even though its delete button only swaps in defaultLipstick
        // rather than hiding it.
        if (GameManager.Instance.lipstickList [item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();


            lipStick.gameObject.SetActive(true);
            lipStick.mainTexture = Resources.Load<Texture>("LipStick/" + item.name);

			GameManager.Instance.lipStick = item.name;

        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "LipStick";
            
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

    public void OnLensSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.eyeLensesList[item.name];

        if (GameManager.Instance.eyeLensesList[item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();


            // The lens layer is not re-activated here because its delete button swaps in
            // defaultLens instead of hiding it; mascara and eye pencil work the same way.
            lenses.mainTexture = Resources.Load<Texture>("Lenses/" + item.name);


			GameManager.Instance.lenses = item.name;
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Lense";
            
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

    public void OnEyeMakeupSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.eyeMakeupList[item.name];
        // Eye makeup must be re-activated because OnEyeMakeupDeleteButton hides its layer.
        if (GameManager.Instance.eyeMakeupList[item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();

            eyeMakeup.gameObject.SetActive(true);
            eyeMakeup.mainTexture = Resources.Load<Texture>("EyeMakeup/" + item.name);

			GameManager.Instance.eyeMakeup = item.name;
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Eye Make UP";
            
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

    public void OnMascaraSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.maskaraLashesList[item.name];
        if (GameManager.Instance.maskaraLashesList[item.name].isLocked == false)
        {
            EmitShineParticles.Instance.EmitTheParticles();

            mascara.mainTexture = Resources.Load<Texture>("Mascara/" + item.name);

            GameManager.Instance.mascara = item.name;
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Maskara";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

    public void OnEyePencilSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.eyePencilList[item.name];
        if (GameManager.Instance.eyePencilList[item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();

            eyePencil.mainTexture = Resources.Load<Texture>("EyePencil/" + item.name);

			GameManager.Instance.eyePencil = item.name;
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Eye Pencil";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

	public void OnHairSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.hairsList[item.name];

        if (GameManager.Instance.hairsList[item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();

            // All base hair objects are hidden so the chosen style texture is the only hair drawn;
            // OnHairlDeleteButton brings the base hair back.
            for (int i = 0; i < hair.Length; i++)
            {
                hair[i].SetActive(false);
            }

            hairStyle.gameObject.SetActive(true);
            hairStyle.mainTexture = Resources.Load<Texture>("Hair/" + item.name);

			GameManager.Instance.hair = item.name;

        }
        else
        {
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Hair";
			
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

			ShowRewardedAd();
        }
    }

    public void OnTiaraSelectionClicked(GameObject item)
    {

        itemsToUnlock = GameManager.Instance.tiaraList[item.name];

        if (GameManager.Instance.tiaraList[item.name].isLocked == false)
        {
			EmitShineParticles.Instance.EmitTheParticles ();


            tiara.gameObject.SetActive(true);
            tiara.mainTexture = Resources.Load<Texture>("Tiara/" + item.name);
            // Resizes the tiara widget to the new texture's native size, so each tiara appears at
            // its own dimensions.
            tiara.MakePixelPerfect();

			GameManager.Instance.tiara = item.name;

            
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Taira";
            
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = item.gameObject.GetComponent<UITexture>().mainTexture;

            ShowRewardedAd();
        }
    }

    /// <summary>
    /// Hides the tiara layer and clears its saved name; OnDeleteButtonClicked does the same for
    /// tiaraOnScreen.
    /// </summary>
    public void OnTiaraDeleteButton()
    {
        tiara.gameObject.SetActive(false);
        GameManager.Instance.tiara = null;
    }

    /// <summary>
    /// Blushon, eye makeup, hair and tiara deletes hide their layer, and the matching select
    /// handlers activate it again.
    /// </summary>
    public void OnBlushonDeleteButton()
    {
        blushon.gameObject.SetActive(false);
        GameManager.Instance.blushon = null;
    }

    /// <summary>
    /// Lipstick, lens, mascara and eye pencil deletes keep their layer active and restore a default
    /// texture instead.
    /// </summary>
    public void OnLipsDeleteButton()
    {
        lipStick.mainTexture = defaultLipstick;
        GameManager.Instance.lipStick = null;
    }

    public void OnLensDeleteButton()
    {
        lenses.mainTexture = defaultLens;
        GameManager.Instance.lenses = null;
    }

    public void OnEyeMakeupDeleteButton()
    {
        eyeMakeup.gameObject.SetActive(false);
        GameManager.Instance.eyeMakeup = null;
    }

    public void OnMascaraDeleteButton()
    {
        mascara.mainTexture = defaultMascara;
        GameManager.Instance.mascara = null;
    }

    public void OnEyePencilDeleteButton()
    {
        eyePencil.mainTexture = defaultEyePencil;
        GameManager.Instance.eyePencil = null;
    }

    /// <summary>
    /// Hides the chosen style, then reactivates the base character and hair for index 1–4, undoing
    /// what OnHairSelectionClicked hid.
    /// </summary>
    public void OnHairlDeleteButton()
    {
        hairStyle.gameObject.SetActive(false);

        if (GameManager.Instance.characterSelectionIndex == 1)
        {
            character[0].SetActive(true);
            hair[0].SetActive(true);
        }
        else if (GameManager.Instance.characterSelectionIndex == 2)
        {
            character[1].SetActive(true);
            hair[1].SetActive(true);
        }
        else if (GameManager.Instance.characterSelectionIndex == 3)
        {
            character[2].SetActive(true);
            hair[2].SetActive(true);
        }
        else if (GameManager.Instance.characterSelectionIndex == 4)
        {
            character[3].SetActive(true);
            hair[3].SetActive(true);
        }
        GameManager.Instance.hair = null;
    }

    /// <summary>
    /// Adds 0.1 to x and y only while both are below 1.4, so the last press can pass the limit by
    /// up to one step: 1.35 grows to 1.45 and then stops. z is left unchanged.
    /// </summary>
    public void OnSizeUpButton()
    {
        if (tiaraOnScreen.transform.localScale.x < 1.4f && tiaraOnScreen.transform.localScale.y < 1.4f)
        {
            Vector3 scale = tiaraOnScreen.transform.localScale;
            scale.x += 0.1f;
            scale.y += 0.1f;
            tiaraOnScreen.transform.localScale = scale;
        }
    }

    /// <summary>
    /// Mirror of size up with a 0.5 floor: 0.55 shrinks to 0.45, after which further presses do
    /// nothing.
    /// </summary>
    public void OnSizeDownButton()
    {
        if (tiaraOnScreen.transform.localScale.x > 0.5f && tiaraOnScreen.transform.localScale.y > 0.5f)
        {
            Vector3 scale = tiaraOnScreen.transform.localScale;
            scale.x -= 0.1f;
            scale.y -= 0.1f;
            tiaraOnScreen.transform.localScale = scale;
        }
    }

    /// <summary>
    /// Each press turns the tiara 3 degrees about z, negative for right and positive for left.
    /// </summary>
    public void OnTurnRightClicked()
    {
        tiaraOnScreen.transform.Rotate(0, 0, -3);
    }

    public void OnTurnLeftClicked()
    {
        if (tiaraOnScreen != null)
        {
            tiaraOnScreen.transform.Rotate(0, 0, 3);
        }
    }

    /// <summary>
    /// Hides tiaraOnScreen and clears the saved tiara name.
    /// </summary>
    public void OnDeleteButtonClicked()
    {
        GameManager.Instance.tiara = null;

        tiaraOnScreen.SetActive(false);
    }

    public void OnNextButtonClicked()
    {
		EmitShineParticles.Instance.EmitTheParticles ();
        Singleton<SoundManager>.Instance.PlayButtonClickSound();

        // Copies the tiara widget's local position, rotation angles and scale into GameManager
        // before the final photo panel is pushed.
        GameManager.Instance.tiaraPos = new Vector3(tiara.transform.localPosition.x, tiara.transform.localPosition.y, tiara.transform.localPosition.z);
        GameManager.Instance.tiaraRotation = new Vector3(tiara.transform.localEulerAngles.x, tiara.transform.localEulerAngles.y, tiara.transform.localEulerAngles.z);
        GameManager.Instance.tiaraScale = new Vector3(tiara.transform.localScale.x, tiara.transform.localScale.y, tiara.transform.localScale.z);
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.FinalPhotoPanel);
    }

    /// <summary>
    /// Plays the back sound and pops this panel off the navigation stack.
    /// </summary>
    public void OnPreviousButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayPreviousClickSound();
        GameNavigationController.Instance.PopMenu();
    }

}

/*
 * Rating popup. Tapping a star fills every star up to it. Rate closes the popup, then sends a
 * rating of one or two stars to a prefilled email draft and three or more to the store page.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel
{
    public Texture emptyStar, fullStar;
    /// <summary>
    /// Filled in Start from starsRoot's children in hierarchy order, so child order decides which
    /// stars light up.
    /// </summary>
    private List<GameObject> stars;
    public GameObject starsRoot;

    private string rateUsURL = "https://play.google.com/store/apps/details?id=com.example.makeupgame";
    private int currentStars = 1;

	// Use this for initialization
	void Start () {

		stars = new List<GameObject>();

        foreach (Transform child in starsRoot.transform)
        {
            stars.Add(child.gameObject);
        }

        currentStars = 1;
	}

    private void DisableAll()
    {
        foreach (GameObject star in stars)
        {
            star.GetComponent<UITexture>().mainTexture = emptyStar;
        }
    }

    private void Enable(int count)
    {
        DisableAll();

        for (int i = 0; i < count; i++)
        {
            stars[i].GetComponent<UITexture>().mainTexture = fullStar;
        }
    }

    public void btnStarClicked(GameObject star)
    {

        // Star GameObjects must be named with their 1-based position: tapping star "3" fills stars
        // 0–2 and stores 3.
        int index = int.Parse(star.gameObject.name);
        Enable(index);

        currentStars = index;
    }

    public void btnNotNow()
    {
        GameNavigationController.Instance.PopMenu();
    }

    public void btnRate()
    {
        GameNavigationController.Instance.PopMenu();

        // currentStars starts at 1, so pressing Rate without tapping a star also leads to the
        // email draft.
        if (currentStars <= 2)
        {
            SendEmail();
            return;
        }
        Application.OpenURL(rateUsURL);

    }

    void SendEmail()
    {
        string email = "info@studio.example";
        string subject = MyEscapeURL("Deficiencies in Makeup Mania");
        string body = MyEscapeURL("Hello! Following is what you think can improve the game Makeup Mania\n");
        
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        // EscapeURL writes spaces as "+", which mail clients show literally, so each one becomes
        // "%20".
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
}

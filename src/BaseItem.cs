/*
 * Holds an item's id, name, currency type and price, and keeps its lock flag in PlayerPrefs under
 * the key id + "_" + itemName so that it persists across sessions.
 */
using UnityEngine;

public class BaseItem{

	public string id; 
	public string itemName;

	public enum CurrencyType{Default,XP,Coins,Gems};
	public CurrencyType currencyType;

	public float price;

	public bool isLocked {

		get{
			string isUnLocked = PlayerPrefs.GetString(id+"_"+itemName,"True");
			return (isUnLocked.CompareTo("True") == 0);
		}
		set{

			string tempStr = PlayerPrefs.GetString(id+"_"+itemName,"True");
			
			bool tempBool = (tempStr.CompareTo("True") == 0);

			// A missing key reads as locked; once "False" is stored, setting true writes nothing,
			// so the item stays unlocked.
			if((value == true)&&(tempBool == true))
			{
				PlayerPrefs.SetString(id+"_"+itemName,"True");

			}else if(value == false)
			{

				PlayerPrefs.SetString(id+"_"+itemName,"False");
			}
		}
	}

	public BaseItem(){}

	public BaseItem(string id,string itemName,CurrencyType currencyType, float price,bool isLocked){

		this.id = id;
		this.itemName = itemName;
		this.currencyType = currencyType;

		this.price = price;
		this.isLocked = isLocked;
	}
	
}

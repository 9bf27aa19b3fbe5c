/*
 * Builds the fixed catalogues of cosmetic items, with one static method per category. Each method
 * returns a newly allocated dictionary keyed by the item's position written as a decimal string.
 * GameManager.Awake calls every method here once and keeps each result in its own public
 * dictionary. No state is shared between calls, and each call creates new BaseItem objects, so
 * changing a returned dictionary or item leaves later calls unaffected. In every list the first
 * three entries pass false as the last constructor argument and all later entries pass true.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The class is static and has no fields, so its methods can be called in any order and always
/// return the same contents. In every list the keys run from "0" to Count − 1 with no gaps, so a
/// loop from 0 to Count − 1 that looks up i.ToString() reaches each entry exactly once.
/// </summary>
public static class DataProvider
{
	#region Stickers
	/// <summary>
	/// Returns nine entries, keys "0" to "8". Each item passes the same string "BlushonN" as its
	/// first two arguments, where N equals the key, followed by CurrencyType.Default and 0. Every
	/// entry in this class shares that currency and that 0.
	/// </summary>
	public static Dictionary<string, BaseItem> getBlushOnList()
	{
		// Dictionary.Add throws ArgumentException on a repeated key. A copied line whose key was
		// not changed therefore fails on the first call instead of silently replacing an entry.
		Dictionary<string, BaseItem> blushOnList = new Dictionary<string,BaseItem>();

		blushOnList.Add("0", new BaseItem("Blushon0", "Blushon0", BaseItem.CurrencyType.Default, 0, false));
		blushOnList.Add("1", new BaseItem("Blushon1", "Blushon1", BaseItem.CurrencyType.Default, 0, false));
		blushOnList.Add("2", new BaseItem("Blushon2", "Blushon2", BaseItem.CurrencyType.Default, 0, false));
		// From key "3" onward the last argument becomes true. That gives three false entries (keys
		// 0–2) and six true entries (keys 3–8) in this list.
		blushOnList.Add("3", new BaseItem("Blushon3", "Blushon3", BaseItem.CurrencyType.Default, 0, true));
		blushOnList.Add("4", new BaseItem("Blushon4", "Blushon4", BaseItem.CurrencyType.Default, 0, true));
		blushOnList.Add("5", new BaseItem("Blushon5", "Blushon5", BaseItem.CurrencyType.Default, 0, true));
		blushOnList.Add("6", new BaseItem("Blushon6", "Blushon6", BaseItem.CurrencyType.Default, 0, true));
		blushOnList.Add("7", new BaseItem("Blushon7", "Blushon7", BaseItem.CurrencyType.Default, 0, true));
		blushOnList.Add("8", new BaseItem("Blushon8", "Blushon8", BaseItem.CurrencyType.Default, 0,true));
		
		// No copy is cached here, so each call allocates nine new items. Callers should keep the
		// result, as GameManager does, rather than call again for every lookup.
		return blushOnList;
	}

	#endregion

	#region Decals
	/// <summary>
	/// Returns nine entries, "0" to "8", named "EyePencil0" to "EyePencil8". The last argument is
	/// false for keys 0–2 and true for keys 3–8. GameManager stores the result in its eyePencilList
	/// field.
	/// </summary>
	public static Dictionary<string, BaseItem> getEyePencilList()
	{
		Dictionary<string, BaseItem> eyePencilList = new Dictionary<string,BaseItem>();
		
		eyePencilList.Add("0", new BaseItem("EyePencil0", "EyePencil0", BaseItem.CurrencyType.Default, 0, false));
		eyePencilList.Add("1", new BaseItem("EyePencil1", "EyePencil1", BaseItem.CurrencyType.Default, 0, false));
		eyePencilList.Add("2", new BaseItem("EyePencil2", "EyePencil2", BaseItem.CurrencyType.Default, 0, false));
		eyePencilList.Add("3", new BaseItem("EyePencil3", "EyePencil3", BaseItem.CurrencyType.Default, 0, true));
		eyePencilList.Add("4", new BaseItem("EyePencil4", "EyePencil4", BaseItem.CurrencyType.Default, 0, true));
		eyePencilList.Add("5", new BaseItem("EyePencil5", "EyePencil5", BaseItem.CurrencyType.Default, 0, true));
		eyePencilList.Add("6", new BaseItem("EyePencil6", "EyePencil6", BaseItem.CurrencyType.Default, 0, true));
		eyePencilList.Add("7", new BaseItem("EyePencil7", "EyePencil7", BaseItem.CurrencyType.Default, 0, true));
		eyePencilList.Add("8", new BaseItem("EyePencil8", "EyePencil8", BaseItem.CurrencyType.Default, 0, true));
		
		return eyePencilList;
	}
	
	/// <summary>
	/// Returns nine entries, "0" to "8", each passing "EyeMakeupN" for both name arguments. Keys
	/// 0–2 pass false and keys 3–8 pass true; GameManager keeps the result in eyeMakeupList.
	/// </summary>
	public static Dictionary<string, BaseItem> getEyeMakeupList()
	{
		Dictionary<string, BaseItem> eyeMakeupList = new Dictionary<string,BaseItem>();
		
		eyeMakeupList.Add("0", new BaseItem("EyeMakeup0", "EyeMakeup0", BaseItem.CurrencyType.Default, 0, false));
		eyeMakeupList.Add("1", new BaseItem("EyeMakeup1", "EyeMakeup1", BaseItem.CurrencyType.Default, 0, false));
		eyeMakeupList.Add("2", new BaseItem("EyeMakeup2", "EyeMakeup2", BaseItem.CurrencyType.Default, 0, false));
		eyeMakeupList.Add("3", new BaseItem("EyeMakeup3", "EyeMakeup3", BaseItem.CurrencyType.Default, 0, true));
		eyeMakeupList.Add("4", new BaseItem("EyeMakeup4", "EyeMakeup4", BaseItem.CurrencyType.Default, 0, true));
		eyeMakeupList.Add("5", new BaseItem("EyeMakeup5", "EyeMakeup5", BaseItem.CurrencyType.Default, 0, true));
		eyeMakeupList.Add("6", new BaseItem("EyeMakeup6", "EyeMakeup6", BaseItem.CurrencyType.Default, 0, true));
		eyeMakeupList.Add("7", new BaseItem("EyeMakeup7", "EyeMakeup7", BaseItem.CurrencyType.Default, 0, true));
		eyeMakeupList.Add("8", new BaseItem("EyeMakeup8", "EyeMakeup8", BaseItem.CurrencyType.Default, 0, true));
		
		return eyeMakeupList;
	}

	/// <summary>
	/// Returns nine entries, "0" to "8". The name strings use the prefix "EyeMaskara", which is not
	/// the spelling in the method name, so any lookup by item name must match "EyeMaskara0" to
	/// "EyeMaskara8" exactly. Keys 0–2 pass false and keys 3–8 pass true.
	/// </summary>
	public static Dictionary<string, BaseItem> getMaskaraLashesList()
	{
		Dictionary<string, BaseItem> maskaraLashesList = new Dictionary<string,BaseItem>();
		
		maskaraLashesList.Add("0", new BaseItem("EyeMaskara0", "EyeMaskara0", BaseItem.CurrencyType.Default, 0, false));
		maskaraLashesList.Add("1", new BaseItem("EyeMaskara1", "EyeMaskara1", BaseItem.CurrencyType.Default, 0, false));
		maskaraLashesList.Add("2", new BaseItem("EyeMaskara2", "EyeMaskara2", BaseItem.CurrencyType.Default, 0, false));
		maskaraLashesList.Add("3", new BaseItem("EyeMaskara3", "EyeMaskara3", BaseItem.CurrencyType.Default, 0, true));
		maskaraLashesList.Add("4", new BaseItem("EyeMaskara4", "EyeMaskara4", BaseItem.CurrencyType.Default, 0, true));
		maskaraLashesList.Add("5", new BaseItem("EyeMaskara5", "EyeMaskara5", BaseItem.CurrencyType.Default, 0, true));
		maskaraLashesList.Add("6", new BaseItem("EyeMaskara6", "EyeMaskara6", BaseItem.CurrencyType.Default, 0, true));
		maskaraLashesList.Add("7", new BaseItem("EyeMaskara7", "EyeMaskara7", BaseItem.CurrencyType.Default, 0, true));
		maskaraLashesList.Add("8", new BaseItem("EyeMaskara8", "EyeMaskara8", BaseItem.CurrencyType.Default, 0, true));
		
		return maskaraLashesList;
	}

	/// <summary>
	/// Returns twelve entries, "0" to "11", named "Lens0" to "Lens11", with three false and nine
	/// true. Keys are compared as text, so "1" and "10" are unrelated entries, and an integer index
	/// must be turned into a string before lookup.
	/// </summary>
	public static Dictionary<string, BaseItem> getEyeLensesList()
	{
		Dictionary<string, BaseItem> eyeLensesList = new Dictionary<string,BaseItem>();
		
		eyeLensesList.Add("0", new BaseItem("Lens0", "Lens0", BaseItem.CurrencyType.Default, 0, false));
		eyeLensesList.Add("1", new BaseItem("Lens1", "Lens1", BaseItem.CurrencyType.Default, 0, false));
		eyeLensesList.Add("2", new BaseItem("Lens2", "Lens2", BaseItem.CurrencyType.Default, 0, false));
		eyeLensesList.Add("3", new BaseItem("Lens3", "Lens3", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("4", new BaseItem("Lens4", "Lens4", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("5", new BaseItem("Lens5", "Lens5", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("6", new BaseItem("Lens6", "Lens6", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("7", new BaseItem("Lens7", "Lens7", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("8", new BaseItem("Lens8", "Lens8", BaseItem.CurrencyType.Default, 0, true));
		// This list, the tiara list and the hair list are the only ones here with more than nine
		// entries.
		eyeLensesList.Add("9", new BaseItem("Lens9", "Lens9", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("10", new BaseItem("Lens10", "Lens10", BaseItem.CurrencyType.Default, 0, true));
		eyeLensesList.Add("11", new BaseItem("Lens11", "Lens11", BaseItem.CurrencyType.Default, 0, true));
		
		return eyeLensesList;
	}

	/// <summary>
	/// Returns nine entries, "0" to "8", named "Lips0" to "Lips8", with keys 0–2 false and 3–8
	/// true. GameManager stores this result in its lipstickList field.
	/// </summary>
	public static Dictionary<string, BaseItem> getLipsList()
	{
		Dictionary<string, BaseItem> lipstickList = new Dictionary<string,BaseItem>();
		
		lipstickList.Add("0", new BaseItem("Lips0", "Lips0", BaseItem.CurrencyType.Default, 0, false));
		lipstickList.Add("1", new BaseItem("Lips1", "Lips1", BaseItem.CurrencyType.Default, 0, false));
		lipstickList.Add("2", new BaseItem("Lips2", "Lips2", BaseItem.CurrencyType.Default, 0, false));
		lipstickList.Add("3", new BaseItem("Lips3", "Lips3", BaseItem.CurrencyType.Default, 0, true));
		lipstickList.Add("4", new BaseItem("Lips4", "Lips4", BaseItem.CurrencyType.Default, 0, true));
		lipstickList.Add("5", new BaseItem("Lips5", "Lips5", BaseItem.CurrencyType.Default, 0, true));
		lipstickList.Add("6", new BaseItem("Lips6", "Lips6", BaseItem.CurrencyType.Default, 0, true));
		lipstickList.Add("7", new BaseItem("Lips7", "Lips7", BaseItem.CurrencyType.Default, 0, true));
		lipstickList.Add("8", new BaseItem("Lips8", "Lips8", BaseItem.CurrencyType.Default, 0, true));
		
		return lipstickList;
	}
	#endregion

	#region SceneThree
	/// <summary>
	/// Returns twenty-two entries, "0" to "21", named "Tiara0" to "Tiara21". Keys 0–2 pass false
	/// and the other nineteen pass true.
	/// </summary>
	public static Dictionary<string, BaseItem> getTiaraList()
	{
		Dictionary<string, BaseItem> tiaraList = new Dictionary<string,BaseItem>();
		
		tiaraList.Add("0", new BaseItem("Tiara0", "Tiara0", BaseItem.CurrencyType.Default, 0, false));
		tiaraList.Add("1", new BaseItem("Tiara1", "Tiara1", BaseItem.CurrencyType.Default, 0, false));
		tiaraList.Add("2", new BaseItem("Tiara2", "Tiara2", BaseItem.CurrencyType.Default, 0, false));
		tiaraList.Add("3", new BaseItem("Tiara3", "Tiara3", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("4", new BaseItem("Tiara4", "Tiara4", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("5", new BaseItem("Tiara5", "Tiara5", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("6", new BaseItem("Tiara6", "Tiara6", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("7", new BaseItem("Tiara7", "Tiara7", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("8", new BaseItem("Tiara8", "Tiara8", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("9", new BaseItem("Tiara9", "Tiara9", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("10", new BaseItem("Tiara10", "Tiara10", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("11", new BaseItem("Tiara11", "Tiara11", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("12", new BaseItem("Tiara12", "Tiara12", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("13", new BaseItem("Tiara13", "Tiara13", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("14", new BaseItem("Tiara14", "Tiara14", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("15", new BaseItem("Tiara15", "Tiara15", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("16", new BaseItem("Tiara16", "Tiara16", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("17", new BaseItem("Tiara17", "Tiara17", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("18", new BaseItem("Tiara18", "Tiara18", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("19", new BaseItem("Tiara19", "Tiara19", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("20", new BaseItem("Tiara20", "Tiara20", BaseItem.CurrencyType.Default, 0, true));
		tiaraList.Add("21", new BaseItem("Tiara21", "Tiara21", BaseItem.CurrencyType.Default, 0, true));
			
		return tiaraList;
	}

	/// <summary>
	/// The largest table: fifty-six entries, "0" to "55", named "Hairs0" to "Hairs55". Keys 0–2
	/// pass false and the other fifty-three pass true. Adding a hair means appending the next key,
	/// "56", to keep the keys gap-free.
	/// </summary>
	public static Dictionary<string, BaseItem> getHairsList()
	{
		Dictionary<string, BaseItem> hairsList = new Dictionary<string,BaseItem>();
		
		hairsList.Add("0", new BaseItem("Hairs0", "Hairs0", BaseItem.CurrencyType.Default, 0, false));
		hairsList.Add("1", new BaseItem("Hairs1", "Hairs1", BaseItem.CurrencyType.Default, 0, false));
		hairsList.Add("2", new BaseItem("Hairs2", "Hairs2", BaseItem.CurrencyType.Default, 0, false));
		hairsList.Add("3", new BaseItem("Hairs3", "Hairs3", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("4", new BaseItem("Hairs4", "Hairs4", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("5", new BaseItem("Hairs5", "Hairs5", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("6", new BaseItem("Hairs6", "Hairs6", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("7", new BaseItem("Hairs7", "Hairs7", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("8", new BaseItem("Hairs8", "Hairs8", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("9", new BaseItem("Hairs9", "Hairs9", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("10", new BaseItem("Hairs10", "Hairs10", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("11", new BaseItem("Hairs11", "Hairs11", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("12", new BaseItem("Hairs12", "Hairs12", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("13", new BaseItem("Hairs13", "Hairs13", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("14", new BaseItem("Hairs14", "Hairs14", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("15", new BaseItem("Hairs15", "Hairs15", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("16", new BaseItem("Hairs16", "Hairs16", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("17", new BaseItem("Hairs17", "Hairs17", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("18", new BaseItem("Hairs18", "Hairs18", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("19", new BaseItem("Hairs19", "Hairs19", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("20", new BaseItem("Hairs20", "Hairs20", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("21", new BaseItem("Hairs21", "Hairs21", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("22", new BaseItem("Hairs22", "Hairs22", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("23", new BaseItem("Hairs23", "Hairs23", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("24", new BaseItem("Hairs24", "Hairs24", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("25", new BaseItem("Hairs25", "Hairs25", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("26", new BaseItem("Hairs26", "Hairs26", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("27", new BaseItem("Hairs27", "Hairs27", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("28", new BaseItem("Hairs28", "Hairs28", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("29", new BaseItem("Hairs29", "Hairs29", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("30", new BaseItem("Hairs30", "Hairs30", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("31", new BaseItem("Hairs31", "Hairs31", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("32", new BaseItem("Hairs32", "Hairs32", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("33", new BaseItem("Hairs33", "Hairs33", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("34", new BaseItem("Hairs34", "Hairs34", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("35", new BaseItem("Hairs35", "Hairs35", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("36", new BaseItem("Hairs36", "Hairs36", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("37", new BaseItem("Hairs37", "Hairs37", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("38", new BaseItem("Hairs38", "Hairs38", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("39", new BaseItem("Hairs39", "Hairs39", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("40", new BaseItem("Hairs40", "Hairs40", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("41", new BaseItem("Hairs41", "Hairs41", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("42", new BaseItem("Hairs42", "Hairs42", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("43", new BaseItem("Hairs43", "Hairs43", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("44", new BaseItem("Hairs44", "Hairs44", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("45", new BaseItem("Hairs45", "Hairs45", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("46", new BaseItem("Hairs46", "Hairs46", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("47", new BaseItem("Hairs47", "Hairs47", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("48", new BaseItem("Hairs48", "Hairs48", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("49", new BaseItem("Hairs49", "Hairs49", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("50", new BaseItem("Hairs50", "Hairs50", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("51", new BaseItem("Hairs51", "Hairs51", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("52", new BaseItem("Hairs52", "Hairs52", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("53", new BaseItem("Hairs53", "Hairs53", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("54", new BaseItem("Hairs54", "Hairs54", BaseItem.CurrencyType.Default, 0, true));
		hairsList.Add("55", new BaseItem("Hairs55", "Hairs55", BaseItem.CurrencyType.Default, 0, true));
		return hairsList;
	}
	#endregion
}

/*
 * Checks the item catalogues held by GameManager and the purchase path of InAppPurchases. With
 * Biller.paid false, buying and restoring fail; with it true, the reward goes out as a message and
 * the unlock is saved to prefs, surviving an engine reset.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Fixture
{
	[Fact]
	public void CataloguesOpenTheirFirstThreeItemsAndKeepAnUnlock() {
		GameManager manager = Singleton<GameManager>.Instance;
		foreach (var list in new[] { manager.blushonList, manager.lipstickList, manager.eyeLensesList, manager.eyeMakeupList,
				manager.maskaraLashesList, manager.eyePencilList, manager.hairsList, manager.tiaraList }) {
			// Each list is keyed by item index as a string, and only items "0" to "2" start
			// unlocked.
			for (int i = 0; i < list.Count; i++) Assert.Equal(i >= 3, list[i.ToString()].isLocked);
		}
		Assert.Equal(12, manager.eyeLensesList.Count);
		Assert.Equal(56, manager.hairsList.Count);

		manager.hairsList["40"].isLocked = false;
		manager.hairsList["40"].isLocked = true;
		// An unlock sticks: setting the lock back to true leaves it false, and DataProvider's hair
		// list reflects the same state.
		Assert.False(manager.hairsList["40"].isLocked);
		Assert.False(DataProvider.getHairsList()["40"].isLocked);
	}

	[Fact]
	public void BuyingAndRestoringAnswerUnpaid() {
		Do("InAppPurchases purchaseEverything");
		Do("InAppPurchases restorePurchases");
		// Shell.Run is used instead of Do, which skips the Do check for "error:" in the output on
		// this call.
		Shell.Run("InAppPurchases OnPurchaseComplete");

		Assert.Contains("purchaseFailed", Output.ToString());
		Assert.Contains("OnTransactionsRestored FAILED", Output.ToString());
		Assert.False(Singleton<InAppPurchases>.Instance.EverythingUnlocked);
		Assert.Equal(0, PlayerPrefs.GetInt("restorePurchasesUsed", 0));
	}

	[Fact]
	public void APaidAnswerBroadcastsTheRewardAndSavesTheUnlock() {
		Listener listener = new GameObject("Listener").AddComponent<Listener>();
		Biller.paid = true;
		Do("InAppPurchases purchaseEverything");
		Do("InAppPurchases restorePurchases");

		Assert.Equal(1, listener.rewards);
		Assert.Equal(1, PlayerPrefs.GetInt("restorePurchasesUsed", 0));
		// Engine.Reset leaves PlayerPrefs in place, so the new InAppPurchases reads back the saved
		// unlock.
		Engine.Reset();
		Assert.True(Singleton<InAppPurchases>.Instance.EverythingUnlocked);
		Assert.Equal(1, PlayerPrefs.GetInt("BannerAllowed", 0));
	}
}

public class Listener : MonoBehaviour
{
	public int rewards;

	/// <summary>
	/// The game reaches this private method only through a message by this exact name, so renaming
	/// it drops the count.
	/// </summary>
	void RewardUser() {
		rewards++;
	}
}

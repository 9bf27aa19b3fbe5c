using UnityEngine;
using Xunit;

public class StoreTests : Fixture
{
	GameManager manager;
	InAppPurchases purchases;

	public StoreTests() {
		GameObject go = new GameObject("GameManager");
		go.tag = "GameManager";
		manager = go.AddComponent<GameManager>();
		GameObject shine = new GameObject("ShineParticles");
		shine.AddComponent<ParticleEmitter>();
		shine.AddComponent<AudioSource>().clip = new AudioClip { name = "shine" };
		shine.AddComponent<EmitShineParticles>();
		purchases = new GameObject("InAppPurchases").AddComponent<InAppPurchases>();
		Engine.Run(0f);
	}

	[Fact]
	public void CataloguesOpenTheirFirstThreeItemsAndKeepAnUnlock() {
		foreach (var list in new[] { manager.blushonList, manager.lipstickList, manager.eyeLensesList, manager.eyeMakeupList,
				manager.maskaraLashesList, manager.eyePencilList, manager.hairsList, manager.tiaraList }) {
			for (int i = 0; i < list.Count; i++) Assert.Equal(i >= 3, list[i.ToString()].isLocked);
		}
		Assert.Equal(12, manager.eyeLensesList.Count);
		Assert.Equal(56, manager.hairsList.Count);

		manager.hairsList["40"].isLocked = false;
		manager.hairsList["40"].isLocked = true;
		Assert.False(manager.hairsList["40"].isLocked);
		Assert.False(DataProvider.getHairsList()["40"].isLocked);
	}

	[Fact]
	public void BuyingAndRestoringAnswerUnpaid() {
		purchases.purchaseEverything();
		purchases.restorePurchases();

		Assert.Contains("purchaseFailed", Output.ToString());
		Assert.Contains("OnTransactionsRestored FAILED", Output.ToString());
		Assert.False(purchases.EverythingUnlocked);
		Assert.Equal(0, PlayerPrefs.GetInt("restorePurchasesUsed", 0));
	}

	[Fact]
	public void APaidAnswerUnlocksEverythingAndSavesIt() {
		Listener listener = new GameObject("Listener").AddComponent<Listener>();
		Biller.paid = true;
		purchases.purchaseEverything();
		purchases.restorePurchases();

		Assert.Equal(1, listener.rewards);
		Assert.Equal(1, PlayerPrefs.GetInt("restorePurchasesUsed", 0));
		Engine.Reset();
		Assert.True(purchases.EverythingUnlocked);
		Assert.Equal(1, PlayerPrefs.GetInt("BannerAllowed", 0));
	}
}

public class Listener : MonoBehaviour
{
	public int rewards;

	void RewardUser() {
		rewards++;
	}
}

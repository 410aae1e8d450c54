using Xunit;

public class ShopTests : MenuTest
{
	[Fact]
	public void BuyingMissilesChargesCrystalsOrOpensNotEnough ()
	{
		Constants.SetCrystal (25);
		GameScene scene = Build ();
		UIListItem shop = scene.Get<UIListItem> ();

		shop.BuyItemClick (1);
		Assert.Equal (15, Constants.GetCrystal ());
		Assert.Equal (3, Constants.GetRocket ());
		Assert.False (shop.popupNotEnough.activeSelf);

		Constants.SetCrystal (5);
		shop.BuyItemClick (1);
		Assert.True (shop.popupNotEnough.activeSelf);
		Assert.Equal (5, Constants.GetCrystal ());
		Assert.Equal (3, Constants.GetRocket ());
	}
}

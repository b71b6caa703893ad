/*
 * Checks the main-menu screens, the vehicle garage, lockable items, the shop and the count
 * displays against the values they read and write in PlayerPrefs. Two builders assemble lockables
 * and the garage from inactive objects, so every field is filled before the components wake; one
 * frame then runs their start-up. Tests call the button handlers directly and assert on active
 * flags, Text contents, saved PlayerPrefs keys and the fake native layer from Sdk.
 */
using System;
using UnityEngine;
using static UnityEngine.EngineHost;
using UnityEngine.UI;
using Xunit;

namespace GameTests;

public class MenuTests : SceneTest
{
    [Fact]
    public void LoadLevelSavesTheTargetAndOpensTheLoadingScene()
    {
        // LoadLevel stores its target under MASHSceneToLoadName, and after a frame the loading
        // scene is the one open.
        MASHApplication.LoadLevel("Level2");
        Frame();
        Assert.Equal("Level2", PlayerPrefs.GetString("MASHSceneToLoadName"));
        Assert.Equal("MASHInGameLoadingAnimated", Scene);
    }

    [Fact]
    public void MainMenuButtonsSwitchScreensWithBannersAndSound()
    {
        Sdk("1000", out MarReceive native);
        native.intersReady = true;
        MainMenuController menu = Add<MainMenuController>("Menu");
        menu.MainMenu = new GameObject("Main");
        menu.LevelSelection = new GameObject("Levels");
        menu.VehicleSelection = new GameObject("Vehicles");
        // Settings starts inactive while the other three screens start active, so the first frame
        // shows which one the controller hides; after it, LevelSelection is hidden and banner 0 is
        // requested.
        menu.SettingsScreen = Inactive("Settings");
        menu.sound = Add<SoundController>("Sound");
        AudioSource click = menu.sound.ButtonAudioSource = menu.sound.gameObject.AddComponent<AudioSource>();
        Frame();
        Assert.False(menu.LevelSelection.activeSelf);
        Assert.Equal("0", native.banner);

        // This local Press hides EngineHost.Press. It clears the click sound and the banner before
        // each button, so each check sees only what that button did, and every button must play
        // the click.
        void Press(Action button)
        {
            click.isPlaying = false;
            native.banner = null;
            button();
            Assert.True(click.isPlaying);
        }
        Press(menu.PlayButtonPressed);
        Assert.True(menu.LevelSelection.activeSelf && !menu.MainMenu.activeSelf);
        Assert.Equal("0", native.banner);
        Press(menu.BackToMainMenu);
        Assert.True(menu.MainMenu.activeSelf && !menu.LevelSelection.activeSelf);
        Press(menu.GarageButtonPressed);
        Assert.True(menu.VehicleSelection.activeSelf && !menu.MainMenu.activeSelf);
        Assert.Equal("0", native.banner);
        // Eight frames later, one interstitial has been shown.
        Frames(8);
        Assert.Equal(1, native.intersShown);
        Press(menu.BackToMainMenuButtonPressed);
        Assert.True(menu.MainMenu.activeSelf && !menu.VehicleSelection.activeSelf);
        // Settings toggles, so a second press closes it; after it is reopened, CloseSettings also
        // closes it.
        Press(menu.SettingsButtonPressed);
        Assert.True(menu.SettingsScreen.activeSelf);
        Press(menu.SettingsButtonPressed);
        Assert.False(menu.SettingsScreen.activeSelf);
        Press(menu.SettingsButtonPressed);
        Press(menu.CloseSettings);
        Assert.False(menu.SettingsScreen.activeSelf);
        // SelectMode saves its argument under SelectedMode.
        Press(() => menu.SelectMode(2));
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedMode"));
    }

    /// <summary>
    /// The object stays inactive, so the LockController waits to wake until the caller activates
    /// it, by which time prefix, id, price and its UI parts are set. Prefix plus id forms its
    /// PlayerPrefs key, such as Vehicle0.
    /// </summary>
    static LockController Lockable(string name, int id, int price)
    {
        GameObject g = Inactive(name);
        LockController lockable = g.AddComponent<LockController>();
        lockable.prefix = "Vehicle";
        lockable.id = id;
        lockable.price = price;
        lockable.priceText = g.AddComponent<Text>();
        lockable.lockImage = new GameObject(name + "Lock");
        return lockable;
    }

    /// <summary>
    /// Coins and the selected vehicle are saved first because the garage reads them when it wakes.
    /// The eleven GameObject fields are set by reflection from their names; GetField returns null
    /// for a name that matches no public field, and the SetValue call then throws.
    /// </summary>
    static MainMenuGarage Garage(int coins, int selected)
    {
        PlayerPrefs.SetInt("TotalCoins", coins);
        PlayerPrefs.SetInt("SelectedVehicleNum", selected);
        GameObject g = Inactive("Garage");
        MainMenuGarage garage = g.AddComponent<MainMenuGarage>();
        foreach (string part in new[] { "MainMenu", "VehicleSelection", "LevelSelection", "BlackOut", "SelectBtn", "LockIcon", "NextBtn", "PrevBtn", "NotCoinsDialog", "ReturnDialog", "AddCoinBtn" })
            typeof(MainMenuGarage).GetField(part).SetValue(garage, new GameObject(part));
        garage.TotalCoins = g.AddComponent<Text>();
        garage.VehicleTransform = new GameObject("Stand").transform;
        garage.VehicleTransform.position = new Vector3(3, 0, 1);
        garage.PurchaseDialog = Inactive("PurchaseDialog");
        // The purchase dialog gets a Panel child holding Title then Message, so
        // GetChild(0).GetChild(1) in the tests reaches the Message text.
        GameObject panel = new GameObject("Panel");
        panel.transform.SetParent(garage.PurchaseDialog.transform);
        new GameObject("Title").transform.SetParent(panel.transform);
        Add<Text>("Message").transform.SetParent(panel.transform);
        // Prices of 0, 500 and 5000 give one free, one affordable and one costly vehicle.
        garage.Vehicles = new[] { Lockable("Free", 0, 0).gameObject, Lockable("Cheap", 1, 500).gameObject, Lockable("Dear", 2, 5000).gameObject };
        g.SetActive(true);
        Frame();
        return garage;
    }

    [Fact]
    public void GarageStepsThroughVehiclesAndBuysOneWithCoins()
    {
        Sdk("1000", out MarReceive native);
        // With 1000 coins and vehicle 1 selected, only vehicle 1 shows, placed at the stand's x of
        // 3 and locked, with no select button.
        MainMenuGarage garage = Garage(1000, 1);
        Assert.Equal("1000", garage.TotalCoins.text);
        Assert.True(garage.Vehicles[1].activeSelf && !garage.Vehicles[0].activeSelf && !garage.Vehicles[2].activeSelf);
        Assert.True(garage.LockIcon.activeSelf && !garage.SelectBtn.activeSelf && garage.Vehicles[1].transform.position.x == 3);

        // Stepping back to vehicle 0 hides PrevBtn because it is the first, and the free vehicle
        // can be selected.
        garage.PrevClick();
        Assert.True(garage.Vehicles[0].activeSelf && !garage.PrevBtn.activeSelf && garage.SelectBtn.activeSelf && !garage.LockIcon.activeSelf);
        garage.Nextclick();

        // Buying the 500-coin vehicle: No closes the dialog, and Yes takes 1000 coins to 500 and
        // unlocks it.
        garage.PurchaseClick();
        Assert.True(garage.PurchaseDialog.activeSelf);
        Assert.Contains("500", garage.PurchaseDialog.transform.GetChild(0).GetChild(1).GetComponent<Text>().text);
        garage.NoClick();
        Assert.False(garage.PurchaseDialog.activeSelf);
        garage.PurchaseClick();
        garage.YesClick();
        Assert.Equal("500", garage.TotalCoins.text);
        Assert.True(garage.SelectBtn.activeSelf && !garage.Vehicles[1].GetComponent<LockController>().islocked);

        // Vehicle 2 is the last, so NextBtn hides; its 5000 price exceeds the 500 coins, so the
        // not-enough-coins dialog opens instead of the purchase dialog.
        garage.Nextclick();
        Assert.False(garage.NextBtn.activeSelf);
        garage.PurchaseClick();
        Assert.True(garage.NotCoinsDialog.activeSelf && !garage.PurchaseDialog.activeSelf);
        // The first reward video adds 200, taking 500 to 700, and swaps to the return dialog. The
        // second adds between 200 and 499, leaving 900 to 1199, and the coin text follows the
        // saved value.
        native.videoReady = true;
        garage.RewardVideo();
        Assert.True(PlayerPrefs.GetInt("TotalCoins") == 700 && garage.ReturnDialog.activeSelf && !garage.NotCoinsDialog.activeSelf);
        garage.RewardVideo2();
        Assert.InRange(PlayerPrefs.GetInt("TotalCoins"), 900, 1199);
        Assert.Equal(PlayerPrefs.GetInt("TotalCoins").ToString(), garage.TotalCoins.text);

        // Play saves the shown vehicle, 2, and moves from vehicle selection to level selection.
        garage.PlayClick();
        Assert.True(PlayerPrefs.GetInt("SelectedVehicleNum") == 2 && garage.LevelSelection.activeSelf && !garage.VehicleSelection.activeSelf);
    }

    [Fact]
    public void LockRulesFreeItemsOwnedAndCoinsFlooredAtZero()
    {
        // Channel 1005 hides the add-coins button; the free vehicle 0 is recorded as owned under
        // Vehicle0 and shows unlocked.
        Sdk("1005", out _);
        MainMenuGarage garage = Garage(100, 0);
        Assert.False(garage.AddCoinBtn.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Vehicle0"));
        Assert.False(garage.Vehicles[0].GetComponent<LockController>().islocked);

        // The 5000 vehicle shows as locked once active; Purchase with only 100 coins saves 0, not
        // -4900, and unlocks it.
        LockController dear = garage.Vehicles[2].GetComponent<LockController>();
        dear.gameObject.SetActive(true);
        Assert.True(dear.islocked && dear.lockImage.activeSelf);
        dear.Purchase();
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.False(dear.islocked || dear.lockImage.activeSelf);
    }

    [Fact]
    public void ShopBuysEachProductOnceWithTheRightTotal()
    {
        // Trace with 250 coins, 40 diamonds and product 0 already owned: product 0 costs nothing
        // again, and product 1 at 300 coins is refused. Id 3 is out of range and ignored, product
        // 2 leaves 150 coins, product 1 bought with diamonds leaves 10, and the repeat costs
        // nothing.
        PlayerPrefs.SetInt("TotalCoins", 250);
        PlayerPrefs.SetInt("TotalDiamonds", 40);
        PlayerPrefs.SetInt("Product0", 1);
        ProductsPurchaseHandler shop = Add<ProductsPurchaseHandler>("Shop");
        shop.Products = new[] { new ProductInfo { PriceInCoins = 100 }, new ProductInfo { PriceInCoins = 300, PriceInDiamonds = 30 }, new ProductInfo { PriceInCoins = 100 } };
        Frame();
        shop.PurchaseProductWithCoinsWithProductId(0);
        shop.PurchaseProductWithCoinsWithProductId(1);
        shop.PurchaseProductWithCoinsWithProductId(3);
        shop.PurchaseProductWithCoinsWithProductId(2);
        shop.PurchaseProductWithDiamondsWithProductId(1);
        shop.PurchaseProductWithDiamondsWithProductId(1);
        Assert.Equal(150, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(10, PlayerPrefs.GetInt("TotalDiamonds"));
        Assert.True(shop.Products[1].IsPurchased && shop.Products[2].IsPurchased);
        Assert.Equal(1, PlayerPrefs.GetInt("Product2"));
    }

    [Fact]
    public void DisplaysModesAndLockedButtonsShowTheSavedState()
    {
        PlayerPrefs.SetInt("TotalCoins", 300);
        PlayerPrefs.SetInt("TotalDiamonds", 7);
        PlayerPrefs.SetInt("SelectedLevel", 3);
        // The coins-only display has no diamonds Text, and the first frame still fills its coins.
        CoinsDiamondsDisplayCount both = Add<CoinsDiamondsDisplayCount>("Both");
        both.CoinsCountDisplay = Add<Text>("Coins");
        both.DiamondsCountDisplay = Add<Text>("Diamonds");
        CoinsDiamondsDisplayCount coinsOnly = Add<CoinsDiamondsDisplayCount>("CoinsOnly");
        coinsOnly.CoinsCountDisplay = Add<Text>("Coins");
        // RefreshLevelNoOnStart writes Level 3 from SelectedLevel into the Text on its own object.
        Text level = Add<Text>("Level");
        level.gameObject.AddComponent<RefreshLevelNoOnStart>();
        Frame();
        Assert.Equal("300", both.CoinsCountDisplay.text);
        Assert.Equal("7", both.DiamondsCountDisplay.text);
        Assert.Equal("300", coinsOnly.CoinsCountDisplay.text);
        Assert.Equal("Level 3", level.text);

        // Modes unlock against TotalGems: a price of 100 against 100 gems unlocks, while 101 stays
        // locked.
        PlayerPrefs.SetInt("TotalGems", 100);
        LockController cheap = Lockable("Cheap", 1, 100), dear = Lockable("Dear", 2, 101);
        cheap.gameObject.SetActive(true);
        dear.gameObject.SetActive(true);
        Add<UnlockModes>("Modes").Modes = new[] { cheap.gameObject, dear.gameObject };
        Frame();
        Assert.True(!cheap.islocked && dear.islocked);

        // With no Button or Toggle on the object, LockButton only shows Lock. Once both are added,
        // it also makes each of them non-interactable, and UnlockButton reverses all three.
        LevelSelectionButton button = Add<LevelSelectionButton>("LevelButton");
        button.Lock = new GameObject("Lock");
        button.LockButton();
        Assert.True(button.Lock.activeSelf);
        Button plain = button.gameObject.AddComponent<Button>();
        Toggle toggle = button.gameObject.AddComponent<Toggle>();
        button.LockButton();
        Assert.False(plain.interactable || toggle.interactable);
        button.UnlockButton();
        Assert.True(plain.interactable && toggle.interactable && !button.Lock.activeSelf);
    }
}

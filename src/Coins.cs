/*
 * Keeps the coin balance in PlayerPrefs under "coinCount", falling back to STARTING_COINS when
 * nothing is saved. It shows the balance and the shop prices in TextMesh fields. Writing coinCount
 * saves the value and refreshes the text through oR, which Awake sets. increaseFromGame writes the
 * stored value directly, with neither the display refresh nor the negative check.
 */
using UnityEngine;

public class Coins : MonoBehaviour {
    public static Coins oR;

	public TextMesh coinText;
	public TextMesh broccoliPrice, cheesePrice, tomatoPrice, paprikaPrice, icecreamPrice, breadPrice,  
    eggPrice, juicePrice, cherryPrice;

	public static readonly int STARTING_COINS = 100;
	public static readonly int ICECREAM_PRICE = 1;
	public static readonly int JUICE_PRICE = 2;
    public static readonly int BREAD_PRICE=3;
	public static readonly int EGG_PRICE = 4;
	public static readonly int TOMATO_PRICE = 5;
	public static readonly int PAPRIKA_PRICE = 6;
	public static readonly int BROCCOLI_PRICE = 7;
	public static readonly int CHERRY_PRICE = 8;
	public static readonly int CHEESE_PRICE = 9;
    
	public static readonly int CACATEL_REWARD = 2;
	public static readonly int PONG_REWARD = 10;

	private static readonly string coinCountKey = "coinCount";
	/// <summary>
	/// Every read goes to PlayerPrefs, so the balance is never cached in memory.
	/// </summary>
	public static int coinCount {
		get {
			return PlayerPrefs.GetInt(coinCountKey, STARTING_COINS);
		}
		set {
			// A result below zero is dropped silently. For example, with 5 coins, coinCount -= 10
			// computes -5, which is ignored, so the balance stays 5.
			if (value < 0) {
				return;
			}
			PlayerPrefs.SetInt(coinCountKey, value);
            // Needs oR, so setting the balance before any Coins Awake has run throws.
            oR.coinText.text = value + "";
		}
	}

    void Awake () {
        // oR is set before the texts are written, and the last line reads coinText through it.
        oR = this;
		broccoliPrice.text = "" + BROCCOLI_PRICE;
		cheesePrice.text = "" + CHEESE_PRICE;
		tomatoPrice.text = "" + TOMATO_PRICE;
		paprikaPrice.text = "" + PAPRIKA_PRICE;
		icecreamPrice.text = "" + ICECREAM_PRICE;
		breadPrice.text = "" + BREAD_PRICE;
		eggPrice.text = "" + EGG_PRICE;
		juicePrice.text = "" + JUICE_PRICE;
		cherryPrice.text = "" + CHERRY_PRICE;
        oR.coinText.text = "" + PlayerPrefs.GetInt(coinCountKey, STARTING_COINS);
	}

    /// <summary>
    /// Adds amount straight to the stored balance. For example, 100 coins plus a game result of 73
    /// saves 173, but coinText keeps showing 100 until the next write through coinCount.
    /// </summary>
    public static void increaseFromGame(int amount)
    {
        PlayerPrefs.SetInt(coinCountKey, PlayerPrefs.GetInt(coinCountKey, STARTING_COINS) + amount);
    }
}

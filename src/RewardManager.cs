/*
 * Grants per-level rewards to the GameManager. At level 0 RewardGame records the start time in
 * PlayerPrefs and asks the game to check its level. Levels 1 to 20 add level plus nine gold, so
 * level 1 gives 10 and level 20 gives 29, and each also changes silver. Any other level changes
 * nothing.
 */
using System;
using UnityEngine;

public class RewardManager : Singleton<RewardManager> {

    private GameManager game;
    public DateTime timeBegin;

    void Start() {
        // RewardGame reads this reference, so it relies on Start having run first.
        game = GameManager.Instance;
    }

    public void RewardGame(int level) {
        switch (level)
        {
            case 0:
                timeBegin = DateTime.Now;
                // The time is stored in DateTime's culture-dependent string form, so reading it
                // back needs a parse under the same culture.
                PlayerPrefs.SetString("TimeBegin", "" + timeBegin);
                PlayerPrefs.Save();
                game.CheckLevel();
                break;
            case 1:
                // Only level 1 writes the level to PlayerPrefs, and it does so before adding the
                // reward.
                PlayerPrefs.SetInt("Level", game.level);
                PlayerPrefs.Save();
                game.coinGold += 10;
                // Levels 1 to 6 overwrite silver with a fixed amount, so any silver already held
                // is replaced.
                game.coinSilver = 200;
                break;
            case 2:
                game.coinGold += 11;
                game.coinSilver = 400;
                break;
            case 3:
                game.coinGold += 12;
                game.coinSilver = 650;
                break;
            case 4:
                game.coinGold += 13;
                game.coinSilver = 800;
                break;
            case 5:
                game.coinGold += 14;
                game.coinSilver = 900;
                break;
            case 6:
                game.coinGold += 15;
                game.coinSilver = 950;
                break;
            case 7:
                game.coinGold += 16;
                // From level 7 on, silver accumulates: 300 silver at level 7 becomes 1300.
                game.coinSilver += 1000;
                break;
            case 8:
                game.coinGold += 17;
                game.coinSilver += 1100;
                break;
            case 9:
                game.coinGold += 18;
                game.coinSilver += 1200;
                break;
            case 10:
                game.coinGold += 19;
                game.coinSilver += 1250;
                break;
            case 11:
                game.coinGold += 20;
                game.coinSilver += 1400;
                break;
            case 12:
                game.coinGold += 21;
                game.coinSilver += 1500;
                break;
            case 13:
                game.coinGold += 22;
                game.coinSilver += 1750;
                break;
            case 14:
                game.coinGold += 23;
                game.coinSilver += 2000;
                break;
            case 15:
                game.coinGold += 24;
                game.coinSilver += 2250;
                break;
            case 16:
                game.coinGold += 25;
                game.coinSilver += 2500;
                break;
            case 17:
                game.coinGold += 26;
                game.coinSilver += 3000;
                break;
            case 18:
                game.coinGold += 27;
                game.coinSilver += 3500;
                break;
            case 19:
                game.coinGold += 28;
                game.coinSilver += 4500;
                break;
            case 20:
                game.coinGold += 29;
                game.coinSilver += 5000;
                break;
        }
    }
}

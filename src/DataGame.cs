/*
 * Save record holding two Towns; SaveLoadGame.Save appends the static current instance.
 */
using System;


[Serializable]
public class DataGame
{
    public static DataGame current;
    public Towns RedRock;
    public Towns GreenGraves;

    public DataGame()
    {
        RedRock = new Towns();
        GreenGraves = new Towns();
    }
}

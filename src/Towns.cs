/*
 * Plain serializable record for one town: position, name, dragon and egg counts, two dragon levels
 * and types, an egg type and money.
 */
using System;
using UnityEngine;


[Serializable]
public class Towns
{
    public float posX, posY, posZ;
    public string name;
    public int countDragons, countEggs, lvDragons1, lvDragons2, money;
    public string typeEggs, typeDragon1, typeDragon2;

    /// <summary>
    /// Starts every field at zero or empty rather than null.
    /// </summary>
    public Towns()
    {
        this.name = string.Empty;
        this.posX = 0;
        this.posY = 0;
        this.posZ = 0;
        this.countDragons = 0;
        this.countEggs = 0;
        this.lvDragons1 = 0;
        this.lvDragons2 = 0;
        this.typeEggs = string.Empty;
        this.typeDragon1 = string.Empty;
        this.typeDragon2 = string.Empty;
        this.money = 0;
    }
}

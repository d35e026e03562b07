/*
 * String keys for ground types, buildings, a path, banners, flower beds and default dragon names,
 * held as compile-time constants on a class that also derives from the generic Singleton. Because
 * they are const, callers read them through the type name and never need the singleton instance.
 * Compare stored strings against these constants rather than retyping the text, since a value does
 * not always spell out its field name.
 */
using UnityEngine;

public class ConstGame : Singleton<ConstGame>
{
     #region Ground
     /// <summary>
     /// Ground type keys.
     /// </summary>
     public const string Red_Rock = "RedRock";
     public const string Yellow_Plateu = "YellowPlateu";
     public const string Green_Grove = "GreenGrove";

     #endregion

     #region Building
     /// <summary>
     /// Building keys.
     /// </summary>
     public const string Farm = "Farm";
     public const string Large_Farm = "LargeFarm";
     public const string Nest = "Nest";
     public const string Breeding_Den = "BreedingDen";
     public const string Evolution_Temple = "EvolutionTemple";
     #endregion

     public const string Stone_Path = "StonePath";

     #region Banner
     /// <summary>
     /// Banner keys, one per element or theme.
     /// </summary>
     public const string Diamond_Banner = "DiamondBanner";
     public const string Fire_Banner = "FireBanner";
     public const string Forest_Banner = "ForestBanner";
     public const string Magic_Banner = "MagicBanner";
     public const string Water_Banner = "WaterBanner";
     #endregion

     #region Flower
     /// <summary>
     /// Flower bed keys for the normal and large sizes.
     /// </summary>
     public const string Flower_Bed = "FlowerBed";
     public const string LagreFlower_Bed = "LagreFlowerBed";
     #endregion

     #region Name default of dragons
     //default
     public const string Dragon_Fire = "DragonFire";
     /// <summary>
     /// Dragon_Titan's value is "DragonTital", not its field name.
     /// </summary>
     public const string Dragon_Forest = "DragonForest";
     public const string Dragon_LandWorm = "DragonLandWorm";
     public const string Dragon_Air = "DragonAir";
     public const string Dragon_Explorer = "DragonExplorer";
     public const string Dragon_Titan = "DragonTital";
     public const string Dragon_Cactus = "DragonCactus";
     public const string Dragon_Atlantis = "DragonAtlantis";
     public const string Dragon_FireMine = "DragonFireMine";
     public const string Dragon_Scoprion = "DragonScoprion";
     #endregion
}

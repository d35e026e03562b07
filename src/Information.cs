/*
 * Stores fixed catalogue data as public fields on one shared singleton. Each dragon, habitat,
 * decoration and building has a descriptive text field prefixed txt_, and most of them also have a
 * cost field prefixed price_. The class has no methods and computes nothing. It only holds these
 * values for other code to read, and that code must pair each item's text with its price itself.
 */
using UnityEngine;

/// <summary>
/// Singleton&lt;T&gt; is a Unity component base, since ItemMove gets its gameObject from the same
/// base. Public fields here are therefore serialized, so values set on the scene object or prefab
/// replace the initializers written below.
/// </summary>
public class Information : Singleton<Information>
{
    /// <summary>
    /// Description texts for the ten dragon kinds. Each one has a matching price field further
    /// down.
    /// </summary>
    public string txt_DragonFire = "A baby Fire Dragon's heartmight be tiny, but it beats with bravery! As the grow stronger, a Fire Dragon's wing and tail flames grow brighter.";
    public string txt_DragonForest= "A Forest Dragon's heart is in tune with the natural order. Nothing makes them happier than fly from branch to branch!";
    public string txt_DragonLandWorm = "As Landworm Dragons become more comfortable with their attraction to the earth below them, they begin to experiment by digging small tunnels, only a few feet in length at first, just to sneak up on friends and surprise them.";
    public string txt_DragonAir = "A baby Air Dragon enters the world in a twister of light and wind filling their habitats with a soft yellow glow.";
    public string txt_DragonExplorer = "As the wind begins to pick up speed, the Explorer Dragon excitedly dons its wings, and leaps into the air, catching a powerful gust and soaring wherever the wind may take it.";
    public string txt_DragonTitan = "Titan Dragon babies are fomous for their gleeful expressions.";
    public string txt_DragonCactus = "The word 'cactus' first appeared with the discovery of the Cactus Dragon. It wasn't until hundreds of years late that the plant was named after this prickly creature.";
    public string txt_DragonAtlantis = "Like the legendary City of Atlantis, the Atlantis Dragon was lost for countless centures.";
    public string txt_DragonFireMine = "Life as Firemane Dragon isn't the easiest on the Isles -- a mane can be hard to keep track of. Still, with plenty of caution and plenty of asbestos and other fireproof materials, any habitat can be made safe for a dragon that is constantly ringed in fire.";
    public string txt_DragonScorpion = "Scorpion Dragons will never sting a Caretaker intentionally, but the are known for lashing their tails about wildly in the heat of a tantrum.";
    /// <summary>
    /// Habitat and path texts: Red Rock, Green Graves, Yellow Plateau and Stone Paths.
    /// </summary>
    public string txt_RedRock = "Hot Rocks are like warm pillows to a sleep Red Dragon.";
    public string txt_GreenGraves = "Any Green Dragon will  love the chirping birds and idyllic trees.";
    public string txt_YellowPlateau = "Flat expanses of land make for high winds. Perject for Yellow Dragons.";
    public string txt_StonePaths = "Pave the way visitors in style! Stone Paths add a medieval feel to any Dragon isle.";

    /// <summary>
    /// Banner and flower-bed decoration texts, used in the item descriptions.
    /// </summary>
    public string txt_DiamondBanner = "If you've had the fortune of hatching a Diamond Dragon, let your visitors know! Even if you haven't, this banner shows how much you adore the elusive dragon.";
    public string txt_FireBanner = "Rows of fire banner berween Red Rock habitats not only theme the area beautifully, they show respect and honor to the noble dragons who live there.";
    public string txt_ForestBanner = "Decorate the Green Dragon section of your island with Forest Banners so visiting neighbors know where to find their favorites emeraid reptiles.";
    public string txt_MagicBanner = "Magic Dragons sometimes to strange things, like make shadows giggle and shoes melt. These Banner let visitors know they shouldn't worry, it's just dragons being silly.";
    public string txt_WaterBanner = "Let visitors know when they're near liquid habitats by posting Water Banners near your Blue Lagoons. Your Water Dragons will be happy, and your friends won't fall into any pools!";
    public string txt_FlowerBed = "Bring some color to the paths between your dragon habitats. The cool island breeze will pick up the fresh fragrance and whisk it throughout the area.";
    /// <summary>
    /// Holds exactly the same text as txt_FlowerBed, so only the price tells the two flower beds
    /// apart.
    /// </summary>
    public string txt_LargeFlowerBed = "Bring some color to the paths between your dragon habitats. The cool island breeze will pick up the fresh fragrance and whisk it throughout the area.";
    /// <summary>
    /// Building texts for farms, the nest, the breeding den and the evolution temple.
    /// </summary>
    public string txt_Farm = "Dragons require a specialized diet of magical foods in order to grow and thrive. These farms produce only the finest dragon cuisine!";
    public string txt_LargeFarm = "Dragons require a specialized diet of magical foods in order to grow and thrive. Large farms produce higher quantities of food.";
    public string txt_Nest = "Dragon eggs require a Nest to incubate. Acquiring a second Nest is the only way to grow two eggs at once!";
    public string txt_BreedingDen = "To use the breeding den, simply select the Dragon you want to breed on the left and the dragon you want to breed on the right then click breed. It does cost a certain amount for different monster pairs.";
    public string txt_EvolutionTemple = "At certain points in dragon's lives, food isn't enough to make them grow. You need an Evolution Temple to evolve your dragons to the highest levels.";

    /// <summary>
    /// Dragon prices as plain integers, ranging from 100 for the fire dragon to 2500 for the air
    /// dragon.
    /// </summary>
    public int price_DragonFire = 100;
    public int price_DragonForest = 500;
    public int price_DragonLandWorm = 500;
    public int price_DragonAir = 2500;
    public int price_DragonExplorer = 700;
    public int price_DragonTitan = 700;
    public int price_DragonCactus = 400;
    public int price_DragonAtlantis = 700;
    public int price_DragonFineMine = 900;
    public int price_DragonScoprion = 1500;
    

    /// <summary>
    /// Building prices. The large farm costs 3000, five times the 600 of the ordinary farm.
    /// </summary>
    public int price_Farm = 600;
    public int price_LargeFarm = 3000;
    public int price_Nest = 250;
    public int price_BreedingDen = 200;
    public int price_EvocationTemple = 150;
    /// <summary>
    /// Habitat prices rise from 200 for Red Rock to 1000 for the Yellow Plateau.
    /// </summary>
    public int price_RedRock = 200;
    public int price_GreenGraves = 500;
    public int price_YellowPlateu = 1000;
    /// <summary>
    /// At 10, the stone path is the cheapest item in the catalogue.
    /// </summary>
    public int price_StonePath = 10;
    /// <summary>
    /// Decoration prices. Banners run from 200 to 3000, and the large flower bed costs 1200 against
    /// 500 for the small one.
    /// </summary>
    public int price_DiamonBanner = 200;
    public int price_FireBanner = 1000;
    public int price_ForestBanner = 1000;
    public int price_MagicBanner = 3000;
    public int price_WaterBanner = 1000;
    public int price_FlowerBed = 500;
    public int price_LagreFlowerBed = 1200;




}
